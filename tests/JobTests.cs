/*
 * Plays the game through Program.Run commands, then checks the objects, texts and saved values the
 * scenes leave behind. The constructor resets the static state the game keeps and loads the level
 * select, so each test begins there. Helpers pick a level and controls, reach the first stop, or
 * capture what a command prints. A wait is given in seconds of game time and run as 60 frames per
 * second.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Each job of the game, played through the example's scenes, commands and frames. The game keeps
/// static state, so the tests run one at a time, each from a fresh start.
/// </summary>
public class JobTests {
	/// <summary>
	/// Saved values, the time scale (a paused or finished test leaves it at zero), the trigger
	/// flags and the ad counter all outlive a test. Start then loads scene 1, which also clears the
	/// previous test's objects and invokes.
	/// </summary>
	public JobTests () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		CustomController.isPickPoint = CustomController.isTargetPoint = CustomController.isComplete = CustomController.isUpdatePassengers = false;
		GameManager.Instance.RewardedAdCounter = 0;
		Program.Start (null);
	}

	/// <summary>
	/// Looked up on each use, because a scene load replaces every object. With no active
	/// Controller, Find returns null and this throws.
	/// </summary>
	static LevelController Select {
		get { return GameObject.Find ("Controller").GetComponent<LevelController> (); }
	}

	static CustomController Game {
		get { return GameObject.Find ("Controller").GetComponent<CustomController> (); }
	}

	static RCCCarControllerV2 Bus {
		get { return GameObject.Find ("Bus").GetComponent<RCCCarControllerV2> (); }
	}

	/// <summary>
	/// Chooses a level, then presses LeftRight, which closes the settings panel and restarts the
	/// countdown.
	/// </summary>
	static void Play (int level) {
		Program.Run ("GamePlay " + level);
		Program.Run ("LeftRight");
	}

	/// <summary>
	/// Level index 1 is finished at its one pick-up stop. The 8 seconds cover the hold that the
	/// stop test sees end within that time.
	/// </summary>
	static void PickUpAtTheOnlyStopOfLevel2 () {
		Play (1);
		Program.Run ("drive PickTarget");
		Program.Run ("wait 8");
	}

	/// <summary>
	/// What the command prints.
	/// </summary>
	static string Said (string command) {
		// The writer is restored in finally, so a command that throws does not leave later output
		// captured.
		TextWriter console = Console.Out;
		StringWriter said = new StringWriter ();
		Console.SetOut (said);
		try {
			Program.Run (command);
		} finally {
			Console.SetOut (console);
		}
		return said.ToString ();
	}

	/// <summary>
	/// Each row gives the saved count, the count after the level select opens, and the block shown,
	/// counted from 0. A saved 0 is raised to 1. A saved 21 is cut to the 20 levels, and level 20
	/// falls in the second block. A saved 11 stays 11, with level 11 in the second block.
	/// </summary>
	[Theory]
	[InlineData (0, 1, 0)]
	[InlineData (21, 20, 1)]
	[InlineData (11, 11, 1)]
	public void LevelSelectOpensOnTheNewestBlockWithTheOpenLevelsUnlocked (int saved, int open, int block) {
		// Going to the empty menu first lets the saved count be set before a fresh level select
		// starts and reads it.
		Program.Run ("Home");
		PlayerPrefs.SetInt ("OpenLevels", saved);
		Program.Run ("load 1");
		Assert.Equal (open, PlayerPrefs.GetInt ("OpenLevels"));
		Assert.Equal (Enumerable.Range (0, 4).Select (i => i == block), Select.BlockPanel.Select (p => p.activeSelf));
		Assert.Equal (Enumerable.Range (0, 20).Select (i => i < open), Select.AllLevels.Select (l => l.activeSelf));
		Assert.Equal (Enumerable.Range (0, 20).Select (i => i >= open), Select.Locks.Select (l => l.activeSelf));
	}

	[Fact]
	public void BlockTabShowsOnlyItsPanel () {
		Program.Run ("Block3");
		Assert.Equal (new[] { false, false, true, false }, Select.BlockPanel.Select (p => p.activeSelf));
		Program.Run ("Block1");
		Assert.Equal (new[] { true, false, false, false }, Select.BlockPanel.Select (p => p.activeSelf));
	}

	[Fact]
	public void ChoosingALevelMakesItCurrentAndLoadsTheGameplay () {
		// Kept before the load, because scene 2 replaces the level select's objects and Find could
		// no longer reach it.
		GameObject loading = Select.Loading;
		Program.Run ("GamePlay 4");
		// The number after GamePlay counts from 0, so GamePlay 4 picks the fifth entry of
		// levels.json.
		Assert.Same (Scenes.levels[4], LevelManager.Instance.currentLevel);
		Assert.Equal (4, LevelManager.Instance.LevelNumber);
		Assert.True (loading.activeSelf);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Theory]
	[InlineData ("escape")]
	[InlineData ("Home")]
	public void LeavingTheLevelSelectLoadsTheMainMenu (string command) {
		Program.Run (command);
		Assert.Equal (0, Application.loadedLevel);
		Assert.Null (GameObject.Find ("Controller"));
	}

	/// <summary>
	/// Level 0's countdown starts at 69 seconds and level 2's at 99. The first passenger stands
	/// 4.95 less on x and 0.5 less on z than the stop.
	/// </summary>
	[Theory]
	[InlineData (0, 407.1505f, 346.9f, 69.52f, 307.9f, 98.58f, 527f, "01 : 09")]
	[InlineData (2, 932f, 152.3f, 1057.51f, 157f, 768f, 288.94f, "01 : 39")]
	public void LevelSetUpPlacesTheBusTheFirstStopAndTheDestination (int level, float busX, float busZ, float destinationX, float destinationZ, float stopX, float stopZ, string time) {
		Program.Run ("GamePlay " + level);
		Assert.Equal (new Vector3 (busX, 2.26f, busZ), Game.vihecal.transform.position);
		Assert.Equal (new Vector3 (destinationX, 0, destinationZ), Game.DestinationObject.transform.position);
		Assert.Equal (new Vector3 (0, 0, 0), Game.DestinationObject.transform.rotation.eulerAngles);
		Assert.False (Game.DestinationObject.activeSelf);
		Assert.Equal (new Vector3 (stopX, 0, stopZ), Game.PickTarget.transform.position);
		Assert.NotNull (GameObject.FindWithTag ("particals"));
		Assert.Equal (new Vector3 (stopX - 4.95f, 0, stopZ - 0.5f), GameObject.FindWithTag ("passenger").transform.position);
		Assert.NotNull (GameObject.FindWithTag ("passenger1"));
		Assert.NotNull (GameObject.FindWithTag ("passenger2"));
		Assert.True (Game.setting.activeSelf);
		Assert.Equal (time, Game.timeText.text);
	}

	[Theory]
	[InlineData ("Steering", false, true)]
	[InlineData ("Accelerometer", true, false)]
	[InlineData ("LeftRight", false, false)]
	public void ChoosingControlsSetsTheFlagsAndRestartsTheCountdown (string command, bool accelerometer, bool steeringWheel) {
		Program.Run ("GamePlay 0");
		// Five seconds run before the choice, so a reading back at 01 : 09 shows that the choice
		// restarts the countdown.
		Program.Run ("wait 5");
		Program.Run (command);
		Assert.True (Bus.mobileController);
		Assert.Equal (accelerometer, Bus.useAccelerometerForSteer);
		Assert.Equal (steeringWheel, Bus.steeringWheelControl);
		Assert.False (Game.setting.activeSelf);
		Assert.Equal ("01 : 09", Game.timeText.text);
	}

	[Fact]
	public void CountdownTurnsRedInTheLastTenSecondsAndStopsTheGameAtZero () {
		// After 5 s, 69 seconds become 64. After 56 more, only 8 are left, inside the last ten, so
		// the text turns red. The next 9 seconds pass zero.
		Play (0);
		Program.Run ("wait 5");
		Assert.Equal ("01 : 04", Game.timeText.text);
		Assert.Equal (Color.white, Game.timeText.color);
		Program.Run ("wait 56");
		Assert.Equal ("00 : 08", Game.timeText.text);
		Assert.Equal (Color.red, Game.timeText.color);
		Assert.Equal ("  8", Game.screenTimer.text);
		Assert.True (Game.ScreenTimerGameObject.activeSelf);
		Assert.True (Game.VideoButton.activeSelf);
		Program.Run ("wait 9");
		Assert.True (Game.VideoDialog.activeSelf);
		Assert.False (Game.ScreenTimerGameObject.activeSelf);
		Assert.False (Bus.enabled);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void ExtraTimeAsksForAnAdAndAddsTwoMinutes () {
		Play (0);
		Program.Run ("wait 70");
		Assert.Contains ("ad asked for: Interstitial", Said ("video"));
		Assert.False (Game.VideoDialog.activeSelf);
		Assert.False (Game.ScreenTimerGameObject.activeSelf);
		Assert.False (Game.VideoButton.activeSelf);
		Assert.True (Bus.enabled);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("01 : 59", Game.timeText.text);
		Assert.Equal (Color.white, Game.timeText.color);
	}

	[Fact]
	public void GivingUpAtTimeOutShowsTheLossDialog () {
		Play (0);
		Program.Run ("wait 70");
		Program.Run ("ShowLossDialog");
		Assert.True (Game.loseDialog.activeSelf);
		Assert.False (Game.VideoDialog.activeSelf);
		Assert.False (Bus.enabled);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndResumeRunsIt () {
		Play (0);
		Program.Run ("paused");
		// With timeScale at 0, Host gives each frame a deltaTime of 0, so three seconds of frames
		// should leave the countdown unchanged.
		Program.Run ("wait 3");
		Assert.True (Game.pauseDialog.activeSelf);
		Assert.False (Bus.enabled);
		Assert.Equal ("01 : 09", Game.timeText.text);
		Program.Run ("Resume");
		Assert.False (Game.pauseDialog.activeSelf);
		Assert.All (Game.Names.Concat (Game.Tick).Concat (Game.Cross), o => Assert.False (o.activeSelf));
		Assert.True (Bus.enabled);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void StopHoldsTheBusThenPlacesTheNextStopWithFreshPassengers () {
		Play (0);
		Program.Run ("drive PickTarget");
		Program.Run ("wait 1");
		Assert.False (Bus.enabled);
		Assert.Null (GameObject.FindWithTag ("particals"));
		Assert.Equal ("0/9", Game.passengers.text);
		Program.Run ("wait 7");
		Assert.Equal (new Vector3 (97.1f, 0, 89.8f), Game.PickTarget.transform.position);
		Assert.NotNull (GameObject.FindWithTag ("particals"));
		Assert.Equal (new Vector3 (97.1f - 4.95f, 0, 89.8f - 0.5f), GameObject.FindWithTag ("passenger").transform.position);
		Assert.True (Bus.enabled);
		Assert.Equal ("3/9", Game.passengers.text);
	}

	[Fact]
	public void EnteringTheSameStopTwiceCountsItOnce () {
		Play (0);
		Program.Run ("drive PickTarget");
		Program.Run ("wait 1");
		// The second entry finds CollisionController.isTriger still set, so the stop is not
		// counted again.
		Program.Run ("drive PickTarget");
		Program.Run ("wait 15");
		Assert.Equal ("3/9", Game.passengers.text);
		Assert.Equal (new Vector3 (97.1f, 0, 89.8f), Game.PickTarget.transform.position);
	}

	[Fact]
	public void LastStopOpensTheDestination () {
		PickUpAtTheOnlyStopOfLevel2 ();
		Assert.True (Game.DestinationObject.activeSelf);
		Assert.False (Game.PickTarget.activeSelf);
		Assert.False (GameObject.Find ("Camera").GetComponent<AudioListener> ().enabled);
		Assert.True (Bus.enabled);
		Assert.Equal ("3/3", Game.passengers.text);
		// The countdown keeps running after the last stop, so a long enough wait still brings up
		// the extra-time offer.
		Program.Run ("wait 85");
		Assert.True (Game.VideoDialog.activeSelf);
	}

	[Fact]
	public void DropOffWalksThePassengersAndWinsSixSecondsLater () {
		PickUpAtTheOnlyStopOfLevel2 ();
		Program.Run ("drive DestinationTarget");
		Assert.True (Game.DestinationCamera.activeSelf);
		Assert.Null (GameObject.FindWithTag ("DestinationPartical"));
		Assert.All (Game.dropPassengers, p => Assert.True (p.activeSelf));
		Program.Run ("wait 1");
		// After one second, the first walker is expected 2 units further along z, toward the drop
		// point 10 units ahead of the destination. The check is to two decimal places.
		Assert.Equal (Game.DestinationObject.transform.position.z + 2, Game.dropPassengers[0].transform.position.z, 2);
		Assert.False (Game.winDialog.activeSelf);
		Program.Run ("wait 6");
		Assert.True (Game.winDialog.activeSelf);
	}

	[Theory]
	[InlineData (2, 3)]
	[InlineData (5, 5)]
	public void WinScoresTheSecondsLeftOnceAndUnlocksOnlyFromTheNewestLevel (int open, int opened) {
		PlayerPrefs.SetInt ("OpenLevels", open);
		PlayerPrefs.SetInt ("YourTotalScore", 100);
		PickUpAtTheOnlyStopOfLevel2 ();
		Program.Run ("drive DestinationTarget");
		// In the 12 seconds after the drop-off, the win asks for exactly one ad. A score of 900
		// added to the saved 100 gives 1000.
		Assert.Single (Regex.Matches (Said ("wait 12"), "ad asked for"));
		Assert.Equal (" 900", Game.scoreText.text);
		Assert.Equal (1000, PlayerPrefs.GetInt ("YourTotalScore"));
		Assert.Equal (" 1000", Game.TotalScoreText.text);
		Assert.Equal (opened, PlayerPrefs.GetInt ("OpenLevels"));
		Assert.Equal (0, Time.timeScale);
	}

	[Theory]
	[InlineData ("Restart", 2)]
	[InlineData ("MainMenu", 0)]
	[InlineData ("Next", 1)]
	public void EndButtonsLoadTheirSceneWithTimeRunning (string command, int scene) {
		Play (0);
		// Each button is pressed from the pause dialog, and time must be back at scale 1 once its
		// scene loads. Next goes to the level select, which is scene 1.
		Program.Run ("paused");
		Program.Run (command);
		Assert.Equal (scene, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void AdsCycleInterstitialBannerRewarded () {
		Play (0);
		// Each press of video asks for the next kind of ad in turn, back to Interstitial on the
		// fourth.
		string said = Said ("video") + Said ("video") + Said ("video") + Said ("video");
		Assert.Equal (new[] { "Interstitial", "GenericBanner", "Rewarded", "Interstitial" }, Regex.Matches (said, @"ad asked for: (\w+)").Select (m => m.Groups[1].Value));
	}
}
