// Stand-in for the Unity engine (not Unity itself): a body for physics, which is not simulated.
namespace UnityEngine {
	/// <summary>
	/// A physics body; only its velocity is kept.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
	}
}
