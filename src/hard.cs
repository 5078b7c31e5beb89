using UnityEngine;

public class hard : MonoBehaviour {
	private UISprite ui;
	private float alpha;
	// Use this for initialization
	void Start () {
		ui = transform.gameObject.GetComponent<UISprite> ();
		// Starts fully transparent, then fades in by 0.02 per frame once QJ.isEHview is set.
		ui.color = new Color (ui.color.r, ui.color.g, ui.color.b, 0);
	}
	
	// Update is called once per frame
	void Update () {
		if(QJ.isEHview){
			if(alpha<1){
				alpha+=0.02f;
			}
			ui.color = new Color (ui.color.r, ui.color.g, ui.color.b, alpha);
		}
	}
}
