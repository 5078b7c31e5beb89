/*
 * Coin pickup worth 1 to 5 money, since the integer Random.Range excludes its upper bound. On hard
 * difficulty (isHard 1) it vanishes after 30 s if nobody collects it.
 */
using UnityEngine;

public class coin : MonoBehaviour {
	
	void Start () {
		if(QJ.isHard == 1){
			InvokeRepeating("coinDes",30.0f,0.0f);
		}
	}
	
	void coinDes(){
		Destroy(gameObject);
	}

	void OnTriggerEnter2D(Collider2D coll){
		if(coll.tag == "bpman"){
			QJ.money += Random.Range(1,6);
			AudioClip Coin = (AudioClip)Resources.Load("Sound/se_05",typeof(AudioClip));
			AudioSource.PlayClipAtPoint(Coin,transform.localPosition);
			camera_c.ZTview();
			Destroy(gameObject);
		}
	}
}
