// Stand-in for the Unity engine (not Unity itself): a rotation, kept as Euler angles.
namespace UnityEngine {
	/// <summary>
	/// A rotation, kept as its Euler angles in degrees.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity {
			get { return new Quaternion (); }
		}

		public static Quaternion Euler (Vector3 euler) {
			return new Quaternion { eulerAngles = euler };
		}
	}
}
