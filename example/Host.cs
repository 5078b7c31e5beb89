// The start: plays the host's part for the game's scripts and no more. It lays out each scene,
// runs the frames and passes on the player's input, read one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host {
	/// <summary>
	/// The last stick axis, kept so that wait can resend it every frame: the joystick reports a
	/// move only when On_Manual is called.
	/// </summary>
	static Vector2 stick;

	/// <summary>
	/// Starts on the logo scene and runs one command a line until input ends or a script sets
	/// Application.quit.
	/// </summary>
	public static void Main() {
		Open("Logo");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) Do(line);
	}

	public static void Open(string scene) {
		// Load calls build at once, so build must be set first.
		Loop.build = Build;
		Loop.Load(scene);
	}

	public static void Do(string line) {
		// Arguments are read by position, so a command needs as many words as its case reads;
		// extra words are ignored.
		var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		switch (a[0]) {
		case "click":
			// Copied first: a handler that creates objects adds to Loop.objects while it would be
			// walked.
			foreach (var o in Loop.objects.Where(o => o.activeSelf).ToList()) o.SendMessage(a[1]);
			break;
		case "button":
			EasyButton.Tap(a[1]);
			break;
		case "stick":
			stick = new Vector2(Number(a[1]), Number(a[2]));
			Joystick()?.On_Manual(stick);
			break;
		case "key":
			// Frame clears Input.down at its end, so the key is down for this one frame only.
			Input.down.Add(Enum.Parse<KeyCode>(a[1]));
			Loop.Frame();
			break;
		case "hit":
		case "leave":
			// The second name is found first, with no reference point, then the first name's match
			// nearest to it: for hit bomb_02 bpman, b is the player and o2 the closest bomb.
			var b = Find(a[2], null);
			var o2 = Find(a[1], b);
			if (b == null || o2 == null) {
				Console.WriteLine("nothing to " + a[0]);
				break;
			}
			string message = a[0] == "hit" ? "OnTriggerEnter2D" : "OnTriggerExit2D";
			// Each side gets the message with the other's Collider2D, null for an object without
			// one.
			o2.SendMessage(message, b.GetComponent<Collider2D>());
			b.SendMessage(message, o2.GetComponent<Collider2D>());
			break;
		case "wait":
			// Seconds become 0.02 s frames, rounded: wait 1 runs 50, wait 0.1 runs 5.
			for (int i = (int)Math.Round(Number(a[1]) / Loop.step); i > 0; i--) {
				if (stick.x != 0 || stick.y != 0) Joystick()?.On_Manual(stick);
				Loop.Frame();
			}
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("unknown command: " + a[0]);
			break;
		}
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static EasyJoystick Joystick() => GameObject.Find("MoveJoystick")?.GetComponent<EasyJoystick>();

	// The active object named or tagged name, nearest to near.
	static GameObject Find(string name, GameObject near) =>
		Loop.objects.Where(o => o.activeSelf && !ReferenceEquals(o, near) && (o.name.Replace("(Clone)", "") == name || o.tag == name))
			.OrderBy(o => near == null ? 0 : Math.Pow(o.transform.position.x - near.transform.position.x, 2) + Math.Pow(o.transform.position.y - near.transform.position.y, 2))
			.FirstOrDefault();

	static void Show() {
		// Prints the scene, each active label's text, the player's position and sprite, then a
		// count of active objects per name.
		Console.WriteLine("scene " + Application.loadedLevelName);
		var active = Loop.objects.Where(o => o.activeSelf).ToList();
		foreach (var o in active.Where(o => o.GetComponent<UILabel>() != null))
			Console.WriteLine("label " + o.name + ": " + o.GetComponent<UILabel>().text);
		var player = GameObject.Find("bpman");
		if (player != null)
			Console.WriteLine("player " + player.transform.position + " " + player.GetComponent<SpriteRenderer>().sprite?.name);
		foreach (var g in active.GroupBy(o => o.name).OrderBy(g => g.Key))
			Console.WriteLine("  " + g.Key + " x" + g.Count());
	}

	// Lays out each scene with the objects that its scripts look up or need.
	static void Build(string scene) {
		// Load has already destroyed the old objects, so a scene not listed here is left empty.
		switch (scene) {
		case "Logo":
			new GameObject("logoview", typeof(logoview));
			new GameObject("easy", typeof(UISprite), typeof(easy));
			new GameObject("hard", typeof(UISprite), typeof(hard));
			break;
		case "SM":
			new GameObject("sm", typeof(sm));
			break;
		case "NoNet":
			new GameObject("nonetexit", typeof(nonetexit));
			break;
		case "Level":
			new GameObject("levelview", typeof(UILabel), typeof(levelview));
			new GameObject("nextview", typeof(UILabel), typeof(nextview));
			new GameObject("levButton", typeof(levButton));
			new GameObject("item_01", typeof(SpriteRenderer));
			foreach (var name in new[] { "Price", "AllMoney", "ItemLev" }) new GameObject(name, typeof(UILabel));
			break;
		case "Main":
			var camera = new GameObject("tk2dCamera", typeof(Camera), typeof(camera_c)) { tag = "MainCamera" };
			camera.GetComponent<Camera>().orthographicSize = 0.9f;
			foreach (var name in new[] { "LV", "Lp", "Lb", "Ls", "Ly", "Lc" }) new GameObject(name, typeof(UILabel));
			new GameObject("GPanel", typeof(gameCD));
			var player = new GameObject("bpman", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(bpman_c)) { tag = "bpman" };
			player.transform.position = new Vector3(-1.36f, 0.66f, 0);
			var joystick = new GameObject("MoveJoystick", typeof(EasyJoystick), typeof(ManualControl));
			// AddComponent leaves ManualControl's Joystick unset, so it is pointed at the joystick
			// beside it.
			joystick.GetComponent<ManualControl>().Joystick = joystick.GetComponent<EasyJoystick>();
			new GameObject("controls", typeof(easyMove_c), typeof(easyS_c), typeof(easyB_c), typeof(easyM_c));
			break;
		}
	}
}
