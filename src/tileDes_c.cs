/*
 * Picks one of seven bonus prefabs at start; 0.4 seconds later it destroys itself and leaves that
 * bonus behind one time in ten.
 */
using UnityEngine;

public class tileDes_c : MonoBehaviour {
	GameObject bonus;
	string[] BonusName={"item_01","item_02","item_03","item_04","item_05","item_06","item_09"};
	
	// Use this for initialization
	void Start () {
		int ranBonus=Random.Range(0,7);
		bonus= Resources.Load<GameObject> ("bonus/"+BonusName[ranBonus]);
		InvokeRepeating("Des",0.4f,0);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Des(){
		Vector3 bxyz = new Vector3 (transform.position.x, transform.position.y, 5);
		int ran = Random.Range (0, 100);
		// Of the values 0 to 99, ten give 0 mod 10, a 10% chance.
		ran %= 10;	
		if (ran == 0) {
			Instantiate(bonus,bxyz,Quaternion.identity);		
		}
		Destroy (transform.gameObject);	
	}
}
