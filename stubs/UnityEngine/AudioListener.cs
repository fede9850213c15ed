// Stand-in for the Unity engine (not Unity itself): the ears of a camera; nothing is heard.
namespace UnityEngine {
	/// <summary>
	/// Where the sound is heard from.
	/// </summary>
	public class AudioListener : Behaviour {
	}
}
