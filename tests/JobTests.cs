/*
 * Plays whole jobs end to end through command strings, one Fact per job, each starting from the
 * fresh menu that the PlayTest constructor sets up. Each Run feeds its commands in order and then
 * fails the test if any output line mentions an exception. The asserts after a Run check only the
 * resulting state: the loaded scene, which named objects exist, which audio plays, the time scale
 * and listener volume, the stored prefs, and the text the game logged or drew.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, played through Play's scenes as its commands play it.
/// </summary>
public class JobTests : PlayTest {

	[Fact]
	public void PlayALevel() {
		Run("level 1");
		Assert.Equal("LEVEL1", Application.loadedLevelName);
		Assert.False(Shown("pause"));
		// After the start click and 1.5 seconds of game time, the camera's audio must be playing
		// while the truck idle sound is still silent.
		Run(StartButton, "wait 1.5");
		Assert.True(GameObject.Find("Main Camera").audio.isPlaying);
		Assert.False(GameObject.Find("TruckIdle_Sound").audio.isPlaying);
		Assert.True(Shown("Controls") && Shown("pause") && Shown("PlayArea_GUI"));
		Assert.False(Shown("helpPop"));
	}

	[Fact]
	public void Drive() {
		// The drive starts as rear-wheel: wheel index 2 gets motor torque and index 0 gets none,
		// while the front wheel steers to a negative angle.
		Run("level 3", StartButton, "key g", "touch 1 1150 100", "touch 2 150 140");
		JControlledCar car = Object.FindObjectOfType<JControlledCar>();
		Assert.NotEqual(0, car.wheels[2].col.motorTorque);
		Assert.Equal(0, car.wheels[0].col.motorTorque);
		Assert.True(car.wheels[0].col.steerAngle < 0);
		Run("key page up");
		Assert.Equal(2, car.CurrentGear);
		// Key t switches wheelDrive to Front, which moves the torque from wheel 2 to wheel 0.
		Run("key t");
		Assert.Equal(JWheelType.Front, car.wheelDrive);
		Assert.NotEqual(0, car.wheels[0].col.motorTorque);
		Assert.Equal(0, car.wheels[2].col.motorTorque);
		// Lifting both touches must centre the steering and leave brake torque on the rear wheel.
		Run("lift 1", "lift 2");
		Assert.Equal(0, car.wheels[0].col.steerAngle);
		Assert.NotEqual(0, car.wheels[2].col.brakeTorque);
	}

	[Fact]
	public void CameraViews() {
		// View 3 puts the camera at drivepos in x and z. A second camera click moves to view 1,
		// which sits at a lower z than drivepos.
		Run("level 2", StartButton, CameraButton, "wait 0.1");
		Assert.Equal(3, JControlledCar.camview);
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		Assert.Equal(JControlledCar.drivepos.x, camera.x);
		Assert.Equal(JControlledCar.drivepos.z, camera.z);
		Run(CameraButton, "wait 0.1");
		Assert.Equal(1, JControlledCar.camview);
		Assert.True(GameObject.Find("Main Camera").transform.position.z < JControlledCar.drivepos.z);
	}

	[Fact]
	public void Pause() {
		// Pausing freezes the game by setting time scale to 0 and mutes it by setting the listener
		// volume to 0.
		Run("level 2", StartButton, PauseButton);
		Assert.True(Shown("PauseScreen"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void LevelFail() {
		Run("level 2", StartButton, "goods 5");
		Assert.True(Shown("levelfailpage") && GameObject.Find("Sound_LevalFail").audio.isPlaying);
		Assert.False(Shown("Controls"));
		Assert.Equal(0, Time.timeScale);
		Run(FailMoreGames);
		Assert.Contains("OpenURL market://search?q=pub:The Game Company", Engine.Output);
		// Replay reloads LEVEL2 with goodscount back at 5 and time scale back at 1, after the fail
		// page had set it to 0.
		Run(FailReplay);
		Assert.Equal("LEVEL2", Application.loadedLevelName);
		Assert.Equal(5, selectlevel.goodscount);
		Assert.Equal(1, Time.timeScale);
		Run(StartButton, "trigger ObstacleTrig");
		Assert.True(Shown("levelfailpage"));
		Run(FailHome);
		Assert.Equal("Menu_FTP", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ParkingCheckpoints() {
		// Colliding with Park1 shows the popup, hides both Park2 cones and switches to camera view
		// 3. After 2 seconds the arrows have moved on to Park2 and the popup is gone.
		Run("level 5", StartButton, "collide Park1");
		Assert.True(Shown("ParkingPopUp"));
		Assert.False(Shown("Park2_Cone") || Shown("Park2_Cone1"));
		Assert.Equal(3, JControlledCar.camview);
		Run("wait 2");
		Assert.True(Shown("Park2Arrows"));
		Assert.False(Shown("Park1Arrows") || Shown("ParkingPopUp"));
	}

	[Fact]
	public void FallingStones() {
		Run("level 2", StartButton);
		// The three stone pairs differ only by suffix, and the first suffix is empty. Each trigger
		// makes its stone appear and removes the trigger object itself.
		foreach (string n in new[] { "", "1", "2" }) {
			Assert.False(Shown("fallingston" + n));
			Run("trigger stonehitter" + n);
			Assert.True(Shown("fallingston" + n));
			Assert.False(Shown("stonehitter" + n));
		}
	}

	[Fact]
	public void Destination() {
		Finish(6);
		Assert.Equal("levelcomplete", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCompleteScreen() {
		Finish(2);
		Run("wait 4.5");
		// A level 2 run finished straight after start leaves a score of 500 + 500 + 5 * 100 = 1500
		// once the 4.5 seconds have passed.
		Assert.Equal(500 + 500 + 5 * 100, Pref(gameEnum.Score));
		Assert.Equal(3, Pref(gameEnum.LevelsUnlocked));
		Assert.Equal("true", Engine.Prefs[gameEnum.Truck2UnLocked]);
		Assert.Contains("label (502, 215, 200x100) \"500\"", Engine.Drawn);
		Assert.True(GameObject.Find("Sound_Bg").audio.isPlaying);
		Assert.Contains("Ads: would show an ad for LEVEL_FAIL", Engine.Output);
		Run(CompleteLeaderboard);
		Assert.True(GameObject.Find("Sound_Btn").audio.isPlaying);
		Run(CompleteMoreGames, CompleteShare);
		Assert.Contains("OpenURL market://search?q=pub:The Game Company", Engine.Output);
		Assert.Contains("Share: would open the share dialog", Engine.Output);
		Run(CompleteNext);
		Assert.Equal("LEVEL3", Application.loadedLevelName);
		// Next loads LEVEL3 and resets goodscount to maxgoods[2], the zero-based entry for level
		// 3. Replay does the same even after "goods 1" has changed the count.
		Assert.Equal(selectlevel.maxgoods[2], selectlevel.goodscount);
		Run(StartButton, "goods 1", "collide Destination", "wait 2", CompleteReplay);
		Assert.Equal("LEVEL3", Application.loadedLevelName);
		Assert.Equal(selectlevel.maxgoods[2], selectlevel.goodscount);
		Run(StartButton, "collide Destination", "wait 2", CompleteHome);
		Assert.Equal("Menu_FTP", Application.loadedLevelName);
	}

	[Fact]
	public void GameWonScreen() {
		// Finishing level 10 and pressing Next leads to GameWin and sets levels unlocked to 11.
		// With no wait before arrival, the run earns the three-star banner.
		Run("level 10", StartButton, "goods 1", "collide Destination");
		Run("wait 2", CompleteNext, "wait 2");
		Assert.Equal("GameWin", Application.loadedLevelName);
		Assert.Equal(11, Pref(gameEnum.LevelsUnlocked));
		Assert.Contains("label (474, 380, 200x100) \"Score: " + Pref(gameEnum.Score) + "\"", Engine.Drawn);
		Assert.Equal(0.5f, GameObject.Find("3star").transform.position.y, 3);
		// Clicking Rate Us twice must log the store link exactly once.
		Run(WinRateUs, WinRateUs);
		Assert.Single(Engine.Output, "OpenURL market://details?id=com.timuzsolutions.bombtransport3d");
		Run(WinRetry);
		Assert.Equal("LEVEL10", Application.loadedLevelName);
		Assert.Equal(selectlevel.maxgoods[9], selectlevel.goodscount);
		Run(StartButton, "collide Destination", "wait 2", CompleteNext, "wait 2", WinHome);
		Assert.Equal("Menu_FTP", Application.loadedLevelName);
	}

	[Fact]
	public void Sound() {
		// SoundButton has the same coordinates as PauseButton. In the menu, a click toggles the
		// listener volume between 0 and 1 and swaps the button texture.
		Run(SoundButton);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Sound_Off", GameObject.Find("Sound_RS").guiTexture.texture.name);
		Run(SoundButton);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void Purchases() {
		// The skus are used by position. Prefs are cleared between buys, so each count belongs to
		// that one purchase.
		string[] skus = Object.FindObjectOfType<DaldaLorInApps>().allSkus;
		Buy(skus[0]);
		Assert.Contains("Ads: would remove the ads", Engine.Output);
		Assert.Empty(Engine.Prefs);
		Buy(skus[1]);
		Assert.Equal(new[] { "Truck2UnLocked", "Truck3UnLocked", "Truck4UnLocked", "Truck5UnLocked" }, Engine.Prefs.Keys);
		Assert.All(Engine.Prefs.Values, value => Assert.Equal("true", value));
		Engine.Prefs.Clear();
		Buy(skus[2]);
		Assert.Equal(new[] { "LevelsUnlocked" }, Engine.Prefs.Keys);
		Assert.Equal(10, Pref(gameEnum.LevelsUnlocked));
		Engine.Prefs.Clear();
		Buy(skus[3]);
		Assert.Equal(5, Engine.Prefs.Count);
		Assert.Equal(10, Pref(gameEnum.LevelsUnlocked));
	}

	/// <summary>
	/// Reports the purchase straight to the manager, with no store UI involved.
	/// </summary>
	static void Buy(string sku) {
		GoogleIABManager.ReportPurchase(new GooglePurchase { productId = sku });
	}
}
