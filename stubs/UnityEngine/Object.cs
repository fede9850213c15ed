// Stand-in for the Unity engine (not Unity itself): the base of every scene object and component.
namespace UnityEngine {
	/// <summary>
	/// Base of scene objects: a name, copying a prefab and destroying objects.
	/// </summary>
	public class Object {
		public string name;

		/// <summary>
		/// Copies a prefab object, with its components and children, to the scene root.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject) original).Copy (null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removes a game object and its children from the scene; null is ignored.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject gameObject = obj as GameObject;
			if (gameObject == null) {
				return;
			}
			gameObject.transform.SetParent (null);
			foreach (Transform child in gameObject.transform.children.ToArray ()) {
				Destroy (child.gameObject);
			}
			Host.objects.Remove (gameObject);
		}
	}
}
