using UnityEngine;

public class levelview : MonoBehaviour {

	// Use this for initialization
	void Start () {
		WapsUnitySDK.init();
		WapsUnitySDK.popAdShowAction ();
		// Level is zero-based, so level 0 displays as LEVEL 1.
		transform.gameObject.GetComponent<UILabel> ().text="LEVEL "+(QJ.Level+1).ToString();
	}
	void NextLev(){
			Application.LoadLevel ("Main");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
