// The start: a console host that does the engine's part and no more. It reads commands from
// standard input, one a line, turns them into frames, clicks, touches, keys and the truck's
// contacts, and prints the game's own lines as they happen.
using System.Globalization;
using UnityEngine;

public static class Host {

	public static void Main() {
		Start();
		string line;
		while ((line = System.Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>A fresh engine with the scenes registered, in the menu.</summary>
	public static void Start() {
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevel("Menu_FTP");
		Settle();
	}

	public static void Run(string line) {
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string verb = words[0], rest = words.Length > 1 ? words[1].Trim() : "";
		string usage = null;
		float[] n;
		switch (verb) {
		case "":
			return;
		case "level":
			if (Numbers(rest, 1, out n) && n[0] == (int)n[0] && n[0] >= 1 && n[0] <= 10)
				Level((int)n[0]);
			else
				usage = "level N, N from 1 to 10";
			break;
		case "click":
			if (Numbers(rest, 2, out n))
				Engine.Click(n[0], n[1]);
			else
				usage = "click X Y";
			break;
		case "touch":
			if (Numbers(rest, 3, out n)) {
				Engine.Touch((int)n[0], n[1], n[2]);
				Engine.Frame();
			}
			else
				usage = "touch ID X Y";
			break;
		case "lift":
			if (Numbers(rest, 1, out n)) {
				Engine.Lift((int)n[0]);
				Engine.Frame();
			}
			else
				usage = "lift ID";
			break;
		case "key":
			if (rest != "")
				Engine.Key(rest);
			else
				usage = "key NAME";
			break;
		case "wait":
			if (Numbers(rest, 1, out n) && n[0] >= 0) {
				for (int i = 0; i < System.Math.Round(n[0] / Engine.FrameTime); i++)
					Engine.Frame();
			}
			else
				usage = "wait SECONDS";
			break;
		case "collide":
		case "trigger":
			if (rest != "")
				Meet(rest, verb == "trigger");
			else
				usage = verb + " NAME";
			break;
		case "goods":
			if (Numbers(rest, 1, out n) && n[0] == (int)n[0]) {
				selectlevel.goodscount -= (int)n[0];
				Engine.Frame();
			}
			else
				usage = "goods N";
			break;
		case "screen":
			ShowScreen();
			break;
		case "prefs":
			foreach (var pref in Engine.Prefs)
				System.Console.WriteLine(pref.Key + " = " + pref.Value);
			break;
		default:
			usage = "the commands are level, click, touch, lift, key, wait, collide, trigger, goods, screen, prefs";
			break;
		}
		if (usage != null)
			System.Console.WriteLine("can't run '" + line.Trim() + "': " + usage);
		Settle();
	}

	// A scene load waits for the next frame, and Loading loads the level in its Start.
	static void Settle() {
		while (Engine.Loading)
			Engine.Frame();
	}

	static bool Numbers(string rest, int count, out float[] n) {
		string[] parts = rest.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
		n = new float[count];
		if (parts.Length != count)
			return false;
		for (int i = 0; i < count; i++)
			if (!float.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]))
				return false;
		return true;
	}

	// The level select's part, done as the level-complete screen's Next button does it.
	static void Level(int level) {
		selectlevel.goodscount = selectlevel.maxgoods[level - 1];
		selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[level - 1];
		selectlevel.kkcurrentlevel = level;
		Loading.levelName = "LEVEL" + level;
		selectlevel.kklevelname = Loading.levelName;
		Application.LoadLevel("Loading");
	}

	// The physics' part: the truck meets the named object.
	static void Meet(string name, bool trigger) {
		JControlledCar truck = Object.FindObjectOfType<JControlledCar>();
		GameObject other = GameObject.Find(name);
		if (truck == null || other == null) {
			System.Console.WriteLine("there is no truck, or nothing active called '" + name + "', here");
			return;
		}
		if (trigger)
			truck.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
		else
			truck.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
		Engine.Frame();
	}

	// What would be drawn; every rect counts from the bottom left, as click does.
	static void ShowScreen() {
		System.Console.WriteLine("scene " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00") + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
		string others = "";
		foreach (GameObject o in Engine.Objects) {
			if (!o.activeInHierarchy)
				continue;
			GUITexture t = o.guiTexture;
			if (t != null)
				System.Console.WriteLine("texture " + o.name + " " + t.GetScreenRect() + " alpha " + t.color.a.ToString("0.00") + " " + t.texture.name);
			else
				others += " " + o.name + ",";
			if (o.audio != null && o.audio.isPlaying)
				System.Console.WriteLine("playing " + o.name);
		}
		System.Console.WriteLine("objects" + others.TrimEnd(','));
		foreach (string drawn in Engine.Drawn)
			System.Console.WriteLine(drawn);
		GameObject camera = GameObject.Find("Main Camera");
		if (camera != null)
			System.Console.WriteLine("camera view " + JControlledCar.camview + " at " + camera.transform.position);
	}
}
