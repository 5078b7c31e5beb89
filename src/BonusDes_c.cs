/*
 * A bonus pickup that disappears when the player touches it. If a "bbz" blast reaches it after its
 * first half second, it turns into five enemies at its own position instead. QJ.isEWD is raised
 * before each enemy spawns, so enemy_c ignores the blast that created them.
 */
using UnityEngine;

public class BonusDes_c : MonoBehaviour {

	private int type;
	private GameObject newE;
	
	private string[] Ename = new string[5]{"enemy_04","enemy_12","enemy_18","enemy_25","enemy_37"};
	
	void Start () {
		// Clears isBWD after 0.5 s, so blasts in the first half second don't set off the spawn.
		InvokeRepeating("BWDoff",0.5f,0);
	}

	bool isBWD = true;
	void BWDoff(){
		isBWD = false;
	}

	void OnTriggerEnter2D(Collider2D coll){
		if(coll.tag == "bpman"){
			Destroy(gameObject);
		}
		if(coll.tag=="bbz" && !isBWD){
			for(int i=0;i<5;i++){
				QJ.isEWD=true;
				newEnemy(transform.position);
			}
			Destroy(gameObject);
		}
	}

	void newEnemy(Vector3 xyz){
		int lv = QJ.Level;
		// The level is capped at 19 because enemy_d.Chance has 20 rows, indexed 0–19.
		if(lv>19) lv = 19;

			type= ranEnemy2(enemy_d.Chance[lv][0],
			                enemy_d.Chance[lv][1],
			                enemy_d.Chance[lv][2],
			                enemy_d.Chance[lv][3],
			                enemy_d.Chance[lv][4]);
		newE = Resources.Load("enemy/"+Ename[type]) as GameObject;
		Instantiate(newE,xyz,Quaternion.identity);
		QJ.Ecount++;
	}

	int ranEnemy2(float E1,float E2,float E3,float E4,float E5){
		// Result is an integer from 0 to 99 and is compared against running sums of the five
		// weights. With row {75,13,6,4,2}, a result of 40 gives type 0 and 80 gives type 1 (75 <
		// 80 ≤ 88).
		int result = Random.Range(0,100);
		float[] E2limit = {E1,E1+E2};
		float[] E3limit = {E1+E2,E1+E2+E3};
		float[] E4limit = {E1+E2+E3,E1+E2+E3+E4};
		float[] E5limit = {E1+E2+E3+E4,E1+E2+E3+E4+E5};
		int ranResult=0;
		if(result<E1) ranResult=0;
		if(result>E1 && result<=E2limit[1]) ranResult=1;
		if(result>E2limit[1] && result<=E3limit[1]) ranResult=2;
		if(result>E3limit[1] && result<=E4limit[1]) ranResult=3;
		if(result>E4limit[1] && result<=E5limit[1]) ranResult=4;
		return ranResult;
	}
}
