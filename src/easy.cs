using UnityEngine;

/// <summary>
/// Fades in once the start click sets QJ.isEHview; alpha begins at zero.
/// </summary>
public class easy : MonoBehaviour {
	private UISprite ui;
	private float alpha;
	// Use this for initialization
	void Start () {
		ui = transform.gameObject.GetComponent<UISprite> ();
		ui.color = new Color (ui.color.r, ui.color.g, ui.color.b, alpha);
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
