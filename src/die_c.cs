/*
 * Runs after death: waits 2 s, resets per-life input and bomb state, and reloads the "Level"
 * scene.
 */
using UnityEngine;

public class die_c : MonoBehaviour {

	void Start () {
		InvokeRepeating("ChangeScene",2,0);
	}

	void ChangeScene(){
		if(QJ.isHard==1){
			// On hard, integer halving takes 5 money down to 2, and upgrades fall back to their
			// starting values.
			QJ.money/=2;
			QJ.ZDpower=0;
			QJ.Bcount=1;
			QJ.movespeed = 0;
			QJ.isYaoKong = false;
		}
		QJ.isWD = false;
		QJ.ctrlfx = 0;
		QJ.stopfx = 1;
		QJ.isSet = false;
		QJ.isBZ = false;
		QJ.isWin = false;
		QJ.Ecount = 0;
		Application.LoadLevel("Level");
	}
}
