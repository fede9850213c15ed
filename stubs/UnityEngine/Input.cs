// Stand-in for the Unity engine (not Unity itself): the keyboard.
namespace UnityEngine {
	/// <summary>
	/// Keys pressed through Host.Press, down for one frame.
	/// </summary>
	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Host.down == key;
		}
	}
}
