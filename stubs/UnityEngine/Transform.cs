// Stand-in for the Unity engine (not Unity itself): place and hierarchy, translation only.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Position, rotation, parent and children of a game object. A child's position is its parent's plus
	/// its local position; rotation and scale are not applied to children.
	/// </summary>
	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Moves under a new parent, or to the root with null, keeping the world position.
		/// </summary>
		public void SetParent (Transform p) {
			Vector3 world = position;
			parent?.children.Remove (this);
			parent = p;
			parent?.children.Add (this);
			position = world;
		}

		public void Rotate (Vector3 eulers) {
			rotation = Quaternion.Euler (rotation.eulerAngles + eulers);
		}

		/// <summary>
		/// Turns about the vertical axis to face the target.
		/// </summary>
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			rotation = Quaternion.Euler (new Vector3 (0, (float) (Math.Atan2 (d.x, d.z) * 180 / Math.PI), 0));
		}
	}
}
