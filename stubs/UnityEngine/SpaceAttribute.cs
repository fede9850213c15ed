// Stand-in for the Unity engine (not Unity itself): an inspector layout hint.
using System;

namespace UnityEngine {
	/// <summary>
	/// Leaves a gap above a field in the inspector.
	/// </summary>
	public class SpaceAttribute : Attribute {
		public SpaceAttribute (float height) {
		}
	}
}
