/*
 * Builds the level at scene start: a fixed grid from map_d data, then random inner blocks and
 * enemies, with labels showing QJ values. Each physics step shifts the camera by the pending
 * QJ.sxjX and sxjY offsets. Each spawned enemy raises QJ.Ecount, and once it is back to zero,
 * nextLev is scheduled, which saves and loads the "Level" scene.
 */
using UnityEngine;

public class camera_c : MonoBehaviour {
	
	Vector2 ZeroXY;
	float JZXY;
	public static float zkwh=0;
	GameObject[] mapobj=new GameObject[17];
	int type,r;
	string[] Ename={"enemy_04","enemy_12","enemy_18","enemy_25","enemy_37"};
	string[] TileName={"tile_01","tile_01","tile_02","tile_03","tile_04","tile_05","tile_06","tile_07","tile_08","tile_09","tile_10","tile_11","tile_12","tile_13","tile_14","tile_15","tile_16"};

	public static GameObject LV,PL,BL,SL,YL,CL;
	GameObject newE;
	public static GameObject panel;

	// Use this for initialization
	void Start () {
		WapsUnitySDK.init();
		panel =GameObject.Find ("GPanel");
		LV = GameObject.Find ("LV");
		PL = GameObject.Find ("Lp");
		BL = GameObject.Find ("Lb");
		SL = GameObject.Find ("Ls");
		YL = GameObject.Find ("Ly");
		CL = GameObject.Find ("Lc");
		QJ.HP = 6;
		MapCreat ();
		ZTview();
		// GameObject.Find only finds active objects, so the panel is looked up while active and
		// hidden only afterwards.
		panel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			WapsUnitySDK.quitAdShowAdAction();
			
		}
	}
	void FixedUpdate(){

		transform.position = new Vector2 (transform.position.x + QJ.sxjX, transform.position.y + QJ.sxjY);
		// Offsets are zeroed after use so each pushed value moves the camera once.
		QJ.sxjY = 0;
		QJ.sxjX = 0;
		// IsInvoking stops later steps from scheduling nextLev again during the 5-second wait.
		if (QJ.Ecount == 0 && !IsInvoking ("nextLev")) {
			InvokeRepeating ("nextLev", 5f, 0);		
		}
	}
	void nextLev(){
		QJ.isWin = true;
		QJ.Level++;
		QJ.Save ();
		Application.LoadLevel("Level");
	}

	void MapCreat(){
		ZeroXY = camera.ScreenToWorldPoint (Vector2.zero);
		for (int i=0; i<17; i++) {
			mapobj[i]=Resources.Load("map/"+TileName[i])as GameObject;
		}
		zkwh = mapobj [0].transform.renderer.bounds.size.x;
		// JZXY is the centre x of the first column; with zkwh 1 and ZeroXY (-13.5,-7.5), row 0
		// column 0 lands at (-13, 7).
		JZXY = ZeroXY.x+zkwh/2f;
		for (int i=0; i<15; i++) {
			for (int j=0; j<27; j++) {
				int type=map_d.allmap[0][i][j];
				Instantiate(mapobj[type],new Vector3(JZXY+j*zkwh,-ZeroXY.y-i*zkwh-zkwh/2f,10),Quaternion.identity);
			}
		}
		// Slot 0 now holds the TileName[4] prefab for the inner pass over rows 1-13 and columns
		// 1-25.
		mapobj [0] = Resources.Load ("map/" + TileName [4]) as GameObject;
		for (int i=1; i<14; i++) {
			for (int j=1; j<26; j++) {
				bool canFill=true;
				int r=Random.Range(0,10);
				int rr=Random.Range(0,10);
				if ((j == 1 && i == 1) || (j == 2 && i == 1) || (j == 1 && i == 2)) {
					canFill = false;		
				}
				// Odd r places a block at depth 7, even r places an enemy when rr is 0 or 7, and
				// cells with both i and j even get neither.
				if(r%2>0){
					if(j%2==1||i%2==1){
						if(canFill){
							Instantiate(mapobj[0],new Vector3(JZXY+j*zkwh,-ZeroXY.y-i*zkwh-zkwh/2f,7),Quaternion.identity);
						}

					}
				}
				if (r%2==0){
					if(j%2==1||i%2==1){
						if(rr%7==0&&canFill)
							newEnemy(new Vector3(JZXY+j*zkwh,-ZeroXY.y-i*zkwh-zkwh/2f,5));

					}

				}
			}
		}
	}





	void newEnemy(Vector3 xyz){
		int level = QJ.Level;
		// Levels above 19 reuse row 19 of enemy_d.Chance.
		if (level > 19) {
			level=19;		
		}
		type=ranEnemy2(enemy_d.Chance[level][0],enemy_d.Chance[level][1],enemy_d.Chance[level][2],enemy_d.Chance[level][3],enemy_d.Chance[level][4]);
		newE = Resources.Load ("enemy/" + Ename [type])as GameObject;
		Instantiate(newE,xyz,Quaternion.identity);
		QJ.Ecount++;
	}



	/// <summary>
	/// Picks an index from cumulative percentages: with weights 40,30,20,10,0, r=10 gives 0, r=55
	/// gives 1, r=95 gives 3.
	/// </summary>
	int ranEnemy2(float E1,float E2,float E3,float E4,float E5){

		int r = Random.Range (0, 100);
		int ranResult = 0;
		float[] chance1={E1,E1+E2};
		float[] chance2={E1+E2,E1+E2+E3};
		float[] chance3={E1+E2+E3,E1+E2+E3+E4};
		float[] chance4={E1+E2+E3+E4,E1+E2+E3+E4+E5};
		
		if (r < E1) {
			ranResult = 0;
		}
		if ((r>E1)&&(r<=chance1[1])) {
			ranResult=1;		
		}
		if ((r>chance1[1])&&(r<=chance2[1])) {
			ranResult=2;		
		}
		if ((r>chance2[1])&&(r<=chance3[1])) {
			ranResult=3;		
		}
		if ((r>chance3[1])&&(r<=chance4[1])) {
			ranResult=4;		
		}
		return ranResult;
	}
	/// <summary>
	/// Reads the label objects found in Start, so it must not run before Start.
	/// </summary>
	public static void ZTview(){
		LV.gameObject.GetComponent<UILabel> ().text="LV " +QJ.Level.ToString();
		PL.gameObject.GetComponent<UILabel> ().text=QJ.ZDpower.ToString()+"/"+QJ.MaxPower.ToString();
		BL.gameObject.GetComponent<UILabel> ().text=QJ.Bcount.ToString()+"/"+QJ.MaxBcount.ToString();
		SL.gameObject.GetComponent<UILabel> ().text=QJ.movespeed.ToString()+"/"+QJ.MaxSpeed.ToString();
		string str;
		if(QJ.isYaoKong){
			str="Yes";
		}else{
			str="No";
		}
		YL.gameObject.GetComponent<UILabel> ().text=str;
		CL.gameObject.GetComponent<UILabel> ().text=QJ.money.ToString();

	}
}
