/*
 * Menu handlers for the start scene; while there is no network reachability, it switches to the
 * "NoNet" scene at start and on every frame.
 */
using UnityEngine;

public class logoview : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(Application.internetReachability==NetworkReachability.NotReachable){
			Application.LoadLevel("NoNet");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.internetReachability==NetworkReachability.NotReachable){
			Application.LoadLevel("NoNet");
		}
	}
	public void OnStartClick(){
		QJ.isEHview = true;
	}

	public void OnContinueClick(){
		// PlayerPrefs.GetFloat returns 0 for a missing key, so saved data loads only if MZDP was
		// stored above 0.
		if(PlayerPrefs.GetFloat("MZDP")>0)
			QJ.Load();
		Application.LoadLevel ("Level");
	}
	public void OnSMClick(){

		Application.LoadLevel ("SM");
	}
	public void OnEasyClick(){
		QJ.isHard = 0;
		Application.LoadLevel ("Level");
	}
	public void OnHardClick(){
		QJ.isHard =1;
		Application.LoadLevel ("Level");
	}
}
