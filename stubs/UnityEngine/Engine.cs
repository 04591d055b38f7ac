// Stand-in for the Unity engine, not Unity's code: the frame loop, scenes, input, GUI, preferences and
// assets that the game's scripts call, written from those calls, and the host side that plays them.
// Whatever the game logs or does off the screen goes to standard output as one line.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side: scenes in build order, input, and one frame at a time.</summary>
	public static class Host
	{
		public static readonly List<KeyValuePair<string, Action>> Scenes = new List<KeyValuePair<string, Action>>();
		public static readonly List<Vector2> Touches = new List<Vector2>();
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frame;
		internal static int? pendingLevel;
		static readonly List<(int frame, Action run)> timers = new List<(int, Action)>();
		static readonly List<string> gui = new List<string>();
		static Vector2? click;

		/// <summary>What the last frame's OnGUI pass drew, a line each.</summary>
		public static string Record => string.Join(Environment.NewLine, gui);

		/// <summary>A tap at GUI point x, y (from the top left) in the next frame.</summary>
		public static void Click(float x, float y) { click = new Vector2(x, y); }

		/// <summary>An object that is no part of any scene, to be instantiated.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			objects.Remove(prefab);
			return prefab;
		}

		/// <summary>One frame in the engine's order; a level asked for loads at its end.</summary>
		public static void Frame()
		{
			Load();
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Main", null);
				Call(behaviour, "Start", null);
			}
			Each("FixedUpdate");
			foreach (GameObject body in objects.Where(o => o.active && o.GetComponent<Rigidbody>() != null).ToArray())
				body.transform.position = body.transform.position + body.GetComponent<Rigidbody>().velocity * Time.deltaTime;
			Each("Update");
			foreach (var timer in timers.ToArray())
				if (timer.frame <= frame && timers.Remove(timer))
					timer.run();
			gui.Clear();
			Each("OnGUI");
			click = null;
			frame++;
			Load();
		}

		static MonoBehaviour[] Behaviours() => objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

		static void Each(string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
				if (behaviour.started && behaviour.gameObject.active)
					Call(behaviour, message, null);
		}

		static void Load()
		{
			if (pendingLevel is not int level)
				return;
			pendingLevel = null;
			objects.Clear();
			timers.Clear();
			Application.loadedLevel = level;
			Console.WriteLine("LoadLevel " + level + " " + Scenes[level].Key);
			Scenes[level].Value();
		}

		/// <summary>Message methods are found by name, public or not, as the engine finds them.</summary>
		internal static void Call(Component target, string name, object value)
		{
			MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
				null, value == null ? Type.EmptyTypes : new[] { value.GetType() }, null);
			method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, value == null ? null : new[] { value }, null);
		}

		/// <summary>Runs run in the first frame after this one that is seconds or more later.</summary>
		internal static void Schedule(float seconds, Action run) =>
			timers.Add((frame + Math.Max(1, (int)Math.Ceiling(seconds / Time.deltaTime - 0.001)), run));

		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				Schedule((routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step(routine));
		}

		internal static void Draw(string what, Rect r, string detail) =>
			gui.Add(FormattableString.Invariant($"{what} ({r.x:0.#}, {r.y:0.#}, {r.width:0.#}, {r.height:0.#}) {detail}"));

		/// <summary>Whether this frame's click falls in r; the first button that holds it takes it.</summary>
		internal static bool Press(Rect r)
		{
			if (click is not Vector2 point || !r.Contains(point))
				return false;
			click = null;
			gui[gui.Count - 1] += " pressed";
			return true;
		}
	}

	public enum RuntimePlatform { Android, WindowsEditor }

	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) { Host.pendingLevel = index; }

		public static void LoadLevel(string name) { LoadLevel(Host.Scenes.FindIndex(scene => scene.Key == name)); }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		public static void Quit() { Console.WriteLine("Quit"); }
	}

	/// <summary>A fixed step of 0.02 s a frame.</summary>
	public static class Time
	{
		public static float deltaTime => 0.02f;
		public static float time => (float)(Host.frame * 0.02);
	}

	/// <summary>Like the engine's, it refuses to be read while a component is being constructed.</summary>
	public static class Screen
	{
		internal static bool constructing;
		static int w, h;
		public static int width { get => Read(w); set => w = value; }
		public static int height { get => Read(h); set => h = value; }

		static int Read(int value) => constructing
			? throw new InvalidOperationException("Screen is not allowed in a MonoBehaviour constructor or field initializer; read it in Awake or Start.")
			: value;
	}

	public enum KeyCode { LeftControl }

	public struct Touch
	{
		/// <summary>In pixels from the bottom left.</summary>
		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount => Host.Touches.Count;
		public static Touch GetTouch(int index) => new Touch { position = Host.Touches[index] };
		public static bool GetKey(KeyCode key) => Host.Keys.Contains(key);
		public static float GetAxis(string axisName) => Host.Axes.GetValueOrDefault(axisName);
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? string.Empty;
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int value ? value : 0;
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Resources
	{
		/// <summary>Resources/PATH.png beside the program as a texture of the PNG's size, or null when there is none.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			byte[] png = File.ReadAllBytes(file);
			return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))) { name = path };
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Each call is recorded for the frame as a line: what, where, and which texture or text.</summary>
	public static class GUI
	{
		public static GUISkin skin { get; set; }

		public static void DrawTexture(Rect position, Texture image) { Host.Draw("DrawTexture", position, image?.name ?? "none"); }

		public static bool Button(Rect position, string text) => Button(position, text, null);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Draw("Button", position, "\"" + text + "\"");
			return Host.Press(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Host.Draw("Button", position, image?.name ?? "none");
			return Host.Press(position);
		}

		public static void Label(Rect position, string text, GUIStyle style) { Host.Draw("Label", position, "\"" + text + "\""); }
	}

	/// <summary>The phone's activity indicator: a device, which the stand-in has not.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public enum AndroidActivityIndicatorStyle { DontShow }

	public class AndroidJavaClass
	{
	}

	public class AndroidJavaObject
	{
	}
}
