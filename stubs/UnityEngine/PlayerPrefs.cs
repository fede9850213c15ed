// Stand-in for the Unity engine (not Unity itself): saved settings, kept in memory.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Whole numbers saved by key, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		/// <summary>
		/// The saved value, or 0 when the key is missing.
		/// </summary>
		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}
}
