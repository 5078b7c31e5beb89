/*
 * While enabled, listens for touch starts; touching a picked object destroys it and spawns the
 * enemy prefab at a random x along the top edge of the screen.
 */
using UnityEngine;

public class Monster : MonoBehaviour {

	public GameObject enemy;

	
	#region MonoBehaviour CALLBACKS
	
	void OnEnable(){
		EasyTouch.On_TouchStart += On_TouchStart;
	}	

	void OnDisable(){
		EasyTouch.On_TouchStart -= On_TouchStart;
	}
	

	#endregion	
	
	#region TOUCH CALLBACK
	void On_TouchStart(Gesture gesture){
		if( gesture.pickObject != null){
			Destroy( gesture.pickObject);
			CreateMonster();
		}
	}
	
	private void CreateMonster(){
		if( enemy != null){
			// A screen y of Screen.height is the top edge, and a depth of twice the near clip
			// plane places the spawn in front of the camera.
			Instantiate( enemy, Camera.main.ScreenToWorldPoint(                                                            
			                                                   new Vector3( 
			            Random.Range(0, Screen.width),
			            Screen.height,                                                     
			            Camera.main.nearClipPlane *2 )), 
			            Quaternion.identity);	
		}
	}
	#endregion
}
