using UnityEngine;

public class nextview : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows "start" after a loss or on level 0, otherwise "next level".
		if ((!QJ.isWin)||(QJ.Level==0)) {
			transform.gameObject.GetComponent<UILabel> ().text="开始";		
		} else {
			transform.gameObject.GetComponent<UILabel> ().text="下一关";		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
