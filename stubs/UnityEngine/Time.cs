// Stand-in for the Unity engine (not Unity itself): game time.
namespace UnityEngine {
	/// <summary>
	/// The time scale, and the frame's time scaled by it; Host sets deltaTime each frame.
	/// </summary>
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}
}
