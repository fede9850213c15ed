// Stand-in for the Unity engine (not Unity itself): an animation that animates nothing.
namespace UnityEngine {
	/// <summary>
	/// A legacy animation; here there is nothing to draw, so stopping it changes nothing.
	/// </summary>
	public class Animation : Behaviour {
		public void Stop () {
		}
	}
}
