/*
 * Serves both as one level's settings and, through Instance, as a lazily created shared holder
 * whose currentLevel and LevelNumber carry the chosen level into the level scene.
 */
using UnityEngine;

[System.Serializable]
public class LevelManager {
	private static LevelManager instance=null;
	[HideInInspector]
	public LevelManager currentLevel;

	public int Time;
	[HideInInspector]
	public int LevelNumber;
	public PlayerPosition position;
	public PickPosition[] PPosition;
	public DestinationPosition dPosition;
	public BlockName BName;

	private LevelManager(){}
	public static LevelManager Instance{
		get{
			if(instance==null)
			{
				instance=new LevelManager();
			}
			return instance;
		}

	}


}
