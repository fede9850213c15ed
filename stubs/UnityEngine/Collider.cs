// Stand-in for the Unity engine (not Unity itself): a trigger volume; the host reports entering it.
namespace UnityEngine {
	/// <summary>
	/// A volume that sends OnTriggerEnter to what enters it.
	/// </summary>
	public class Collider : Component {
	}
}
