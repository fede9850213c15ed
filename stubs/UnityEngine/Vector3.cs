// Stand-in for the Unity engine (not Unity itself): a point or direction in the world.
using System;
using System.Globalization;

namespace UnityEngine {
	/// <summary>
	/// A point or direction in the world.
	/// </summary>
	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude {
			get { return (float) Math.Sqrt (x * x + y * y + z * z); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float k) {
			return new Vector3 (a.x * k, a.y * k, a.z * k);
		}

		/// <summary>
		/// Moves from current toward target by at most maxDistanceDelta, never past it.
		/// </summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float distance = d.magnitude;
			if (distance <= maxDistanceDelta) {
				return target;
			}
			return current + d * (maxDistanceDelta / distance);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}
}
