/*
 * Releasing SetBomb spends one of QJ.thisBcount and raises QJ.isSet. bpman_c places the bomb on
 * its next FixedUpdate, and bomb_c returns the count when the bomb explodes.
 */
using UnityEngine;

public class easyS_c : MonoBehaviour {

	void OnEnable(){
		EasyButton.On_ButtonUp += On_ButtonUp;
		EasyButton.On_ButtonPress += On_ButtonPress;
	}
	
	void OnDisable(){
		EasyButton.On_ButtonUp -= On_ButtonUp;
		EasyButton.On_ButtonPress -= On_ButtonPress;
	}
	
	void OnDestroy(){
		EasyButton.On_ButtonUp -= On_ButtonUp;
		EasyButton.On_ButtonPress -= On_ButtonPress;
	}
	
	void On_ButtonPress( string buttonName ){
		if (buttonName == "SetBomb"){
		}
	}
	
	void On_ButtonUp( string buttonName ){
		// Nothing happens when no placements remain.
		if(buttonName=="SetBomb" && QJ.thisBcount>0){
			QJ.isSet = true;
			QJ.thisBcount--;
		}
	}
}
