/*
 * Drives a four-item shop: left and right clicks cycle ID through 0-3 with wrap-around and update
 * the item sprite, level label and price, and Buy spends QJ.money on the shown item when it is
 * affordable.
 */
using UnityEngine;

public class levButton : MonoBehaviour {
	private GameObject Item;
	private GameObject Price;
	private GameObject AllMoney;
	private GameObject ItemLev;
	string[] Bname={"item_01","item_03","item_05","item_09"};
	/// <summary>
	/// Prices match Bname by index.
	/// </summary>
	int[] BPrice={150,80,120,250};
	int ID=0;
	// Use this for initialization
	void Start () {
		Item=GameObject.Find("item_01");
		Price=GameObject.Find("Price");
		AllMoney=GameObject.Find("AllMoney");
		ItemLev=GameObject.Find("ItemLev");
		ChangeLabel(AllMoney,QJ.money.ToString());
		ChangeLabel(Price,BPrice[ID].ToString());
		DataGet(ID);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Change(int id){
		// Loads the SpriteRenderer from the prefab under bonus/bonus2 and copies only its sprite.
		Item.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<SpriteRenderer> ("bonus/bonus2/"+Bname [id]).sprite;

	}
	void ChangeLabel(GameObject G,string str){
		G.gameObject.GetComponent<UILabel> ().text=str;
	}
	void DataGet(int id){
		if (id == 0) {
			ChangeLabel(ItemLev,"LV/MLV "+QJ.ZDpower.ToString()+"/"+QJ.MaxPower.ToString());
		}
		if (id == 1) {
			ChangeLabel(ItemLev,"LV/MLV "+(QJ.Bcount-1).ToString()+"/"+QJ.MaxBcount.ToString());		
		}
		if (id == 2) {
			ChangeLabel(ItemLev,"LV/MLV "+QJ.movespeed.ToString()+"/"+QJ.MaxSpeed.ToString());		
		}
		string str;
		if(QJ.isYaoKong){
			str="     Yes     ";
		}else{
			str="     No     ";
		}
		if (id == 3) {
			ChangeLabel(ItemLev,str);		
		}

	}
	public void Lclick(){
		// Stepping left from 0 wraps to 3.
		ID--;
		if (ID < 0) {
			ID=3;
		}
		Change (ID);
		DataGet(ID);
		ChangeLabel (Price,BPrice[ID].ToString ());
	}
	public void Rclick(){
		ID++;
		if (ID>3) {
			ID=0;		
		}
		Change (ID);
		DataGet(ID);
		ChangeLabel (Price,BPrice[ID].ToString ());
	}
	public void Restart(){
		// A win has already raised QJ.Level in nextLev, so it is lowered here to replay the same
		// level.
		if (QJ.isWin) {
			QJ.Level--;		
		}
		Application.LoadLevel ("Main");
	}
	public void Buy(){
		BuyItem (ID);
	}
	void BuyItem(int id){
		// Each branch runs only if money covers the price; otherwise nothing changes and the
		// labels are just refreshed.
		if ((id == 0) && (QJ.money >= BPrice [id])) {
			QJ.MaxPower++;		
			// Only when QJ.isHard is 0 does ZDpower rise along with MaxPower.
			if(QJ.isHard==0)
			QJ.ZDpower++;		
			QJ.money-=BPrice[id];
		}
		if ((id == 1) && (QJ.money >= BPrice [id])) {
			QJ.MaxBcount++;		
			QJ.Bcount++;			
			QJ.money-=BPrice[id];
		}
		if ((id == 2) && (QJ.money >= BPrice [id])) {
			QJ.MaxSpeed++;		
			QJ.movespeed++;			
			QJ.money-=BPrice[id];
		}
		// isYaoKong can be bought only once, and later clicks cost nothing.
		if ((id == 3) && (QJ.money >= BPrice [id])&&(!QJ.isYaoKong)) {
			QJ.isYaoKong=true;			
			QJ.money-=BPrice[id];
		}
		ChangeLabel (AllMoney,QJ.money.ToString ());
		DataGet(id);
	}
	public void Next(){
		Application.LoadLevel ("Main");
	}
}
