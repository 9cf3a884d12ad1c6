// Stand-in for the Unity engine: its static services (application, time, screen, input, prefs,
// log, resources, sound, immediate-mode GUI) and the plain values the scripts use.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {
		public static string loadedLevelName;

		public static RuntimePlatform platform {
			get { return RuntimePlatform.LinuxPlayer; }
		}

		/// <summary>Takes effect at the start of the next frame.</summary>
		public static void LoadLevel(string name) {
			Engine.Load(name);
		}

		public static void OpenURL(string url) {
			Engine.Write("OpenURL " + url);
		}
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Screen {
		public static int width = 1280, height = 800;
	}

	public struct Touch {
		public int fingerId;
		public Vector2 position;
	}

	public static class Input {
		/// <summary>Pixels from the bottom left.</summary>
		public static Vector3 mousePosition;
		internal static bool click;
		internal static string key;
		internal static readonly SortedDictionary<int, Touch> touchList = new SortedDictionary<int, Touch>();

		public static Touch[] touches {
			get { return new List<Touch>(touchList.Values).ToArray(); }
		}

		public static bool GetMouseButtonDown(int button) {
			return click && button == 0;
		}

		public static bool GetKeyDown(string name) {
			return name == key;
		}
	}

	public static class PlayerPrefs {
		public static int GetInt(string key) {
			object value;
			return Engine.Prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value) {
			Engine.Prefs[key] = value;
		}

		public static void SetString(string key, string value) {
			Engine.Prefs[key] = value;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Engine.Write(message == null ? "Null" : message.ToString());
		}
	}

	public static class Resources {
		/// <summary>A PNG under the Resources folder beside the program, as a texture of its size; else null.</summary>
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			byte[] png = File.ReadAllBytes(file);
			return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))) { name = path };
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class GUI {
		public static bool Button(Rect position, Texture image, GUIStyle style) {
			Rect shown = FromBottom(position);
			Engine.Drawn.Add("button " + shown + (image == null ? "" : " " + image.name));
			return Input.click && shown.Contains(Input.mousePosition);
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Engine.Drawn.Add("label " + FromBottom(position) + " \"" + text.Trim() + "\"");
		}

		// GUI rects count from the top left, the mouse from the bottom left.
		static Rect FromBottom(Rect r) {
			return new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height);
		}
	}

	public enum FontStyle { Normal, Bold }

	public class Font : Object {
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public RectOffset padding;
		public int fontSize;
		public FontStyle fontStyle;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class RectOffset {
		public RectOffset(int left, int right, int top, int bottom) {
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static implicit operator Vector2(Vector3 v) {
			return new Vector2(v.x, v.y);
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion {
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString() {
			return "(" + x.ToString("0") + ", " + y.ToString("0") + ", " + width.ToString("0") + "x" + height.ToString("0") + ")";
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red {
			get { return new Color(1, 0, 0, 1); }
		}

		public static Color white {
			get { return new Color(1, 1, 1, 1); }
		}
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		public static int RoundToInt(float f) {
			return (int)Math.Round(f);
		}
	}
}
