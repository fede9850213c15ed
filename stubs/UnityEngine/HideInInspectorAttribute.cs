// Stand-in for the Unity engine (not Unity itself): an inspector hint.
using System;

namespace UnityEngine {
	/// <summary>
	/// Keeps a field out of the inspector.
	/// </summary>
	public class HideInInspectorAttribute : Attribute {
	}
}
