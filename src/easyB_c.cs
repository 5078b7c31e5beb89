/*
 * Releasing the BZBomb button asks every remote bomb to detonate through QJ.isBZ, but only while
 * at least one bomb is on the field.
 */
using UnityEngine;

public class easyB_c : MonoBehaviour {

	void OnEnable(){
		EasyButton.On_ButtonUp += On_ButtonUp;
		EasyButton.On_ButtonPress += On_ButtonPress;
	}

	void OnDisable(){
		// Removing a handler that is not subscribed does nothing in C#, so unsubscribing in both
		// OnDisable and OnDestroy is harmless.
		EasyButton.On_ButtonUp -= On_ButtonUp;
		EasyButton.On_ButtonPress -= On_ButtonPress;
	}

	void OnDestroy(){
		EasyButton.On_ButtonUp -= On_ButtonUp;
		EasyButton.On_ButtonPress -= On_ButtonPress;
	}
	
	void On_ButtonPress( string buttonName ){
		if (buttonName == "BZBomb"){
		}
	}
	
	void On_ButtonUp( string buttonName ){
		if(buttonName=="BZBomb" && QJ.BombViewCount>0){
			QJ.isBZ = true;
		}
	}
}
