/*
 * Turns the "MoveJoystick" axis into QJ.ctrlfx, the movement direction, and QJ.stopfx, the facing
 * direction, for bpman_c. Releasing the stick sets ctrlfx to 0 but leaves stopfx alone, so the
 * player keeps facing the last direction.
 */
using UnityEngine;

public class easyMove_c : MonoBehaviour {

	void OnEnable(){
		EasyJoystick.On_JoystickMove += OnJoystickMove;
		EasyJoystick.On_JoystickMoveEnd += OnJoystickMoveEnd; 
		EasyButton.On_ButtonUp += On_ButtonUp;
		EasyButton.On_ButtonPress += On_ButtonPress;
	}
	
	void OnDisable(){
		EasyJoystick.On_JoystickMove -= OnJoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= OnJoystickMoveEnd; 
		EasyButton.On_ButtonUp -= On_ButtonUp;
		EasyButton.On_ButtonPress -= On_ButtonPress;
	}
	
	void OnDestroy(){
		EasyJoystick.On_JoystickMove -= OnJoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= OnJoystickMoveEnd; 
		EasyButton.On_ButtonUp -= On_ButtonUp;
		EasyButton.On_ButtonPress -= On_ButtonPress;
	}
	
	void OnJoystickMoveEnd( MovingJoystick move ){
		if(move.joystickName == "MoveJoystick")
			QJ.ctrlfx = 0;
	}
	
	void OnJoystickMove( MovingJoystick move ){
		if(move.joystickName != "MoveJoystick")
			return;
		
		float joyPositionX = move.joystickAxis.x;
		float joyPositionY = move.joystickAxis.y;
		
		if(move.joystickName == "MoveJoystick"){
			if(joyPositionY!=0 || joyPositionX!=0){
				// 0.35 is a dead zone; inside it the previous direction stays. The checks run in
				// order and the later ones win, so an axis of (0.5, 0.5) yields right (4).
				if(joyPositionY > 0.35f){
					QJ.ctrlfx = 1;
					QJ.stopfx = 1;
				}
				if(joyPositionY < -0.35f){
					QJ.ctrlfx = 2;
					QJ.stopfx = 2;
				}
				if(joyPositionX < -0.35f){
					QJ.ctrlfx = 3;
					QJ.stopfx = 3;
				}
				if(joyPositionX > 0.35f){
					QJ.ctrlfx = 4;
					QJ.stopfx = 4;
				}
			}
		}
	}
	
	void On_ButtonPress( string buttonName ){
		if (buttonName == "boom"){
		}
	}
	
	void On_ButtonUp( string buttonName ){
		if(buttonName=="boom"){
		}
	}
}
