// Stand-in for the Razer Hydra plug-in (Sixense): no device here, so GetController answers null
// unless the host part attached a controller, whose state it sets.
using System.Collections.Generic;
using UnityEngine;

public enum SixenseHands { LEFT, RIGHT }
public enum SixenseButtons { START, ONE, TWO, THREE, FOUR, BUMPER, JOYSTICK, TRIGGER }

public class SixenseInput : MonoBehaviour
{
	static Dictionary<SixenseHands, Controller> attached = new Dictionary<SixenseHands, Controller>();

	public class Controller
	{
		public Vector3 Position;
		public Quaternion Rotation = Quaternion.identity;
		public float Trigger, JoystickX, JoystickY;
		Dictionary<SixenseButtons, int> pressedFrame = new Dictionary<SixenseButtons, int>();

		// Host part: press (down from the next frame) or release a button.
		public void SetButton(SixenseButtons button, bool pressed)
		{
			if (!pressed) pressedFrame.Remove(button);
			else if (!pressedFrame.ContainsKey(button)) pressedFrame[button] = Time.frameCount + 1;
		}
		public bool GetButton(SixenseButtons button) { return pressedFrame.ContainsKey(button); }
		public bool GetButtonDown(SixenseButtons button) { int f; return pressedFrame.TryGetValue(button, out f) && f == Time.frameCount; }
	}

	// Host part: attach a controller for a hand, or detach it with null.
	public static void Attach(SixenseHands hand, Controller controller)
	{
		if (controller == null) attached.Remove(hand); else attached[hand] = controller;
	}
	public static Controller GetController(SixenseHands hand) { Controller c; return attached.TryGetValue(hand, out c) ? c : null; }
}

public class SixenseHandController : MonoBehaviour
{
	public SixenseHands Hand;
}
