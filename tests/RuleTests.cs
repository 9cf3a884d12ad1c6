/*
 * Pins down the edge rules that the job tests rely on: button scaling with screen width, medal
 * thresholds and how scores add up, unlocks that never go down, and the cases where fail buttons,
 * pause, parking checkpoints and arrival must not react.
 */
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : PlayTest {

	[Fact]
	public void ButtonSizingKeepsTheLaidOutInsetAtTheBaseWidthAndScalesItWithTheScreenWidth() {
		try {
			foreach (int width in new[] { 1280, 1920 }) {
				Screen.width = width;
				// At width 1920 the expected insets are 128 * 1920 / 1280 = 192 and 64 * 1920 /
				// 1280 = 96.
				guiControl.buttoncalculations(128, 64, 1280, 480);
				Assert.Equal(128f * width / 1280, Screen.width / guiControl.ydashval, 3);
				Assert.Equal(64f * width / 1280, Screen.width / guiControl.zval, 3);
			}
		}
		finally {
			// Restores the base width, because Screen is shared by the tests that run after this
			// one.
			Screen.width = 1280;
		}
	}

	[Theory]
	[InlineData(10, "Gold", 500, "3star")]
	[InlineData(30, "Silver", 200, "2star")]
	[InlineData(50, "Silver", 200, "2star")]
	[InlineData(120, "Silver", 200, "2star")]
	[InlineData(125, "Bronze", 100, "1star")]
	public void BothResultScreensRateTheRunAndAddItsScore(int seconds, string medal, int points, string banner) {
		Run("level 10", StartButton, "wait " + seconds, "collide Destination");
		Assert.Equal(medal, Object.FindObjectOfType<Levelcomplete>().medalname);
		// Each finished level 10 run adds the medal points twice plus 10 * 100. For 10 seconds
		// that is 500 + 500 + 1000 = 2000, and the game-won screen adds the same amount again, for
		// 4000.
		int added = points + points + 10 * 100;
		Assert.Equal(added, Pref(gameEnum.Score));
		Run("wait 2", CompleteNext, "wait 2");
		Assert.Equal(added + added, Pref(gameEnum.Score));
		Assert.Equal(0.5f, GameObject.Find(banner).transform.position.y, 3);
	}

	[Fact]
	public void UnlocksOnlyRaise_AndTrucksUnlockOnReachingLevels3579() {
		// Starting from 8 unlocked, finishing level 4 must not lower the count, yet truck 3 is
		// still unlocked and selected. Finishing level 8 raises the count to 9 and selects truck
		// 5.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 8);
		Finish(4);
		Assert.Equal(8, Pref(gameEnum.LevelsUnlocked));
		Assert.Equal("true", Engine.Prefs[gameEnum.Truck3UnLocked]);
		Assert.Equal("truck3", selectedBikeData.selectedbike);
		Finish(5);
		Assert.False(Engine.Prefs.ContainsKey(gameEnum.Truck4UnLocked));
		Finish(8);
		Assert.Equal(9, Pref(gameEnum.LevelsUnlocked));
		Assert.Equal("truck5", selectedBikeData.selectedbike);
	}

	[Fact]
	public void FailPageButtonsWorkOnlyWhileItShows() {
		Run("level 2", StartButton);
		// Output is cleared so that only the three clicks can add to it.
		Engine.Output.Clear();
		Run(FailHome, FailMoreGames, FailReplay);
		Assert.Empty(Engine.Output);
	}

	[Fact]
	public void PauseWorksOnlyAfterTheStartButtonOfThisLevel() {
		// Loading level 3 after starting level 2 leaves the pause click ignored.
		Run("level 2", StartButton, "level 3", PauseButton);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PauseScreen"));
	}

	[Fact]
	public void ParkingCheckpointsReactOnce() {
		// A second collision with Park1 must not reopen the popup.
		Run("level 10", StartButton, "collide Park1", "wait 2.5", "collide Park1");
		Assert.False(Shown("ParkingPopUp"));
		Run("collide Park2", "wait 0.5");
		Assert.False(Shown("Park2_Cone1") || Shown("Park2") || Shown("Park2Arrows"));
		Assert.True(Shown("Park3Arrows"));
	}

	[Fact]
	public void ArrivingShortOfGoodsLoadsLevelfail() {
		// Arriving on level 6 after "goods 4" loads levelfail and sets the no-goods flag.
		Run("level 6", StartButton, "goods 4", "collide Destination");
		Assert.Equal("levelfail", Application.loadedLevelName);
		Assert.True(JControlledCar.finshpointnogoods);
	}
}
