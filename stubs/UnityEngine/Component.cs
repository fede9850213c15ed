// Stand-in for the Unity engine (not Unity itself): a part attached to a game object.
namespace UnityEngine {
	/// <summary>
	/// A part of a game object.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy () {
			return (Component) MemberwiseClone ();
		}
	}
}
