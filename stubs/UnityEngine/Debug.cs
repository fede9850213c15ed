// Stand-in for the Unity engine (not Unity itself): the console log.
using System;

namespace UnityEngine {
	/// <summary>
	/// Writes log lines to standard error.
	/// </summary>
	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}
}
