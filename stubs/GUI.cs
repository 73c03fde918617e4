// Stand-in for Unity's immediate-mode GUI (UnityEngine, Unity 4 API): each control drawn in OnGUI
// is recorded for the frame so the host part can print the screen as text. A click queued on a
// control's text or tooltip makes that button return true once, in the next frame only; a value
// queued under a text field's text, or a slider's rect, is what the control returns. OnGUI runs
// once a frame, as the repaint (Event.current.type).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture
	{
		/// <summary>
		/// Only the name is set; the width and height are not kept, unlike Unity, where the texture
		/// has that size.
		/// </summary>
		public Texture2D(int width, int height) { name = "blank " + width + "x" + height; }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyle
	{
		public string name = "";
		public TextAnchor alignment;
		/// <summary>
		/// Unity looks up a style given by name in the current skin; here the string only becomes a
		/// new style's name, and the controls ignore every style passed to them.
		/// </summary>
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public class GUISkin
	{
		public GUIStyle box = "box";
	}

	public class GUIContent
	{
		public string text, tooltip;
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public GUIContent(string text) : this(text, "") { }
	}

	public class GUILayoutOption { }

	public enum EventType { Repaint }
	public class Event
	{
		public EventType type;
		public static Event current = new Event();
	}

	public class GUIControl
	{
		public string kind, text, tooltip;
		public Rect rect;
		public Color color;
		public override string ToString()
		{
			return kind + " " + rect + " \"" + text + "\"" + (string.IsNullOrEmpty(tooltip) ? "" : " tip \"" + tooltip + "\"");
		}
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin = new GUISkin();
		public static string tooltip = "";
		public static List<GUIControl> drawn = new List<GUIControl>(), lastFrame = new List<GUIControl>();
		static List<string> clicks = new List<string>();
		static Dictionary<string, object> queued = new Dictionary<string, object>();

		// Host part: click the button showing this text or tooltip in a coming OnGUI.
		public static void Click(string textOrTooltip) { clicks.Add(textOrTooltip); }
		public static void Queue(string key, object value) { queued[key] = value; }

		internal static void BeginFrame() { drawn = new List<GUIControl>(); }
		internal static void EndFrame() { lastFrame = drawn; clicks.Clear(); }

		internal static GUIControl Record(string kind, Rect rect, string text, string tip)
		{
			GUIControl c = new GUIControl { kind = kind, rect = rect, text = text ?? "", tooltip = tip ?? "", color = color };
			drawn.Add(c);
			return c;
		}

		internal static bool Clicked(GUIControl c)
		{
			int i = clicks.FindIndex(k => k == c.text && k != "" || k == c.tooltip && k != "");
			if (i < 0) return false;
			clicks.RemoveAt(i);
			return true;
		}

		internal static T Queued<T>(string key, T value)
		{
			object v;
			if (!queued.TryGetValue(key, out v)) return value;
			queued.Remove(key);
			return (T)v;
		}

		public static void Label(Rect r, string text, GUIStyle style = null) { Record("Label", r, text, null); }
		public static void Box(Rect r, string text, GUIStyle style = null) { Record("Box", r, text, null); }
		public static void Box(Rect r, GUIContent content, GUIStyle style = null) { Record("Box", r, content.text, content.tooltip); }
		public static bool Button(Rect r, string text, GUIStyle style = null) { return Clicked(Record("Button", r, text, null)); }
		public static bool Button(Rect r, GUIContent content, GUIStyle style = null) { return Clicked(Record("Button", r, content.text, content.tooltip)); }
		public static bool Button(Rect r, Texture image, GUIStyle style = null) { return Clicked(Record("Button", r, image ? image.name : "", null)); }
		public static void DrawTexture(Rect r, Texture image) { Record("Texture", r, image ? image.name : "", null); }
		public static string TextField(Rect r, string text) { text = Queued(text, text); Record("TextField", r, text, null); return text; }
		public static float HorizontalSlider(Rect r, float value, float left, float right)
		{
			value = Queued(r.ToString(), value);
			Record("Slider", r, value.ToString("0.##"), null);
			return value;
		}
	}

	public static class GUILayout
	{
		static Stack<Rect> areas = new Stack<Rect>();
		static Rect Area { get { return areas.Count > 0 ? areas.Peek() : new Rect(0, 0, Screen.width, Screen.height); } }

		public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
		public static void BeginArea(Rect r) { areas.Push(r); }
		public static void EndArea() { if (areas.Count > 0) areas.Pop(); }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		/// <summary>
		/// Every GUILayout control here is recorded with the whole rect of the innermost area, and
		/// the groups and size options do nothing, while Unity lays out each control in turn inside
		/// the area.
		/// </summary>
		public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Record("Box", Area, text, null); }
		public static void Box(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { GUI.Record("Box", Area, content.text, content.tooltip); }
		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Clicked(GUI.Record("Button", Area, text, null)); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return Button(text, options); }
		public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { return GUI.Clicked(GUI.Record("Button", Area, content.text, content.tooltip)); }
		public static bool Button(Texture image, params GUILayoutOption[] options) { return Button(image ? image.name : "", options); }
	}
}
