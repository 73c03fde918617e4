// Stand-in for Unity's Input, KeyCode, Screen and PlayerPrefs (UnityEngine, Unity 4 API).
// Input is state that the host part sets; PlayerPrefs lives in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The members here are numbered from 0 in declaration order, unlike Unity's KeyCode, where for
	/// example Space is 32 and A is 97, so a cast to or from int gives other numbers than in Unity.
	/// </summary>
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12
	}

	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();

		// Unity's key names: "space", "escape", "return", "1", "[8]", "left", "b", "f4".
		public static string KeyName(KeyCode key)
		{
			string n = key.ToString();
			if (n.StartsWith("Alpha")) return n.Substring(5);
			if (n.StartsWith("Keypad")) return "[" + n.Substring(6) + "]";
			if (n.EndsWith("Arrow")) return n.Substring(0, n.Length - 5).ToLower();
			return n.ToLower();
		}

		// Host part: set an axis, or hold or release a key ("key:space"), button ("button:Fire1")
		// or mouse button ("mouse:0").
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void Set(string control, bool pressed)
		{
			if (pressed && held.Add(control)) down.Add(control);
			if (!pressed) held.Remove(control);
		}
		public static void SetKey(KeyCode key, bool pressed) { Set("key:" + KeyName(key), pressed); }
		public static void SetKey(string name, bool pressed) { Set("key:" + name, pressed); }
		public static void SetButton(string name, bool pressed) { Set("button:" + name, pressed); }
		public static void SetMouseButton(int button, bool pressed) { Set("mouse:" + button, pressed); }
		public static void Reset() { axes.Clear(); held.Clear(); down.Clear(); }
		internal static void EndFrame() { down.Clear(); }

		/// <summary>
		/// An axis that was never set reads as 0 here, where Unity throws an ArgumentException for
		/// an axis not set up in its input manager; likewise an unknown key name gives false here,
		/// where Unity throws.
		/// </summary>
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
		public static bool GetKey(string name) { return held.Contains("key:" + name); }
		public static bool GetKey(KeyCode key) { return GetKey(KeyName(key)); }
		public static bool GetKeyDown(string name) { return down.Contains("key:" + name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }
		public static bool GetButton(string name) { return held.Contains("button:" + name); }
		public static bool GetButtonDown(string name) { return down.Contains("button:" + name); }
		public static bool GetMouseButton(int button) { return held.Contains("mouse:" + button); }
		public static bool GetMouseButtonDown(int button) { return down.Contains("mouse:" + button); }
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool lockCursor, showCursor = true;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue) { object v; return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}
}
