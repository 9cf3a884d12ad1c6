// The game's scenes, built in code as the editor would have saved them: the objects the scripts look
// up by name, blank placeholder textures of a stated size at their places on a 1280x800 screen, and
// the values an inspector would set.
using UnityEngine;

public static class Scenes {

	public static void Register() {
		Engine.AddScene("Menu_FTP", Menu);
		Engine.AddScene("Loading", () => Obj("Loading").AddComponent<Loading>());
		for (int i = 1; i <= 10; i++) {
			int level = i;
			Engine.AddScene("LEVEL" + level, () => Level(level));
		}
		Engine.AddScene("levelcomplete", LevelComplete);
		Engine.AddScene("GameWin", GameWin);
		// Stand-in: the scene shown when the truck arrives short of goods; no script of it is here.
		Engine.AddScene("levelfail", () => { });
	}

	static GameObject Obj(string name, GameObject parent = null) {
		GameObject o = new GameObject(name);
		o.parent = parent;
		return o;
	}

	// A GUITexture at viewport place (x, y) with a blank texture of width x height pixels.
	static GUITexture Tex(string name, float x, float y, int width, int height, GameObject parent = null) {
		GUITexture t = Obj(name, parent).AddComponent<GUITexture>();
		t.transform.position = new Vector3(x, y, 0);
		t.texture = new Texture2D(width, height) { name = name };
		t.pixelInset = new Rect(0, 0, width, height);
		return t;
	}

	static GameObject Sound(string name) {
		GameObject o = Obj(name);
		o.AddComponent<AudioSource>();
		return o;
	}

	// Stand-in for the menu: the purchases and the sound button.
	static void Menu() {
		DaldaLorInApps apps = Obj("DaldaLorInApps").AddComponent<DaldaLorInApps>();
		apps.allSkus = new[] { "remove_ads", "unlock_all_trucks", "unlock_all_levels", "unlock_everything", "coins_small", "coins_big" };
		Sound_RS sound = Tex("Sound_RS", 0.9f, 0.85f, 96, 96).gameObject.AddComponent<Sound_RS>();
		sound.Sound_On_Texture = new Texture2D(96, 96) { name = "Sound_On" };
		sound.Sound_Off_Texture = new Texture2D(96, 96) { name = "Sound_Off" };
	}

	static void Level(int level) {
		GameObject camera = Sound("Main Camera");
		camera.AddComponent<newsmoothfollow>();
		Sound("Sound_LevalFail");
		Sound("TruckIdle_Sound");
		Obj("CubeCamara");
		Obj("topviewcamera");
		Obj("standby");
		Obj("Light");
		Obj("Blast Prefab");

		GameObject page = Obj("levelfailpage");
		Tex("levelfailbg", 0.2f, 0.1f, 640, 400, page);
		Tex("replay", 0.2f, 0.1f, 128, 64, page);
		Tex("homebtn", 0.2f, 0.1f, 128, 64, page);
		Tex("mgamesbtn", 0.2f, 0.1f, 128, 64, page);
		Tex("pause", 0.9f, 0.85f, 96, 96);
		Tex("PauseScreen", 0, 0, 1280, 800);
		if (level == 1)
			Tex("helpPop", 0.25f, 0.25f, 640, 400);

		GUITexture parkingPopUp = null;
		if (level == 5 || level >= 7) {
			Obj("Park1Arrows");
			Obj("Park2Arrows");
			Obj("Park2_Cone");
			if (level != 9)
				Obj("Park2_Cone1");
			parkingPopUp = Tex("ParkingPopUp", 0.3f, 0.4f, 512, 160);
		}
		if (level == 10)
			Obj("Park3Arrows");
		if (level == 2) {
			foreach (string n in new[] { "", "1", "2" }) {
				Obj("fallingston" + n);
				Obj("stonehitter" + n);
			}
		}

		// The pedal panel comes before the truck, so the truck reads the pedals of the same frame.
		GameObject controls = Obj("Controls");
		multitouch pedals = controls.AddComponent<multitouch>();
		pedals.accelerate = Tex("accelerate", 0.85f, 0.05f, 128, 128, controls);
		pedals.brake = Tex("brake", 0.72f, 0.05f, 128, 128, controls);
		pedals.reverse = Tex("reverse", 0.59f, 0.05f, 128, 128, controls);
		Tex("steeringwheel", 0, 0.05f, 200, 200, controls).gameObject.AddComponent<steerworking>();

		GameObject truck = Obj("Truck");
		truck.AddComponent<Rigidbody>();
		Obj("Driverposition", truck).transform.position = new Vector3(0, 2, 0);
		JControlledCar car = truck.AddComponent<JControlledCar>();
		car.camsymbol = new Texture2D(98, 160) { name = "camsymbol" };
		car.wheels = new WheelData[4];
		for (int i = 0; i < 4; i++)
			car.wheels[i] = new WheelData { col = Obj("Wheel" + i, truck).AddComponent<WheelCollider>(), front = i < 2 };

		// After the truck, whose Start hides it until the start button, so that it starts on this
		// level's number.
		GameObject playArea = Obj("PlayArea_GUI");
		PlayAreaGUI playAreaGUI = playArea.AddComponent<PlayAreaGUI>();
		playAreaGUI.Texture_Park = Tex("Texture_Park", 0.4f, 0.9f, 256, 64, playArea);
		playAreaGUI.Parking_PopUp = parkingPopUp;

		Obj("ObstacleTrig").tag = "ObstacleTrig";
		Obj("Park1");
		Obj("Park2");
		Obj("Destination");
	}

