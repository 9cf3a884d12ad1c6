// Stand-in for the Unity engine: the frame loop, the scene registry and the output lines. This is
// the stand-in's own small API for the host (Play) and the tests; Unity itself is not rebuilt, and
// there is no physics and no drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		/// <summary>Game seconds a frame lasts at a time scale of 1.</summary>
		public const float FrameTime = 0.05f;

		public static readonly List<GameObject> Objects = new List<GameObject>();
		/// <summary>The lines the game writes: print, Debug.Log, OpenURL and scene loads.</summary>
		public static readonly List<string> Output = new List<string>();
		/// <summary>The last frame's GUI buttons and labels, with rects counted from the bottom left.</summary>
		public static readonly List<string> Drawn = new List<string>();
		public static readonly SortedDictionary<string, object> Prefs = new SortedDictionary<string, object>();

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static string pending;

		class Routine {
			public IEnumerator body;
			public float due;
		}

		public static void AddScene(string name, Action build) {
			scenes[name] = build;
		}

		/// <summary>True while a LoadLevel waits for the next frame.</summary>
		public static bool Loading {
			get { return pending != null; }
		}

		/// <summary>Empties the scene, the prefs, the input and the output, and sets time back to 0.</summary>
		public static void Reset() {
			Clear();
			pending = null;
			Output.Clear();
			Drawn.Clear();
			Prefs.Clear();
			Input.touchList.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		static void Clear() {
			foreach (GameObject o in Objects)
				o.destroyed = true;
			Objects.Clear();
			started.Clear();
			routines.Clear();
		}

		internal static void Load(string name) {
			foreach (string scene in scenes.Keys) {
				if (string.Equals(scene, name, StringComparison.OrdinalIgnoreCase)) {
					pending = scene;
					return;
				}
			}
			Write("Level '" + name + "' couldn't be loaded: no scene of that name is registered");
		}

		/// <summary>One frame: scene change, Start, OnMouseDown, Update, due Invokes and coroutines, OnGUI.</summary>
		public static void Frame() {
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			if (pending != null) {
				string scene = pending;
				pending = null;
				Clear();
				Application.loadedLevelName = scene;
				Write("Loaded level " + scene);
				scenes[scene]();
			}
			foreach (MonoBehaviour b in Behaviours())
				if (b.gameObject.activeInHierarchy && started.Add(b))
					b.Call("Start");
			if (Input.click)
				foreach (MonoBehaviour b in Behaviours())
					if (b.gameObject.activeInHierarchy && b.guiTexture != null && b.guiTexture.GetScreenRect().Contains(Input.mousePosition))
						b.Call("OnMouseDown");
			foreach (MonoBehaviour b in Behaviours())
				if (b.gameObject.activeInHierarchy && started.Contains(b))
					b.Call("Update");
			foreach (Routine r in routines.ToArray())
				if (r.due <= Time.time)
					Step(r);
			Drawn.Clear();
			foreach (MonoBehaviour b in Behaviours())
				if (b.gameObject.activeInHierarchy && started.Contains(b))
					b.Call("OnGUI");
		}

		public static void Click(float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.click = true;
			Frame();
			Input.click = false;
		}

		public static void Key(string name) {
			Input.key = name;
			Frame();
			Input.key = null;
		}

		/// <summary>Puts a finger down, or moves it; it stays down until Lift.</summary>
		public static void Touch(int id, float x, float y) {
			Input.touchList[id] = new Touch { fingerId = id, position = new Vector2(x, y) };
		}

		public static void Lift(int id) {
			Input.touchList.Remove(id);
		}

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject o in Objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour)
						list.Add((MonoBehaviour)c);
			return list;
		}

		/// <summary>Starts a coroutine: it runs to its first yield now, as Unity's do.</summary>
		internal static void Run(IEnumerator body) {
			if (body == null)
				return;
			Routine r = new Routine { body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r) {
			if (!(bool)(Guard(() => r.body.MoveNext(), "coroutine") ?? false)) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.due = Time.time + (wait == null ? 0 : wait.seconds);
		}

		/// <summary>Runs a script's code; an exception is written as a line and the frame goes on, as in Unity.</summary>
		internal static object Guard(Func<object> call, string where) {
			try {
				return call();
			}
			catch (Exception e) {
				if (e is TargetInvocationException)
					e = e.InnerException;
				Write(e.GetType().Name + " in " + where + ": " + e.Message);
				return null;
			}
		}

		internal static void Write(string line) {
			Output.Add(line);
			Console.WriteLine(line);
		}
	}
}
