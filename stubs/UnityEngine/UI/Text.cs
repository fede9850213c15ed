// Stand-in for the Unity engine's UI (not Unity itself): a label.
namespace UnityEngine.UI {
	/// <summary>
	/// A label on the screen: its text and colour.
	/// </summary>
	public class Text : Behaviour {
		public string text = "";
		public Color color = Color.white;
	}
}
