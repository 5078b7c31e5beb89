// Stand-in for the NGUI plug-in: the label and sprite widgets that the game's scripts write to.
// Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public Color color = new Color(1, 1, 1, 1);
}
