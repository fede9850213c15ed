// Stand-in for the ad service (not the real one): it says which ad was asked for and shows none.
using System;

/// <summary>
/// The ad service.
/// </summary>
public class GPA {
	/// <summary>
	/// The kinds of ad the game asks for.
	/// </summary>
	public enum ADType {
		Interstitial, GenericBanner, Rewarded
	}

	public static GPA Instance { get; } = new GPA ();

	public void ShowAd (ADType type) {
		Console.WriteLine ("ad asked for: " + type);
	}
}
