// Stand-in for the Unity engine (not Unity itself): a scene object with its components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// A scene object: tag, active flag, components and a place in the hierarchy.
	/// </summary>
	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		/// <summary>
		/// Active only while it and all its parents are.
		/// </summary>
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal IEnumerable<MonoBehaviour> behaviours {
			get { return components.OfType<MonoBehaviour> (); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// The first active object with that name, or null.
		/// </summary>
		public static GameObject Find (string name) {
			return Host.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// The first active object with that tag, or null.
		/// </summary>
		public static GameObject FindWithTag (string tag) {
			return Host.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}

		/// <summary>
		/// Calls the named method, with the value or with nothing, on each behaviour of this object.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			object[] args = value == null ? new object[0] : new[] { value };
			bool taken = false;
			foreach (MonoBehaviour behaviour in behaviours.ToList ()) {
				taken |= behaviour.Call (methodName, args);
			}
			if (!taken) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal GameObject Copy (Transform parent) {
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.SetParent (parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			foreach (Component component in components.Where (c => c != transform)) {
				Component clone = component.Copy ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Copy (copy.transform);
			}
			return copy;
		}
	}
}
