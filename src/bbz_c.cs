/*
 * Blast object whose size grows with QJ.ZDpower (0 gives scale 0.35, 2 gives 0.75), destroyed
 * after half a second.
 */
using UnityEngine;

public class bbz_c : MonoBehaviour {

	void Start () {
		transform.localScale = new Vector3(QJ.ZDpower*0.2f+0.35f,QJ.ZDpower*0.2f+0.35f,3);
		InvokeRepeating("bbzDes",0.5f,0);
	}
	
	void bbzDes(){
		Destroy(gameObject);
	}
}
