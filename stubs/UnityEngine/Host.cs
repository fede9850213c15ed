// The host's hook into the Unity engine stand-in (not a Unity type): what the program that plays the
// game does beyond Unity's members, running frames, pressing a key and giving the scene loader.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// Runs the current scene frame by frame, as the engine's player loop would.
	/// </summary>
	public static class Host {
		/// <summary>
		/// Builds scene i into the emptied scene; set by the host.
		/// </summary>
		public static Action<int> loader;
		public const float FrameTime = 1f / 60;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<(MonoBehaviour target, string method, float due, float rate)> invokes = new List<(MonoBehaviour, string, float, float)> ();
		internal static float clock;
		internal static int level = -1;
		internal static KeyCode? down;
		static KeyCode? pressed;

		/// <summary>
		/// Holds the key down for the next frame.
		/// </summary>
		public static void Press (KeyCode key) {
			pressed = key;
		}

		/// <summary>
		/// Runs one frame: Awake, Start, the player's input, Update, then the invokes that are due, then a
		/// scene load that was asked for. The frame's time is taken before the input. True when a scene
		/// was loaded.
		/// </summary>
		public static bool Frame (Action input = null) {
			down = pressed;
			pressed = null;
			Time.deltaTime = FrameTime * Time.timeScale;
			clock += Time.deltaTime;
			List<MonoBehaviour> all = objects.SelectMany (o => o.behaviours).ToList ();
			foreach (MonoBehaviour b in all.Where (b => !b.awoken && b.gameObject.activeInHierarchy)) {
				b.awoken = true;
				b.Call ("Awake");
			}
			foreach (MonoBehaviour b in all.Where (b => b.awoken && !b.started && b.isActiveAndEnabled)) {
				b.started = true;
				b.Call ("Start");
			}
			input?.Invoke ();
			foreach (MonoBehaviour b in all.Where (b => b.started && b.isActiveAndEnabled)) {
				b.Call ("Update");
			}
			RunInvokes ();
			down = null;
			if (level < 0) {
				return false;
			}
			objects.Clear ();
			invokes.Clear ();
			Application.loadedLevel = level;
			level = -1;
			loader (Application.loadedLevel);
			return true;
		}

		/// <summary>
		/// Calls each invoke whose time has come, earliest first; a repeating one is put back.
		/// </summary>
		static void RunInvokes () {
			while (true) {
				int next = -1;
				for (int i = 0; i < invokes.Count; i++) {
					if (invokes[i].due <= clock && (next < 0 || invokes[i].due < invokes[next].due)) {
						next = i;
					}
				}
				if (next < 0) {
					return;
				}
				var call = invokes[next];
				if (call.rate > 0) {
					invokes[next] = (call.target, call.method, call.due + call.rate, call.rate);
				} else {
					invokes.RemoveAt (next);
				}
				call.target.Call (call.method);
			}
		}
	}
}
