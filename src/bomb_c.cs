/*
 * A placed bomb. It explodes into a bomb_21 blast after 2 s, or in remote mode (QJ.isYaoKong) when
 * QJ.isBZ is raised; another blast touching it also sets it off. Exploding gives one placement
 * back to QJ.thisBcount, lowers BombViewCount and clears isBZ.
 */
using UnityEngine;

public class bomb_c : MonoBehaviour {

	private GameObject bbz;
	// Set by the first BombDes, so a bomb that two blasts reach in one step explodes once.
	private bool isDes;

	void Start () {
		bbz = Resources.Load<GameObject>("bomb/bomb_21");
		if(!QJ.isYaoKong){
			InvokeRepeating("BombDes",2,0);
		}
	}

	void Update(){
		if(QJ.isYaoKong && QJ.isBZ){
			BombDes();
		}
	}

	void BombDes(){
		if(isDes) return;
		isDes = true;
		Instantiate(bbz,transform.position,Quaternion.identity);
		QJ.thisBcount++;
		QJ.BombViewCount--;
		Destroy(gameObject);
		AudioClip Bomb_Drop = (AudioClip)Resources.Load("Sound/se_02",typeof(AudioClip));
		AudioSource.PlayClipAtPoint(Bomb_Drop,transform.localPosition);
		QJ.isBZ =false;
	}

	void OnTriggerEnter2D(Collider2D coll){
		if(coll.tag=="bbz"){
			BombDes();
		}
	}

	/// <summary>
	/// The collider turns solid only once the player has left it, so the player can step off a bomb
	/// placed under them but cannot walk back onto it.
	/// </summary>
	void OnTriggerExit2D(Collider2D coll){
		if(coll.tag=="bpman"){
			transform.gameObject.GetComponent<CircleCollider2D>().isTrigger = false;
		}
	}
}
