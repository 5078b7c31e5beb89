/*
 * Player controller. Each FixedUpdate first picks a sprite from QJ.ctrlfx and QJ.stopfx, then
 * moves in the ctrlfx direction, then places a bomb if easyS_c raised QJ.isSet. Moving past the
 * camera centre writes QJ.sxjX or QJ.sxjY, but only while the camera lies inside fixed bounds.
 * Trigger contacts handle blasts, enemies and bonus items, and the bonuses adjust the capped
 * upgrade values in QJ.
 */
using UnityEngine;

public class bpman_c : MonoBehaviour {

	private int movID;
	private GameObject TKMC;
	/// <summary>
	/// BPStopName is indexed by stopfx-1. BPMoveName[ctrlfx-1] holds three walk frames, selected by
	/// movID.
	/// </summary>
	private string[] BPStopName = new string[]{"player_04","player_01","player_07","player_10"};
	private string[][] BPMoveName = new string[][]{new string[]{"player_05","player_04","player_06"},
		new string[]{"player_02","player_01","player_03"},
		new string[]{"player_08","player_07","player_09"},
		new string[]{"player_11","player_10","player_12"}};

	void Start(){
		// Cycles movID 0→1→2→0 every 0.2 s to animate walking.
		InvokeRepeating("ChangeID",0.2f,0.2f);
		TKMC = GameObject.Find("tk2dCamera");
		// Each life starts with the full number of bombs allowed by Bcount.
		QJ.thisBcount = QJ.Bcount;
		WDlight();
	}

	void FixedUpdate(){
		BPmanChange();
		bpm_mov();
		BombSet();
	}

	void ChangeID(){
		movID = movID==2?0:movID+1;
	}

	private void bpm_mov(){
		// Each speed upgrade adds 10%: movespeed 0 gives 1 unit/s, and 3 gives 1.3.
		float thisSpeed = QJ.movespeed*0.1f +1f;
		if(QJ.ctrlfx==1){
			transform.Translate(Vector3.up*thisSpeed*Time.deltaTime);
		}		
		if(QJ.ctrlfx==2){
			transform.Translate(Vector3.down*thisSpeed*Time.deltaTime);
		}
		if(QJ.ctrlfx==3){
			transform.Translate(Vector3.left*thisSpeed*Time.deltaTime);
		}
		if(QJ.ctrlfx==4){
			transform.Translate(Vector3.right*thisSpeed*Time.deltaTime);
		}

		// Camera steps are limited to y in [-0.6, 0] and x in [0, 1.14]; the bound is checked
		// before the step is set.
		if(transform.position.y > TKMC.transform.position.y && QJ.ctrlfx==1){
			if(TKMC.transform.position.y<=0){
				QJ.sxjY = thisSpeed*0.02f;
			}
		}
		if(transform.position.y < TKMC.transform.position.y && QJ.ctrlfx==2){
			if(TKMC.transform.position.y >= -0.6f){
				QJ.sxjY = thisSpeed*-0.02f;
			}
		}
		if(transform.position.x < TKMC.transform.position.x && QJ.ctrlfx==3){
			if(TKMC.transform.position.x >= 0f){
				QJ.sxjX = thisSpeed*-0.02f;
			}
		}
		if(transform.position.x > TKMC.transform.position.x && QJ.ctrlfx==4){
			if(TKMC.transform.position.x <= 1.14f){
				QJ.sxjX = thisSpeed*0.02f;
			}
		}
	}

	void BPmanChange(){
		if(QJ.ctrlfx==0){
			// The sprite is taken from a SpriteRenderer prefab in Resources, loaded on every
			// physics step.
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<SpriteRenderer>("bpman/"+BPStopName[QJ.stopfx-1]).sprite;
		}else{
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<SpriteRenderer>("bpman/"+BPMoveName[QJ.ctrlfx-1][movID]).sprite;
		}
	}