	static void LevelComplete() {
		GUI_LevelCmpltd gui = Obj("GUI_LevelCmpltd").AddComponent<GUI_LevelCmpltd>();
		gui.Bg = Tex("Bg", 0, 0, 1280, 800);
		gui.Ttle_LvlCmplt = Tex("Ttle_LvlCmplt", 0.3f, 1.2f, 512, 128);
		gui.Panle_LvlCmplt = Tex("Panle_LvlCmplt", 0.25f, -0.8f, 640, 400);
		// The buttons start off the screen and slide in.
		gui.Btn_Home = Tex("Btn_Home", 0.05f, -0.3f, 128, 128);
		gui.Btn_Replay = Tex("Btn_Replay", 0.3f, -0.3f, 128, 128);
		gui.Btn_Mg = Tex("Btn_Mg", 0.6f, -0.3f, 128, 128);
		gui.Btn_Fb = Tex("Btn_Fb", 0.15f, -0.3f, 128, 128);
		gui.Btn_Next = Tex("Btn_Next", 0.45f, -0.3f, 128, 128);
		gui.Btn_Achv = Tex("Btn_Achv", 0.05f, 1.3f, 128, 128);
		gui.Btn_Lb = Tex("Btn_Lb", 0.8f, 1.3f, 128, 128);
		gui.Star1 = Tex("Star1", 0.3f, 0.5f, 128, 128);
		gui.Star2 = Tex("Star2", 0.45f, 0.5f, 128, 128);
		gui.Star3 = Tex("Star3", 0.6f, 0.5f, 128, 128);
		gui.Text1 = Obj("Text1");
		gui.Text2 = Obj("Text2");
		Levelcomplete screen = Obj("Levelcomplete").AddComponent<Levelcomplete>();
		screen.Sound_Btn = Sound("Sound_Btn");
		screen.Sound_Bg = Sound("Sound_Bg");
	}

	static void GameWin() {
		Tex("BG", 0, 0, 1280, 800);
		Tex("title", -0.2f, 0.55f, 512, 128);
		Tex("lcbox", 0.24f, -1, 640, 300);
		Tex("rateUs", 0.7f, -1, 100, 60);
		Tex("home", 0.23f, -1, 100, 60);
		Tex("mgames", 0.66f, -1, 100, 60);
		Tex("retry", 0.47f, -1, 100, 60);
		Tex("fb", 0.36f, -1, 100, 60);
		Tex("lBorad", 0.07f, -1, 106, 91);
		Tex("google", 0.05f, -1, 256, 64);
		Tex("Achievements", 0.15f, -1, 106, 91);
		Tex("1star", 0.3f, 1.5f, 512, 160);
		Tex("2star", 0.3f, 1.5f, 512, 160);
		Tex("3star", 0.3f, 1.5f, 512, 160);
		Obj("gameWin").AddComponent<gameWin>().GsignedIn = new Texture2D(256, 64) { name = "GsignedIn" };
	}
}
