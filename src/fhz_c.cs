/*
 * Follows the bpman-tagged object with QJ.isWD set; after 9 seconds it clears isWD, zeroes QJ.HP
 * and destroys itself.
 */
using UnityEngine;

public class fhz_c : MonoBehaviour {
	GameObject bpman;
	
	// Use this for initialization
	void Start () {
		QJ.isWD = true;
		bpman = GameObject.FindGameObjectWithTag ("bpman");
		InvokeRepeating ("WDchange",9f,0);
	}
	
	void FixedUpdate () {
		transform.position = bpman.transform.position;
	}
	void WDchange(){
		QJ.isWD = false;
		QJ.HP = 0;
		Destroy (transform.gameObject);
	}
}
