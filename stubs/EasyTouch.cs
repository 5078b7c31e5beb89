// Stand-in for the EasyTouch plug-in: the button, joystick and touch events that the game's
// scripts listen to. The host raises them for the player's touches (Tap, On_Manual, Touch).
using System;
using UnityEngine;

public static class EasyButton {
	public static event Action<string> On_ButtonPress, On_ButtonUp;
	// A tap: press, then release.
	public static void Tap(string buttonName) {
		On_ButtonPress?.Invoke(buttonName);
		On_ButtonUp?.Invoke(buttonName);
	}
}

public class MovingJoystick {
	public string joystickName;
	public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour {
	public static event Action<MovingJoystick> On_JoystickMove, On_JoystickMoveEnd;
	public bool visible = true;
	Vector2 last;
	// Moves while the axis is not zero; one move end when it returns to zero.
	public void On_Manual(Vector2 axis) {
		var move = new MovingJoystick { joystickName = gameObject.name, joystickAxis = axis };
		if (axis.x != 0 || axis.y != 0) On_JoystickMove?.Invoke(move);
		else if (last.x != 0 || last.y != 0) On_JoystickMoveEnd?.Invoke(move);
		last = axis;
	}
}

public class Gesture {
	public GameObject pickObject;
}

public static class EasyTouch {
	public static event Action<Gesture> On_TouchStart;
	public static void Touch(GameObject pickObject) => On_TouchStart?.Invoke(new Gesture { pickObject = pickObject });
}
