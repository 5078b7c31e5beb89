/*
 * Quits the application when OnTC is called, such as from a button.
 */
using UnityEngine;

public class nonetexit : MonoBehaviour {
	public void OnTC(){
		Application.Quit ();
	}
}
