/*
 * Static game state shared by every script: money, difficulty, level, movement and facing
 * direction, upgrade levels and their caps, bomb counters, and mode flags. Save writes the
 * upgrades and progress to PlayerPrefs, and Load reads them back. PlayerPrefs returns 0 for absent
 * keys, so Load with nothing saved sets every loaded value to 0, caps included.
 */
using UnityEngine;

public class QJ{
	public static int money = 100;

	public static bool isEHview;

	public static int isHard;
	//关卡
	public static int Level;

	/// <summary>
	/// Facing direction 1–4 (up, down, left, right), used as stopfx-1 to choose the idle sprite.
	/// </summary>
	public static int stopfx = 1;
	/// <summary>
	/// 0 means standing still; 1–4 means moving up, down, left or right, as set by the joystick.
	/// </summary>
	public static int ctrlfx=0;
	public static float movespeed = 0f;
	public static float ZDpower = 0f;
	/// <summary>
	/// Blast hits the player can absorb while isWD is set; bpman_c decrements it per hit.
	/// </summary>
	public static int HP = 6;
	public static float MaxSpeed = 1;
	public static float MaxPower = 1;
	public static bool isWD = false;
	public static bool isEWD;
	/// <summary>
	/// Camera step requested by bpman_c when the player passes the camera centre.
	/// </summary>
	public static float sxjX = 0;
	public static float sxjY = 0;
	//炸弹计数
	public static bool isSet = false;
	/// <summary>
	/// Bombs granted per life; thisBcount is how many may still be placed, and BombViewCount is how
	/// many are on the field.
	/// </summary>
	public static int Bcount = 1;
	public static int thisBcount = 1;
	public static int MaxBcount = 2;
	public static int BombViewCount = 0;
	//遥控炸弹
	public static bool isYaoKong;
	public static bool isBZ;

	public static bool isWin = true;

	//敌人计数
	public static int Ecount = 0;

	//菜单
	public static bool isMenuView;

	public static void Save(){
		YK = (isYaoKong?1:0);
		PlayerPrefs.SetInt("Level",Level);
		PlayerPrefs.SetInt("Difficulty",isHard);
		PlayerPrefs.SetInt("Money",money);
		PlayerPrefs.SetFloat("MS",movespeed);
		PlayerPrefs.SetFloat("MSM",MaxSpeed);
		PlayerPrefs.SetFloat("ZDP",ZDpower);
		PlayerPrefs.SetFloat("MZDP",MaxPower);
		PlayerPrefs.SetInt("BC",Bcount);
		PlayerPrefs.SetInt("MBC",MaxBcount);
		PlayerPrefs.SetInt("YK",YK);
	}

	/// <summary>
	/// isYaoKong stored as 1 or 0, because PlayerPrefs has no bool; Load treats only 1 as true.
	/// </summary>
	public static int YK;
	public static void Load(){
		Level = PlayerPrefs.GetInt("Level");
		isHard = PlayerPrefs.GetInt("Difficulty");
		money = PlayerPrefs.GetInt("Money");
		movespeed = PlayerPrefs.GetFloat("MS");
		MaxSpeed = PlayerPrefs.GetFloat("MSM");
		ZDpower = PlayerPrefs.GetFloat("ZDP");
		MaxPower = PlayerPrefs.GetFloat("MZDP");
		Bcount = PlayerPrefs.GetInt("BC");
		MaxBcount = PlayerPrefs.GetInt("MBC");
		isYaoKong = PlayerPrefs.GetInt("YK")==1;
	}
}
