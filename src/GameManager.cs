/*
 * A lazily created shared holder for ad counters, kept in a static field so the counts last across
 * scene loads.
 */
using UnityEngine;

public class GameManager {
	
	private static GameManager instance = null;
	public int mainMenuAdCounter;
	public int selectionAdCounter;
	public int RewardedAdCounter;

	// Game Instance Singleton
	public static GameManager Instance {
		get {

			if (instance == null) {
				instance = new GameManager();				
			}
			return instance;
		}
	}
}
