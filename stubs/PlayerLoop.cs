// Stand-in for Unity's player loop, Time, Application and Debug (UnityEngine, Unity 4 API).
// The host part calls PlayerLoop.Step to run one frame: Awake, Start, FixedUpdate at fixed steps,
// Update, coroutines, invokes, LateUpdate, then OnGUI, as Unity orders them. Each reaches a script
// only while its object is active (and, but for Awake, it is enabled) at the moment of the call; an
// exception a script throws is written to standard error and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool building, stepping;
		static float fixedTime;
		static int pendingLevel = -1;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static GameObject[] Objects { get { return objects.ToArray(); } }

		// Every MonoBehaviour of an active object, enabled ones only when asked.
		static List<MonoBehaviour> Behaviours(bool enabledOnly)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy && !go.asset)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour && !c.destroyed && (!enabledOnly || ((MonoBehaviour)c).enabled)) found.Add((MonoBehaviour)c);
			return found;
		}

		internal static void WakeAll()
		{
			if (building) return;
			foreach (MonoBehaviour b in Behaviours(false))
				if (!b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; Call(b, "Awake", null); }
		}

		// Calls a message by name, public or not; a coroutine message is started.
		public static void Call(Component target, string name, object arg)
		{
			if (!target) return;
			MethodInfo m = Find(target.GetType(), name, arg != null);
			if (m == null) return;
			object result;
			try { result = m.Invoke(target, m.GetParameters().Length == 1 ? new object[] { arg } : null); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); return; }
			if (result is IEnumerator) ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
		}

		static bool Live(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static MethodInfo Find(Type type, string name, bool withArg)
		{
			string key = type.FullName + "." + name + withArg;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (m.GetParameters().Length == 0 || withArg && m.GetParameters().Length == 1)
						&& (found == null || m.GetParameters().Length == 1)) found = m;
			return methods[key] = found;
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Behaviours(true))
				if (b.started && Live(b)) Call(b, message, null);
		}

		static void StartPending()
		{
			WakeAll();
			foreach (MonoBehaviour b in Behaviours(true))
				if (b.awoken && !b.started && Live(b)) { b.started = true; Call(b, "Start", null); }
		}

		// Runs one frame of the given length (unscaled seconds).
		public static void Step(float seconds)
		{
			stepping = true;
			try
			{
				Time.frameCount++;
				float scaled = seconds * Time.timeScale;
				StartPending();
				fixedTime += scaled;
				// Nothing caps the catch-up here, so a long frame runs every fixed step it holds.
				// Unity limits both this and deltaTime with Time.maximumDeltaTime.
				while (fixedTime >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
				{
					fixedTime -= Time.fixedDeltaTime;
					Time.deltaTime = Time.fixedDeltaTime;
					Each("FixedUpdate");
				}
				Time.deltaTime = scaled;
				Time.time += scaled;
				StartPending();
				Each("Update");
				foreach (MonoBehaviour b in Behaviours(false)) RunScheduled(b);
				Each("LateUpdate");
				GUI.BeginFrame();
				foreach (MonoBehaviour b in Behaviours(true))
				{
					if (!Live(b)) continue;
					GUI.color = Color.white;
					GUI.matrix = Matrix4x4.identity;
					// OnGUI runs once per frame in this stub, while Unity calls it for each GUI
					// event, with at least a layout and a repaint pass.
					Call(b, "OnGUI", null);
				}
				GUI.EndFrame();
				Input.EndFrame();
			}
			finally { stepping = false; }
			if (pendingLevel >= 0) { int level = pendingLevel; pendingLevel = -1; Load(level); }
		}

		public static void Run(int frames, float seconds)
		{
			for (int i = 0; i < frames; i++) Step(seconds);
		}

		static void RunScheduled(MonoBehaviour b)
		{
			foreach (object[] entry in b.routines.ToArray())
				if (b && b.gameObject.activeInHierarchy && Ready(entry[1])) Resume(entry);
			foreach (object[] invoke in b.invokes.ToArray())
			{
				if (!b || !b.enabled || Time.time < (float)invoke[1]) continue;
				invoke[1] = (float)invoke[1] + Math.Max((float)invoke[2], 1e-4f);
				Call(b, (string)invoke[0], null);
			}
		}

		static bool Ready(object wait)
		{
			if (wait is float) return Time.time >= (float)wait;
			if (wait is WWW) return ((WWW)wait).isDone;
			if (wait is Coroutine) return ((Coroutine)wait).done;
			return true;
		}

		internal static void Resume(object[] entry)
		{
			IEnumerator routine = (IEnumerator)entry[0];
			bool more = false;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Debug.LogError(e); }
			if (!more)
			{
				((Coroutine)entry[2]).done = true;
				((MonoBehaviour)entry[3]).routines.Remove(entry);
				return;
			}
			object wait = routine.Current;
			if (wait is WaitForSeconds) wait = Time.time + ((WaitForSeconds)wait).seconds;
			entry[1] = wait;
		}

		internal static void RequestLoad(int level)
		{
			if (stepping) pendingLevel = level;
			else Load(level);
		}

		static void Load(int level)
		{
			foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
			Application.loadedLevel = level;
			fixedTime = 0;
			building = true;
			try { Application.levels[level](); }
			finally { building = false; }
			WakeAll();
		}
	}

	public static class Time
	{
		public static float deltaTime, time;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount;
	}

	public static class Application
	{
		internal static Dictionary<int, Action> levels = new Dictionary<int, Action>();
		public static int loadedLevel { get; internal set; }
		public static bool isEditor;
		public static string openedURL;

		// Host part: registers the builder that makes a level's objects.
		public static void RegisterLevel(int level, Action builder) { levels[level] = builder; }
		public static void LoadLevel(int level) { PlayerLoop.RequestLoad(level); }
		/// <summary>
		/// OpenURL only records the address in openedURL, where Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { openedURL = url; }
	}

	public static class Debug
	{
		/// <summary>
		/// Messages go to standard error here rather than to Unity's console and log file.
		/// </summary>
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}
}
