using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the scenes, runs frames and turns typed commands into button clicks,
/// waiting, driving into a target and the Escape key, printing what a player sees after each.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		Start (args.Length > 0 ? args[0] : null);
		for (string line; (line = Console.ReadLine ()) != null;) {
			Console.WriteLine ("> " + line);
			try {
				Run (line);
			} catch (Exception e) {
				// As in the engine, a script's error is logged and the game goes on.
				Debug.Log (e);
			}
		}
	}

	/// <summary>
	/// Reads the levels, from levels.json beside the program when no file is named, and opens the
	/// level select.
	/// </summary>
	public static void Start (string levelsFile) {
		Scenes.levels = Scenes.Read (levelsFile ?? Path.Combine (AppContext.BaseDirectory, "levels.json"));
		Host.loader = Scenes.Build;
		Run ("load 1");
	}

	/// <summary>
	/// Carries out one command, then prints the scene. A word that is no other command is a button:
	/// the controller's method of that name, with the number after it where it takes one.
	/// </summary>
	public static void Run (string command) {
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		GameObject controller = GameObject.Find ("Controller");
		if (words[0] == "wait") {
			int frames = (int) Math.Round (float.Parse (words[1], CultureInfo.InvariantCulture) / Host.FrameTime);
			for (int i = 0; i < frames; i++) {
				Host.Frame ();
			}
		} else if (words[0] == "drive") {
			Drive (words[1]);
		} else if (words[0] == "escape") {
			Host.Press (KeyCode.Escape);
			Step (null);
		} else if (words[0] == "load") {
			Step (() => Application.LoadLevel (int.Parse (words[1])));
		} else if (controller == null) {
			Console.WriteLine ("no buttons in this scene");
		} else {
			Step (() => controller.SendMessage (words[0], words.Length > 1 ? int.Parse (words[1]) : null));
		}
		Console.WriteLine (Describe ());
	}

	/// <summary>
	/// One frame with the player's input in it, and one more to start the new scene when that frame
	/// loaded one.
	/// </summary>
	static void Step (Action input) {
		if (Host.Frame (input)) {
			Host.Frame ();
		}
	}

	/// <summary>
	/// The physics engine's part: the bus reaches the target and enters its trigger.
	/// </summary>
	static void Drive (string tag) {
		GameObject bus = GameObject.Find ("Bus");
		GameObject target = GameObject.FindWithTag (tag);
		if (bus == null || target == null) {
			Console.WriteLine ("no active " + tag + " to drive into");
			return;
		}
		Step (() => {
			bus.transform.position = target.transform.position;
			bus.SendMessage ("OnTriggerEnter", target.GetComponent<Collider> ());
		});
	}

	static string Describe () {
		StringBuilder s = new StringBuilder ("scene " + Application.loadedLevel + ", timeScale " + Time.timeScale + "\n");
		GameObject controller = GameObject.Find ("Controller");
		LevelController select = controller?.GetComponent<LevelController> ();
		CustomController game = controller?.GetComponent<CustomController> ();
		if (select != null) {
			s.Append ("block " + (Array.FindIndex (select.BlockPanel, p => p.activeSelf) + 1) + " shown, levels unlocked:");
			for (int i = 0; i < select.AllLevels.Length; i++) {
				s.Append (select.AllLevels[i].activeSelf ? " " + (i + 1) : "");
			}
			s.Append ("\n");
		}
		if (game != null) {
			Text[] texts = { game.timeText, game.screenTimer, game.passengers, game.scoreText, game.TimeText, game.TotalScoreText };
			foreach (Text text in texts.Where (t => t.gameObject.activeInHierarchy)) {
				s.Append (text.gameObject.name + ": \"" + text.text + "\"" + (text.color.Equals (Color.red) ? " in red" : "") + "\n");
			}
			GameObject[] panels = { game.setting, game.pauseDialog, game.VideoDialog, game.loseDialog, game.winDialog, game.ScreenTimerGameObject, game.VideoButton, game.DestinationCamera, game.Loading };
			s.Append ("shown: " + string.Join (", ", panels.Where (p => p.activeInHierarchy).Select (p => p.name)) + "\n");
			RCCCarControllerV2 bus = game.vihecal.GetComponent<RCCCarControllerV2> ();
			s.Append ("bus at " + game.vihecal.transform.position + (bus.enabled ? ", enabled" : ", held") + "; mobile " + bus.mobileController
				+ ", accelerometer " + bus.useAccelerometerForSteer + ", steering wheel " + bus.steeringWheelControl + "\n");
			s.Append ("pick-up at " + Place (game.PickTarget) + "; destination at " + Place (game.DestinationObject) + "\n");
			foreach (GameObject walker in game.dropPassengers.Where (p => p.activeInHierarchy)) {
				s.Append (walker.name + " walking, at " + walker.transform.position + "\n");
			}
		}
		return s.Append ("OpenLevels " + PlayerPrefs.GetInt ("OpenLevels") + ", YourTotalScore " + PlayerPrefs.GetInt ("YourTotalScore")).ToString ();
	}

	static string Place (GameObject target) {
		return target.transform.position + (target.activeInHierarchy ? "" : " (hidden)");
	}
}