	private void BombSet(){
		// The flag is consumed here, so each SetBomb release places one bomb, slightly below the
		// player at z 7.
		if(QJ.isSet){
			QJ.BombViewCount++;
			GameObject Bomb2 = Resources.Load("bomb/bomb_02")as GameObject;
			Instantiate(Bomb2,new Vector3(transform.position.x,transform.position.y-0.06f,7),Quaternion.identity);
			QJ.isSet = false;
			AudioClip Bomb_Set = (AudioClip)Resources.Load("Sound/se_01",typeof(AudioClip));
			AudioSource.PlayClipAtPoint(Bomb_Set,transform.localPosition);
		}
	}

	private void WDlight(){
		GameObject Wdl2 = Resources.Load("fhz/fhz_06")as GameObject;
		Instantiate(Wdl2,new Vector3(transform.position.x,transform.position.y,3),Quaternion.identity);
	}

	private void DieAniView(){
		// Hides the player, leaves a death animation in its place (die_c then restarts the level)
		// and removes the player.
		transform.renderer.enabled = false;
		GameObject Die = Resources.Load("bpman/player_die")as GameObject;
		Instantiate(Die,new Vector3(transform.position.x,transform.position.y,3),Quaternion.identity);
		Destroy(gameObject);
	}

	void OnTriggerEnter2D(Collider2D coll){
		if(coll.tag == "bbz"){
			// With isWD set and HP 6, the player survives six blasts and dies on the seventh, once
			// HP is 0. Without isWD, any blast kills.
			if(!QJ.isWD || QJ.HP<=0){
				DieAniView();
			}else if(QJ.HP>0){
				QJ.HP--;
			}
		}
		// Enemy contact kills only when isWD is off; with it on, enemies pass harmlessly.
		if(coll.tag=="enemy01" || coll.tag=="enemy02" || coll.tag=="enemy03" || coll.tag=="enemy04" || coll.tag=="enemy05"){
			if(!QJ.isWD){
				DieAniView();
			}
		}
		// Runs for every trigger, including blasts and enemies; only bonus tags change values, but
		// camera_c.ZTview is called each time.
		BonusCmp(coll.tag);
	}

	void BonusCmp(string tag){
		AudioClip Bonus_Get = (AudioClip)Resources.Load("Sound/se_03",typeof(AudioClip));
		AudioClip Bonus_Error = (AudioClip)Resources.Load("Sound/se_04",typeof(AudioClip));
		if(tag=="pup"){
			// Each upgrade rises by 1 up to its cap. Downgrades stop at 0, except Bcount, which
			// stays at least 1.
			if(QJ.ZDpower<QJ.MaxPower){
				QJ.ZDpower++;
			}
			AudioSource.PlayClipAtPoint(Bonus_Get,transform.localPosition);
		}
		if(tag == "pdown"){
			if(QJ.ZDpower>0){
				QJ.ZDpower--;
			}
			AudioSource.PlayClipAtPoint(Bonus_Error,transform.localPosition);
		}
		if(tag == "bup"){
			if(QJ.Bcount<QJ.MaxBcount){
				QJ.Bcount++;
			}
			AudioSource.PlayClipAtPoint(Bonus_Get,transform.localPosition);
		}
		if(tag == "bdown"){
			if(QJ.Bcount>1){
				QJ.Bcount--;
			}
			AudioSource.PlayClipAtPoint(Bonus_Error,transform.localPosition);
		}
		if(tag=="sup"){
			if(QJ.movespeed<QJ.MaxSpeed){
				QJ.movespeed++;
			}
			AudioSource.PlayClipAtPoint(Bonus_Get,transform.localPosition);
		}
		if(tag == "sdown"){
			if(QJ.movespeed>0){
				QJ.movespeed--;
			}
			AudioSource.PlayClipAtPoint(Bonus_Error,transform.localPosition);
		}
		if(tag == "yk"){
			QJ.isYaoKong = true;
			AudioSource.PlayClipAtPoint(Bonus_Get,transform.localPosition);
		}
		camera_c.ZTview();
	}
}
