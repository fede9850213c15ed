// Stand-in for the Unity engine (not Unity itself): a component that can be switched off.
namespace UnityEngine {
	/// <summary>
	/// A component that can be enabled and disabled.
	/// </summary>
	public class Behaviour : Component {
		public bool enabled = true;

		public bool isActiveAndEnabled {
			get { return enabled && gameObject.activeInHierarchy; }
		}
	}
}
