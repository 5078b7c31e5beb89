/*
 * Loads the "StartMenu" scene when any easy button is released; the handler ignores buttonName, so
 * every such button exits.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour {
	
	#region MonoBehaviour CALLBACKS
	void OnEnable(){
		EasyButton.On_ButtonUp += On_ButtonUp;
	}
	
	
	void OnDisable(){
		EasyButton.On_ButtonUp -= On_ButtonUp;
	}
	
	void OnDestroy(){
		EasyButton.On_ButtonUp -= On_ButtonUp;
	}
	#endregion
	
	#region BUTTON CALLBACKS
	// button up
	void On_ButtonUp (string buttonName)
	{
		Application.LoadLevel("StartMenu");	
	}

	#endregion
}
