// Stand-in for Unity's audio, animation, particles, lights, text, terrain, cameras, renderers and
// render/quality settings (UnityEngine, Unity 4 API). Nothing is drawn or heard: each keeps what is
// set, and sounds and particles play for their length of time (a looping sound until stopped); a
// sound's time is its play position.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The attribute does nothing here, unlike Unity, where adding a script marked with it also
	/// adds the required component when the object lacks one.
	/// </summary>
	public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		float vol = 1, started = float.NegativeInfinity, playLength;
		public float pitch = 1, minDistance = 1;
		public AudioClip clip;
		public bool loop;
		public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
		// A looping source keeps playing, and its time wraps at the clip's length.
		public float time { get { return isPlaying ? (Time.time - started) % (loop && clip ? clip.length : Mathf.Infinity) : 0; } set { started = Time.time - value; } }
		public bool isPlaying { get { return Time.time - started < playLength; } }
		public void Play() { PlayOneShot(clip); if (loop) playLength = Mathf.Infinity; }
		public void PlayOneShot(AudioClip c)
		{
			started = Time.time;
			playLength = c ? c.length : 0;
		}
		public void Stop() { playLength = 0; }
	}

	public class AnimationState { public float time; }

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;
		public AnimationState this[string name]
		{
			get { AnimationState s; if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState(); return s; }
		}
		public bool Play() { playing = playing ?? "default"; return true; }
		public void CrossFade(string name, float fadeLength) { playing = name; }
	}

	// Plays on awake: alive for its duration from when its object is made or copied.
	public class ParticleSystem : Component
	{
		float started = Time.time;
		public float duration = 1, emissionRate = 10, startSize = 1;
		public bool enableEmission = true;
		public void Play() { started = Time.time; }
		public bool IsAlive() { return Time.time - started < duration; }
	}

	public class Light : Behaviour { public float intensity = 1; }
	public class LensFlare : Behaviour { public float brightness = 1; }
	public class TextMesh : Component { public string text = ""; }
	public class GUIText : Behaviour { public string text = ""; }

	public class Mesh : Object { }
	public class MeshFilter : Component { public Mesh sharedMesh; }
	public class Renderer : Component { public bool enabled = true; }
	public class MeshRenderer : Renderer { }

	public class TerrainData : Object { public float wavingGrassStrength; }
	public class Terrain : Behaviour
	{
		public float detailObjectDistance = 80, treeBillboardDistance = 50;
		public TerrainData terrainData = new TerrainData();
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f;
		public static Camera main
		{
			get
			{
				foreach (GameObject go in PlayerLoop.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && !go.asset && go.GetComponent<Camera>() && go.GetComponent<Camera>().enabled) return go.GetComponent<Camera>();
				return null;
			}
		}
		/// <summary>
		/// The ray starts at the camera's own position here, not on its near clip plane as in
		/// Unity, so distances measured along it also include the stretch from the camera to that
		/// plane.
		/// </summary>
		public Ray ViewportPointToRay(Vector3 p)
		{
			float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), w = h * Screen.width / Screen.height;
			Vector3 d = new Vector3((p.x * 2 - 1) * w, (p.y * 2 - 1) * h, 1);
			return new Ray(transform.position, transform.TransformDirection(d));
		}
	}

	public static class RenderSettings
	{
		public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f), fogColor = Color.white;
		public static float fogDensity = 0.01f;
	}

	public static class QualitySettings
	{
		public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		public static int vSyncCount, level = 3;
		public static float shadowDistance = 150;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) { level = index; }
		public static int GetQualityLevel() { return level; }
	}
}
