/*
 * Drives the level selection screen from the unlocked-level count stored in PlayerPrefs under
 * OpenLevels. Start makes sure the count is at least 1, then opens the block panel and shows the
 * block locks that fit the count. Update reveals the first OpenLevels level buttons every frame.
 * GamePlay stores the chosen entry of levels in LevelManager's shared instance before loading the
 * level scene.
 */
using UnityEngine;
public class LevelController : MonoBehaviour {
	public GameObject[] BlockPanel;
	public GameObject[] BlockLocks;
	public GameObject[] AllLevels;
	public GameObject[] Locks;
	public GameObject Loading;
	int levelsLenght;
	public LevelManager[] levels;

	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so a first run starts with one level open. A stored 21 is
		// lowered to 20 and so falls into the second block.
		if(PlayerPrefs.GetInt ("OpenLevels")==0)
		{
			PlayerPrefs.SetInt ("OpenLevels",1);
		}
		else if(PlayerPrefs.GetInt ("OpenLevels")==21)
		{
			PlayerPrefs.SetInt ("OpenLevels", 20);
		}
		levelsLenght = levels.Length;

		// Counts below 11 leave the panels as they are set up in the scene.
		if (PlayerPrefs.GetInt ("OpenLevels") >= 11 && PlayerPrefs.GetInt ("OpenLevels") <= 20) {
			Debug.Log("Block 2");
			BlockLocks[1].SetActive(true);
			BlockPanel [0].SetActive (false);
			BlockPanel [1].SetActive (true);
			BlockPanel [2].SetActive (false);
			BlockPanel [3].SetActive (false);
			
		}
		else if (PlayerPrefs.GetInt ("OpenLevels") >= 21 && PlayerPrefs.GetInt ("OpenLevels") <= 30) {
			Debug.Log("Block 3");
			BlockLocks[1].SetActive(true);
			BlockLocks[2].SetActive(true);
			BlockPanel[0].SetActive(false);
			BlockPanel[1].SetActive(false);
			BlockPanel[2].SetActive(true);
			BlockPanel[3].SetActive(false);
		
		}
		else if (PlayerPrefs.GetInt ("OpenLevels") >= 31 && PlayerPrefs.GetInt ("OpenLevels") <= 40) {
			Debug.Log("Block 4");
			BlockLocks[1].SetActive(true);
			BlockLocks[2].SetActive(true);
			BlockLocks[3].SetActive(true);
			BlockPanel[0].SetActive(false);
			BlockPanel[1].SetActive(false);
			BlockPanel[2].SetActive(false);
			BlockPanel[3].SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel(Application.loadedLevel-1);
		}
		// Example: OpenLevels 3 unlocks indices 0 to 2. Locks and AllLevels need at least
		// OpenLevels entries.
		for(int i=0;i<PlayerPrefs.GetInt ("OpenLevels");i++)
		{
			Locks[i].SetActive(false);
			AllLevels[i].SetActive(true);
		}
	}
	public void Home(){
		Application.LoadLevel (0);
	}
	public void Block1(){
		BlockPanel [0].SetActive (true);
		BlockPanel [1].SetActive (false);
		BlockPanel [2].SetActive (false);
		BlockPanel [3].SetActive (false);
	}
	public void Block2(){
		BlockPanel [0].SetActive (false);
		BlockPanel [1].SetActive (true);
		BlockPanel [2].SetActive (false);
		BlockPanel [3].SetActive (false);
	}
	public void Block3(){
		BlockPanel [0].SetActive (false);
		BlockPanel [1].SetActive (false);
		BlockPanel [2].SetActive (true);
		BlockPanel [3].SetActive (false);
	}
	public void Block4(){
		BlockPanel [0].SetActive (false);
		BlockPanel [1].SetActive (false);
		BlockPanel [2].SetActive (false);
		BlockPanel [3].SetActive (true);
	}

	/// <summary>
	/// level is both the index into levels and the LevelNumber that CustomController compares
	/// against OpenLevels.
	/// </summary>
	public void GamePlay(int level)
	{
		LevelManager.Instance.currentLevel = levels [level];
		LevelManager.Instance.LevelNumber = level;
		Loading.SetActive (true);
		Application.LoadLevel (2);
		Loading.SetActive (true);
	}
}
