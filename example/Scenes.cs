/*
 * Builds the level select and gameplay scenes that the host's loader asks for, as plain objects
 * whose fields the scene scripts read. Read fills the static levels array from JSON once at start.
 * Build runs on each scene load, after the host has emptied the scene. Make creates every object
 * with its tag, active flag and parent, and Many and Label build on it. The names and tags set
 * here are what the commands, searches and collision checks look for.
 */
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes as the editor would have laid them out: 0 the main menu (empty here),
/// 1 the level select, 2 the gameplay. Each scene's script sits on the object named "Controller".
/// </summary>
public static class Scenes {
	/// <summary>
	/// Shared by Read and LevelSelect: it must be filled before scene 1 is built, because
	/// LevelSelect sizes its arrays from it.
	/// </summary>
	public static LevelManager[] levels;

	/// <summary>
	/// Reads levels as Unity's serializer would: through the private constructor, enums by name.
	/// </summary>
	public static LevelManager[] Read (string path) {
		// Without this setting, Json.NET uses only a public parameterless constructor.
		JsonSerializerSettings settings = new JsonSerializerSettings {
			ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor
		};
		// Enum fields are read as names, so the file holds values such as Position3 rather than
		// numbers.
		settings.Converters.Add (new StringEnumConverter ());
		return JsonConvert.DeserializeObject<LevelManager[]> (File.ReadAllText (path), settings);
	}

	/// <summary>
	/// The host's scene loader.
	/// </summary>
	public static void Build (int index) {
		// Any other index, such as 0, builds nothing, so that scene stays empty.
		if (index == 1) {
			LevelSelect ();
		} else if (index == 2) {
			Gameplay ();
		}
	}

	static GameObject Make (string name, bool active = true, GameObject parent = null, string tag = "Untagged") {
		GameObject made = new GameObject (name);
		made.tag = tag;
		made.SetActive (active);
		made.transform.SetParent (parent?.transform);
		return made;
	}

	static GameObject[] Many (string name, int count, bool active, GameObject parent = null) {
		GameObject[] made = new GameObject[count];
		for (int i = 0; i < count; i++) {
			made[i] = Make (name + (i + 1), active, parent);
		}
		return made;
	}

	static Text Label (string name, GameObject parent = null) {
		return Make (name, true, parent).AddComponent<Text> ();
	}

	static void LevelSelect () {
		LevelController controller = Make ("Controller").AddComponent<LevelController> ();
		controller.levels = levels;
		controller.BlockPanel = Many ("Block", 4, false);
		controller.BlockPanel[0].SetActive (true);
		controller.BlockLocks = Many ("BlockLock", 4, false);
		controller.AllLevels = new GameObject[levels.Length];
		controller.Locks = new GameObject[levels.Length];
		for (int i = 0; i < levels.Length; i++) {
			// Each block holds ten levels: index 13 goes under Block2, since 13 / 10 is 1. With
			// four blocks, more than 40 levels would index past the array. Each level starts
			// hidden with its lock shown.
			controller.AllLevels[i] = Make ("Level" + (i + 1), false, controller.BlockPanel[i / 10]);
			controller.Locks[i] = Make ("Lock" + (i + 1), true, controller.BlockPanel[i / 10]);
		}
		controller.Loading = Make ("Loading", false);
	}

	static void Gameplay () {
		CustomController controller = Make ("Controller").AddComponent<CustomController> ();
		controller.vihecal = Make ("Bus");
		controller.vihecal.AddComponent<RCCCarControllerV2> ();
		controller.vihecal.AddComponent<Rigidbody> ();
		// Receives the OnTriggerEnter that the host's drive command sends to the bus.
		controller.vihecal.AddComponent<CollisionController> ();
		// The tags PickTarget and DestinationTarget are the ones CollisionController compares and
		// the drive command looks up. The drive command passes this Collider on.
		controller.PickTarget = Make ("PickTarget", true, null, "PickTarget");
		controller.PickTarget.AddComponent<Collider> ();
		controller.DestinationObject = Make ("Destination", true, null, "DestinationTarget");
		controller.DestinationObject.AddComponent<Collider> ();
		Make ("DestinationPartical", true, controller.DestinationObject, "DestinationPartical");
		// As a child, DropPoint sits 10 units ahead of the destination on z and moves with it.
		// Every walker gets its transform as DropTarget.
		GameObject dropPoint = Make ("DropPoint", true, controller.DestinationObject);
		dropPoint.transform.localPosition = new Vector3 (0, 0, 10);
		// Makes three walkers for each entry of the current level's PPosition, so a level must be
		// chosen before this scene is built. The walkers start hidden, one unit apart along x
		// under the destination.
		controller.dropPassengers = Many ("DropPassenger", LevelManager.Instance.currentLevel.PPosition.Length * 3, false, controller.DestinationObject);
		for (int i = 0; i < controller.dropPassengers.Length; i++) {
			controller.dropPassengers[i].transform.localPosition = new Vector3 (i, 0, 0);
			controller.dropPassengers[i].AddComponent<Animator> ();
			controller.dropPassengers[i].AddComponent<DropPassengers> ().DropTarget = dropPoint.transform;
		}
		controller.setting = Make ("Setting", true, null, "Setting");
		// Prefabs are assets, not scene objects: kept under an inactive holder, so no search finds them.
		GameObject prefabs = Make ("Prefabs", false);
		// The prefab objects are themselves active, so the copies that Instantiate puts at the
		// scene root are active and can be found by their tags.
		controller.paricals = Make ("Partical", true, prefabs, "particals");
		controller.PassengerPrefab = new[] {
			Make ("Passenger", true, prefabs, "passenger"),
			Make ("Passenger1", true, prefabs, "passenger1"),
			Make ("Passenger2", true, prefabs, "passenger2")
		};
		Make ("Camera").AddComponent<AudioListener> ();
		controller.DestinationCamera = Make ("DestinationCamera", false);
		controller.winDialog = Make ("WinDialog", false);
		controller.loseDialog = Make ("LoseDialog", false);
		controller.pauseDialog = Make ("PauseDialog", false);
		controller.VideoDialog = Make ("VideoDialog", false);
		controller.Names = Many ("Name", 4, true, controller.pauseDialog);
		controller.Tick = Many ("Tick", 4, true, controller.pauseDialog);
		controller.Cross = Many ("Cross", 4, true, controller.pauseDialog);
		controller.timeText = Label ("timeText");
		controller.timeText.gameObject.AddComponent<Animation> ();
		controller.ScreenTimerGameObject = Make ("ScreenTimer", false);
		controller.screenTimer = Label ("screenTimer", controller.ScreenTimerGameObject);
		controller.VideoButton = Make ("VideoButton", false);
		controller.passengers = Label ("passengers");
		controller.scoreText = Label ("scoreText", controller.winDialog);
		controller.TimeText = Label ("TimeText", controller.winDialog);
		controller.TotalScoreText = Label ("TotalScoreText", controller.winDialog);
		controller.Loading = Make ("Loading", false);
	}
}
