/*
 * Enemy tables indexed by type 0–4, matching the enemy tags. Mspeed is movement in units per
 * second, and Fspeed is seconds between direction changes. Chance has one row of percentage
 * weights for each of 20 levels, and BonusDes_c uses it to pick spawn types.
 */
using UnityEngine;

public class enemy_d {
	//种族值和速度  speed slow quick
	public static float[] Mspeed={0.3f,0.5f,0.7f,0.7f,1.2f};
	public static float[] Fspeed={2,1.6f,1.2f,.8f,.5f};

	//机率表
	public static float[][] Chance={new float[]{75,13,6,4,2},new float[]{70,18,6,4,2},new float[]{65,18,9,5,3},//1-3
		new float[]{60,20,10,7,3},new float[]{60,20,10,7,3},new float[]{55,22,11,8,4},//4-6
		new float[]{50,24,13,9,4},new float[]{45,26,14,10,5},new float[]{40,30,15,10,5},			//7-9
		new float[]{40,30,15,10,5},new float[]{35,32,16,11,6},new float[]{30,35,16,12,7},//10-12
		new float[]{25,37,17,13,8},new float[]{20,40,20,13,8},new float[]{10,40,25,15,10},	//13-15
		new float[]{10,30,30,20,10},new float[]{10,25,25,25,15},new float[]{10,20,25,25,20},	//16-18
		new float[]{10,15,25,25,25},new float[]{5,15,25,30,25}};//19-20
}
