using UnityEngine;

public class sm : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any press of the primary mouse button returns to the Logo scene.
		if (Input.GetMouseButton (0)) {
			Application.LoadLevel("Logo");		
		}

	}
}
