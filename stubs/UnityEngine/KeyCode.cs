// Stand-in for the Unity engine (not Unity itself): the keys the game reads.
namespace UnityEngine {
	/// <summary>
	/// Keys the game reads.
	/// </summary>
	public enum KeyCode {
		Escape
	}
}
