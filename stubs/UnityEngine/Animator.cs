// Stand-in for the Unity engine (not Unity itself): an animator that animates nothing.
namespace UnityEngine {
	/// <summary>
	/// Plays a character's animation states; here there is nothing to draw, so it plays none.
	/// </summary>
	public class Animator : Behaviour {
		public void Play (string stateName) {
		}
	}
}
