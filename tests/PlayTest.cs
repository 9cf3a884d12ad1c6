using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts Play afresh, in the menu, and drives it with Play's own commands.
/// </summary>
public abstract class PlayTest {

	// Where the buttons are on Play's 1280x800 screen, counted from the bottom left.
	protected const string StartButton = "click 640 100", PauseButton = "click 1200 720", CameraButton = "click 60 600";
	protected const string FailReplay = "click 500 300", FailHome = "click 350 150", FailMoreGames = "click 600 170";
	protected const string CompleteHome = "click 100 80", CompleteReplay = "click 440 70", CompleteNext = "click 640 220",
		CompleteMoreGames = "click 820 80", CompleteShare = "click 250 220", CompleteLeaderboard = "click 1080 580";
	protected const string WinHome = "click 1050 270", WinRetry = "click 650 280", WinRateUs = "click 940 70";
	protected const string SoundButton = "click 1200 720";

	protected PlayTest() {
		Host.Start();
	}

	protected static void Run(params string[] commands) {
		foreach (string command in commands)
			Host.Run(command);
		Assert.DoesNotContain(Engine.Output, line => line.Contains("Exception"));
	}

	/// <summary>Plays the level from its start button straight to the destination.</summary>
	protected static void Finish(int level) {
		Run("level " + level, StartButton, "collide Destination");
	}

	protected static bool Shown(string name) {
		return GameObject.Find(name) != null;
	}

	protected static int Pref(string key) {
		return PlayerPrefs.GetInt(key);
	}
}
