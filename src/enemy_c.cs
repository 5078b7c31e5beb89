/*
 * Wandering enemy. Its tag index picks its speed and turn interval from enemy_d and its death
 * prefab from EnameDie. ranfx picks a new direction, and half the time turns toward the player
 * along the larger axis, then schedules itself again. A blast kills it unless QJ.isEWD is set.
 */
using UnityEngine;

public class enemy_c : MonoBehaviour {
	
	//声明变量
	private string Dname;
	private int ran;
	private int jilv;
	private string[] EnameDie = new string[]{"enemy_04","enemy_12","enemy_20","enemy_28","enemy_40"};
	private string[] Etag = new string[]{"enemy01","enemy02","enemy03","enemy04","enemy05"};
	private float movespeed = 0.5f;
	private float changespeed = 0.5f;
	//角色坐标
	private GameObject BPman;

	void Start(){
		BPman = GameObject.FindWithTag("bpman");
		ran = Random.Range(0,4);
		InvokeRepeating("ranfx",3f,0);
		// An unmatched tag falls back to index 0.
		int myTypeValue = type(transform.gameObject.tag);
		//初始化自己的数据
		Dname = EnameDie[myTypeValue];
		movespeed = enemy_d.Mspeed[myTypeValue];
		changespeed = enemy_d.Fspeed[myTypeValue];
		// Only enemies spawned while isEWD is set schedule its reset. Until then the global flag
		// shields every enemy from blasts.
		if(QJ.isEWD){
			InvokeRepeating("EWDoff",0.5f,0);
		}
	}

	void EWDoff(){
		QJ.isEWD = false;
	}

	void FixedUpdate () {
		Emov(ran);
	}
	
	//索引
	int type(string enemy_tag){
		int id = 0;
		for(int i=0;i<Etag.Length;i++){
			if(enemy_tag==Etag[i]){
				id=i;
				break;
			}
		}
		return id;
	}
	
	void Emov(int r){
		// Direction codes: 0 up, 1 down, 2 left, 3 right.
		if(r==0){
			transform.Translate(Vector3.up*movespeed*Time.deltaTime);
		}
		if(r==1){
			transform.Translate(Vector3.down*movespeed*Time.deltaTime);
		}
		if(r==2){
			transform.Translate(Vector3.left*movespeed*Time.deltaTime);
		}
		if(r==3){
			transform.Translate(Vector3.right*movespeed*Time.deltaTime);
		}
	}
	
	void ranfx(){
		ran = Random.Range(0,4);
		//避免乱跑
		jilv = Random.Range(0,2);
		float MyPosX = 0;
		float MyPosY = 0;
		if(BPman!=null){
			MyPosX = transform.position.x - BPman.transform.position.x;
			MyPosY = transform.position.y - BPman.transform.position.y;
		}
		// For an enemy 2 right and 1 above the player, x dominates and is positive, so a 1 on jilv
		// sets direction 2 (left). Equal distances, or a missing player, keep the random
		// direction.
		if(Mathf.Abs(MyPosX)>Mathf.Abs(MyPosY)){
			if(MyPosX<0 && jilv==1){
				ran=3;
			}
			if(MyPosX>0 && jilv==1){
				ran=2;
			}
		}
		if(Mathf.Abs(MyPosX)<Mathf.Abs(MyPosY)){
			if(MyPosY<0 && jilv==1){
				ran=0;
			}
			if(MyPosY>0 && jilv==1){
				ran=1;
			}
		}
		// Schedules the next turn after changespeed seconds, for example 0.5 s for type 4.
		InvokeRepeating("ranfx",changespeed,0);
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if(coll.tag == "bbz" && !QJ.isEWD){
			GameObject enemy_die = Resources.Load("enemy_die/"+Dname)as GameObject;
			Instantiate(enemy_die,transform.position,Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
