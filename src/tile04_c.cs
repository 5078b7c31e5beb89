using UnityEngine;

public class tile04_c : MonoBehaviour {
	GameObject tilebz;
	// Use this for initialization
	void Start () {
		tilebz=Resources.Load<GameObject>("tilebz/zdzj_03");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D coll){
		Vector3 xyz=new Vector3(transform.position.x,transform.position.y,5);
		// Only a collider tagged bbz breaks this tile, leaving zdzj_03 at depth 5.
		if (coll.tag == "bbz") {
			Instantiate(tilebz,xyz,Quaternion.identity);	
			Destroy(transform.gameObject);
		}
	}
}
