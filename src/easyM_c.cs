/*
 * The Menu button toggles QJ.isMenuView and shows or hides camera_c.panel, pausing the game while
 * it is open.
 */
using UnityEngine;

public class easyM_c : MonoBehaviour {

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
		if (buttonName == "Menu"){
		}
	}
	
	void On_ButtonUp( string buttonName ){
		if(buttonName=="Menu"){
			QJ.isMenuView = !QJ.isMenuView;
			if(QJ.isMenuView){
				camera_c.panel.SetActive(true);
				// A timeScale of 0 stops FixedUpdate and scaled Invoke timers, which freezes
				// movement, bombs and enemies.
				Time.timeScale = 0;
			}else{
				camera_c.panel.SetActive(false);
				Time.timeScale = 1;
			}
		}
	}
}
