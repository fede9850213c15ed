// Stand-in for the Unity engine (not Unity itself): the base of the game's scripts.
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// A script: Host calls its Awake, Start and Update by name, and runs its invokes on scaled time.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public void Invoke (string methodName, float time) {
			Host.invokes.Add ((this, methodName, Host.clock + time, 0f));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Host.invokes.Add ((this, methodName, Host.clock + time, repeatRate));
		}

		/// <summary>
		/// Calls the named method, public or not, that takes these arguments; false when there is none.
		/// </summary>
		internal bool Call (string methodName, params object[] args) {
			MethodInfo method = GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length == args.Length);
			if (method == null) {
				return false;
			}
			method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}
}
