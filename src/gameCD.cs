using UnityEngine;

public class gameCD : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Hides this panel, clears the menu flag and sets time scale back to 1 so play resumes.
	/// </summary>
	public void OnContinue(){
		transform.gameObject.SetActive (false);
		QJ.isMenuView = false;
		Time.timeScale = 1f;
	}
	public void OnExit(){
		Application.Quit ();
	}
}
