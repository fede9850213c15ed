// Stand-in for the Unity engine (not Unity itself): scene loading.
namespace UnityEngine {
	/// <summary>
	/// The scene shown, and loading another at the end of the frame.
	/// </summary>
	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel (int index) {
			Host.level = index;
		}
	}
}
