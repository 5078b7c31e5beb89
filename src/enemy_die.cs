/*
 * Enemy death effect: after 1 s it lowers QJ.Ecount and drops a coin, always on easy and with
 * 1-in-2 odds on hard (r is 0 or 1), then removes itself.
 */
using UnityEngine;

public class enemy_die : MonoBehaviour {
	private GameObject coin_obj;
	private int r;

	void Start () {
		coin_obj = Resources.Load("coin/coin_02") as GameObject;
		InvokeRepeating("Des",1,0);
	}

	void Des(){
		QJ.Ecount--;
		r = Random.Range(0,2);
		if(QJ.isHard==1 ){//困难模式 1/2概率
			if(r==0){
				Instantiate(coin_obj,transform.position,Quaternion.identity);
			}
		}else{//简单难度 一定爆金币
			Instantiate(coin_obj,transform.position,Quaternion.identity);
		}
		Destroy(gameObject);
	}
}
