/*
 * Runs one bus level: it places the bus, the destination and the first pick point from
 * LevelManager's current level, counts down the level time, and drives the pick-up, drop-off, win
 * and time-out flow. Progress is signalled through public static flags (isPickPoint,
 * isTargetPoint, isComplete) that Update polls each frame and clears in the frame that handles
 * them. A pick point leads through delayed Invoke calls to StopVehical, CameraSwich and then
 * Succes. Succes either moves on to the next pick point through NextTarget and SetPickPotion, or
 * opens the destination once every entry of PPosition has been used. Reaching the destination
 * shows the drop-off passengers, then the win dialog and an animated score count, and it unlocks
 * the next level in PlayerPrefs.
 */
using UnityEngine;

using UnityEngine.UI;
public class CustomController : MonoBehaviour {
	public GameObject DestinationCamera;
	public GameObject[] dropPassengers;
	public Text passengers;
	public GameObject vihecal;
	public GameObject setting;
	/// <summary>
	/// While true, Update skips Timer and keeps the on-screen countdown and the video button
	/// hidden; Succes sets it back to false.
	/// </summary>
	private bool stopTimer;
	public string[] address;
	public GameObject[] Names;
	public GameObject[] Tick;
	public GameObject[] Cross;
	public GameObject[] PassengerPrefab;
	public GameObject paricals;
	public GameObject PickTarget;
	public GameObject DestinationObject;
	public Animator santaAnimator;
	public bool isFinishedLevel;
	public static bool isSantaAnimation = false;
	public static bool PlayAnimation;
	public Text timeText;
	public Text screenTimer;
	public GameObject ScreenTimerGameObject;
	public GameObject VideoButton;
	private int min;
	private int sec;
	private int score;
	private string minsString;
	private string secString;
	bool isTotalScore =true;
	/// <summary>
	/// Public static flags polled in Update: isPickPoint starts the boarding sequence,
	/// isTargetPoint starts the drop-off and isComplete shows the win dialog. isPassengerPicked is
	/// only cleared.
	/// </summary>
	public static bool isPassengerPicked;
	public static bool isPickPoint;
	public static bool isComplete;
	public static bool isTargetPoint;
	public int animationIndex = 2;
	/// <summary>
	/// Seconds left, as a float that Update reduces by Time.deltaTime. Start replaces this initial
	/// value with the level's Time, and each steering-choice method resets it again.
	/// </summary>
	private float timer = 900;
	/// <summary>
	/// Start copies this into timer before overwriting timer, so it has no effect there; afterwards
	/// Update keeps it at the whole seconds left.
	/// </summary>
	public int TotalSeconds = 70;
	/// <summary>
	/// Allows the time-out video dialog to open. Timer clears it when the dialog opens, so the
	/// dialog shows once. Boarding and drop-off also clear it, so running out of time during them
	/// shows nothing until the flag is set again.
	/// </summary>
	bool isVideoDialog = true;

	[Space(20)]
	public GameObject winDialog;
	public GameObject loseDialog;
	public GameObject pauseDialog;
	public GameObject VideoDialog;
	


	//Score Controller
	public bool isScoreUpdate = false;
	private int updateCounter = 0;
	private int ScoreCounter = 0;
	private int RemainingTime;
	/// <summary>
	/// Pick points completed; the HUD shows this times three as the passenger count.
	/// </summary>
	private int PickedPassenger = 0;
	/// <summary>
	/// While true, Update zeroes the bus velocity and disables its controller every frame.
	/// </summary>
	bool isVihecalStop = false;
	public static bool isUpdatePassengers = false;

	public Text scoreText;
	public Text TimeText;
	public Text TotalScoreText;
	public GameObject Loading;
    [HideInInspector]
	public static int PickPostion = 0;
    public static int lenght;


	/// <summary>
	/// Sets mobile left/right button steering as the default and resets the static pick counters,
	/// because static fields keep their values across scene loads and a restart would otherwise
	/// continue from the old index. It then places the first pick point and positions the bus and
	/// the destination from the current level.
	/// </summary>
	void Awake(){
		// Mobile Options
		vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
		vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
		vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		PickPostion=0;
        lenght = 0;
		SetPickPotion ();
		// Any start position not listed falls to the final else, which uses the same placement as
		// Position3.
		if(LevelManager.Instance.currentLevel.position==PlayerPosition.Position1)
		{
			GameObject.Find("Bus").transform.position=new Vector3(407.1505f,2.26f,346.9f);
			GameObject.Find("Bus").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
		}

		else if(LevelManager.Instance.currentLevel.position==PlayerPosition.Position2)
		{
			GameObject.Find("Bus").transform.position=new Vector3(1141.8f,2.26f,346.9f);
			GameObject.Find("Bus").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
		}
		else if(LevelManager.Instance.currentLevel.position==PlayerPosition.Position3)
		{
			GameObject.Find("Bus").transform.position=new Vector3(932f,2.26f,152.3f);
			GameObject.Find("Bus").transform.rotation=Quaternion.Euler(new Vector3(0,270,0));
		}
		else if(LevelManager.Instance.currentLevel.position==PlayerPosition.Position4)
		{
			GameObject.Find("Bus").transform.position=new Vector3(2.3f,2.26f,210f);
			GameObject.Find("Bus").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
		}
		else if(LevelManager.Instance.currentLevel.position==PlayerPosition.Position5)
		{
			GameObject.Find("Bus").transform.position=new Vector3(654.3f,2.26f,602.2f);
			GameObject.Find("Bus").transform.rotation=Quaternion.Euler(new Vector3(0,90,0));
		}
		else
		{
			GameObject.Find("Bus").transform.position=new Vector3(932f,2.26f,152.3f);
			GameObject.Find("Bus").transform.rotation=Quaternion.Euler(new Vector3(0,270,0));
		}

		// A destination value that is not listed uses the same placement as Position5.
		if(LevelManager.Instance.currentLevel.dPosition==DestinationPosition.Position1)
		{
			GameObject.FindWithTag("DestinationTarget").transform.position=new Vector3(69.52f,0,307.9f);
			GameObject.FindWithTag("DestinationTarget").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
		}
		else if(LevelManager.Instance.currentLevel.dPosition==DestinationPosition.Position2)
		{
			GameObject.FindWithTag("DestinationTarget").transform.position=new Vector3(662.9f,0,458f);
			GameObject.FindWithTag("DestinationTarget").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
		}
		else if(LevelManager.Instance.currentLevel.dPosition==DestinationPosition.Position3)
		{
			GameObject.FindWithTag("DestinationTarget").transform.position=new Vector3(1057.51f,0,157f);
			GameObject.FindWithTag("DestinationTarget").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
		}
		else if(LevelManager.Instance.currentLevel.dPosition==DestinationPosition.Position4)
		{
			GameObject.FindWithTag("DestinationTarget").transform.position=new Vector3(813.1f,0,6.1f);
			GameObject.FindWithTag("DestinationTarget").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
		}
		else if(LevelManager.Instance.currentLevel.dPosition==DestinationPosition.Position5)
		{
			GameObject.FindWithTag("DestinationTarget").transform.position=new Vector3(475.8f,0,8.9f);
			GameObject.FindWithTag("DestinationTarget").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
		}
		else
		{
			GameObject.FindWithTag("DestinationTarget").transform.position=new Vector3(475.8f,0,8.9f);
			GameObject.FindWithTag("DestinationTarget").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
		}
	}
	//  Set Passenger Position for the current pick point
	void SetPickPotion(){
		// The marker effect and the three passengers become children of PickTarget at local
		// offsets, so they follow PickTarget wherever it is moved.
		GameObject partical=Instantiate(paricals,new Vector3(0,0.27f,0),Quaternion.identity)as GameObject;
		partical.transform.SetParent(PickTarget.transform);
		partical.transform.localPosition=new Vector3 (0, 0.27f, 0);

		// Each index spawns its own prefab at a fixed offset, so PassengerPrefab needs at least
		// three entries.
		for (int i = 0; i < 3; i++) {
			if(i==0)
			{
				GameObject passenger=Instantiate(PassengerPrefab[0],new Vector3(0,0.27f,0),Quaternion.identity)as GameObject;
				passenger.transform.SetParent(PickTarget.transform);
				passenger.transform.localPosition=new Vector3 (-4.95f, 0, -0.5f);
				passenger.transform.Rotate(new Vector3(0,90,0));
			}
			else if(i==1)
			{
				GameObject passenger=Instantiate(PassengerPrefab[1],new Vector3(0,0.27f,0),Quaternion.identity)as GameObject;
				passenger.transform.SetParent(PickTarget.transform);
				passenger.transform.localPosition=new Vector3 (-3.97f, 0, 3.03f);
				passenger.transform.Rotate(new Vector3(0,90,0));
			}
			else if(i==2)
			{
				GameObject passenger=Instantiate(PassengerPrefab[2],new Vector3(0,0.27f,0),Quaternion.identity)as GameObject;
				passenger.transform.SetParent(PickTarget.transform);
				passenger.transform.localPosition=new Vector3 (-4.37f, 0, 1.1f);
				passenger.transform.Rotate(new Vector3(0,90,0));
			}
		}
		// This is read again on every call, so lenght always matches the current level.
		lenght=LevelManager.Instance.currentLevel.PPosition.Length;
		// The break at the end means each call handles one entry: it places the tagged pick target
		// for PPosition[PickPostion] and advances the index. With three entries, Awake uses index
		// 0 and two NextTarget calls use 1 and 2, which leaves PickPostion at 3. If PickPostion
		// already equals lenght, nothing is moved, but the effect and the passengers above are
		// still spawned.
		while(PickPostion<lenght){


			//target1
			if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position1)
			{
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(98.58f,0,527f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position2)
			{
				//target2
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(97.1f,0,89.8f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position3)
			{
				//target3
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(697f,0,270.34f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,0,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position4)
			{
				//target4
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(907.2121f,0,548.5767f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,270,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position5)
			{
				//target5
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(768f,0,288.94f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,270,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position6)
			{
				//target6
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(938.84f,0,143.45f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,270,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position7)
			{
				//target7
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(1053.36f,0,445.57f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,270,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position8)
			{
				//target8
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(1112.5f,0,141f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,270,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position9)
			{
				//target9
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(767.2f,0,157.54f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,90,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position10)
			{
				//target10
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(761.9f,0,456.82f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,90,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position11)
			{
				//target11
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(523,0,608.4f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,90,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position12)
			{
				//target12
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(28.6f,0,159.26f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,90,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position13)
			{
				//target13
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(499f,0,324.3f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,90,0));
			}
			else if(LevelManager.Instance.currentLevel.PPosition[PickPostion]==PickPosition.Position14)
			{
				//target14
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(1152.2f,0,601f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,180,0));
			}
			else{
				GameObject.FindWithTag("PickTarget").transform.position=new Vector3(1112.5f,0,141f);
				GameObject.FindWithTag("PickTarget").transform.rotation=Quaternion.Euler(new Vector3(0,270,0));
			}
			PickPostion++;
			// Resets CollisionController.isTriger for the newly placed pick point before leaving
			// the loop.
			CollisionController.isTriger=false;break;
		}
	}

	/// <summary>
	/// Shows the steering settings panel with the destination hidden and time running. The
	/// countdown starts from the level's Time, because that assignment comes after the TotalSeconds
	/// one.
	/// </summary>
	void Start () {
		DestinationObject.SetActive (false);
		setting.SetActive (true);
		PlayerPrefs.SetInt ("CameraTarget",0);
		timer=TotalSeconds;
		Time.timeScale = 1.0f;
		timer=LevelManager.Instance.currentLevel.Time;
	}

	/// <summary>
	/// Each steering method sets the three controller options for its mode, hides the tagged
	/// settings panel and restarts the countdown at the full level time, so time spent choosing is
	/// not counted.
	/// </summary>
	public void Steering(){
		vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
		vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
		vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
		GameObject.FindWithTag("Setting").SetActive(false);
		timer=LevelManager.Instance.currentLevel.Time;
	}
	public  void Accelerometer(){
		vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
		vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
		vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		GameObject.FindWithTag("Setting").SetActive(false);
		timer=LevelManager.Instance.currentLevel.Time;
	}
	public  void LeftRight(){
		vihecal.GetComponent<RCCCarControllerV2>().mobileController = true;
		vihecal.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
		vihecal.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		GameObject.FindWithTag("Setting").SetActive(false);
		timer=LevelManager.Instance.currentLevel.Time;
	}

	/// <summary>
	/// Handles the time-out video option. It counts an ad through showRewardedAd, resets the red
	/// warning display, resumes time and the bus, and re-arms isVideoDialog so the dialog can
	/// appear again. It then adds 120 seconds to the countdown.
	/// </summary>
	public void video(){
		Debug.Log ("Play Video");
		showRewardedAd ();
		timeText.color = Color.white;
		timeText.GetComponent<Animation>().Stop();
		ScreenTimerGameObject.SetActive (false);
		VideoButton.SetActive (false);

		isVideoDialog = true;
		Time.timeScale = 1;
		VideoDialog.SetActive (false);
		vihecal.GetComponent<RCCCarControllerV2> ().enabled = true;
		timer+=120;
	}
	/// <summary>
	/// With Time.timeScale at 0, Time.deltaTime is zero, so the countdown in Update stops while
	/// paused.
	/// </summary>
	public void paused(){
		pauseDialog.SetActive (true);
		vihecal.GetComponent<RCCCarControllerV2> ().enabled = false;
		Time.timeScale = 0;
	}
	/// <summary>
	/// Also hides the Names, Tick and Cross indicators, so each of those arrays needs at least four
	/// entries.
	/// </summary>
	public void Resume(){
		vihecal.GetComponent<RCCCarControllerV2> ().enabled = true;
		Time.timeScale = 1;
		for (int i = 0; i < 4; i++) {
			Names [i].SetActive (false);
			Tick [i].SetActive (false);
			Cross [i].SetActive (false);
		}
		pauseDialog.SetActive (false);
	}
	/// <summary>
	/// Time scale is global and persists across scene loads, so it is reset first. Scene index 2 is
	/// the scene GamePlay also loads, so a restart replays the same currentLevel.
	/// </summary>
	public void Restart(){
		Time.timeScale = 1;
		Loading.SetActive (true);
		Application.LoadLevel (2);
	}
	public void MainMenu(){
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}
	public void Next(){
		vihecal.GetComponent<RCCCarControllerV2> ().enabled = true;
		Time.timeScale = 1;
		Application.LoadLevel (1);
	}
	/// <summary>
	/// Example: with lenght 2 and one pick point done, the counter reads 3/6.
	/// </summary>
	void Update () {
		passengers.text = (PickedPassenger * 3) + "/" + (lenght * 3);
		if (stopTimer) {
			ScreenTimerGameObject.SetActive (false);
			VideoButton.SetActive (false);
		}
		if(!isFinishedLevel){
			timer-=Time.deltaTime;
			TotalSeconds=(int)timer;
		}
		if(isComplete==false && stopTimer==false)
		{
			Timer();
		}

		// Boarding freezes the bus at once and hides the timer UI after 0.15 s. After 0.5 s,
		// CameraSwich schedules Succes for 7 s later.
		if(isPickPoint ) {
			isVihecalStop=true;
			Invoke("StopVehical",0.15f);
			Invoke("CameraSwich",0.5f);
			isPickPoint = false;
		}
		// This is applied every frame, not once, so the bus stays put for as long as the flag is
		// set.
		if(isVihecalStop){
			vihecal.GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
			vihecal.GetComponent<RCCCarControllerV2>().enabled=false;
		}

		if(isPassengerPicked){
			isPassengerPicked=false;
		}

		// Drop-off shows lenght*3 drop passengers, so dropPassengers needs at least that many
		// entries. It then sets isComplete through ShowCompleteDialog after 6 s.
		if(isTargetPoint){
			DestinationCamera.SetActive(true);
			Destroy(GameObject.FindWithTag("DestinationPartical"));
			Debug.Log ("Drop Passengers in Party");
			isVihecalStop=true;
			isTargetPoint=false;
			// As while passengers board, no time-out dialog during the drop-off.
			isVideoDialog=false;
			for (int i = 0; i < lenght*3; i++) {
				dropPassengers [i].SetActive (true);
			}
			Invoke("ShowCompleteDialog",6f);
		}
		// isComplete is cleared first so the win handling runs once; the score tally starts 0.2 s
		// later.
		if(isComplete){
			isComplete=false;
			isVihecalStop = true;
			showRewardedAd ();
			winDialog.SetActive (true);
			vihecal.GetComponent<RCCCarControllerV2>().enabled=false;
			Invoke("ScoreController",0.2f);
			// Unlocks one more level only if the stored count does not exceed this level's index
			// plus one, so replaying an earlier level unlocks nothing. Example: LevelNumber 0 with
			// OpenLevels 1 raises it to 2, while OpenLevels 5 stays 5.
			if(PlayerPrefs.GetInt ("OpenLevels") <=LevelManager.Instance.LevelNumber+1)
			{
				Debug.Log ("next Level Open");
				PlayerPrefs.SetInt ("OpenLevels",PlayerPrefs.GetInt ("OpenLevels")+1);
			}
		}
	}

	void StopVehical(){
		ScreenTimerGameObject.SetActive (false);
		VideoButton.SetActive (false);
		isPickPoint = false;
	}
	/// <summary>
	/// Removes the tagged marker effect, disables the time-out dialog for the boarding, then hands
	/// over to Succes after 7 s.
	/// </summary>
	void CameraSwich(){
		Debug.Log ("Start Animation");
		Destroy(GameObject.FindWithTag("particals"));
		isVideoDialog = false;
		Invoke ("Succes", 7f);
	}


	/// <summary>
	/// Deferred by a 6 s Invoke so the drop-off plays before Update shows the win dialog.
	/// </summary>
	void ShowCompleteDialog(){
		isComplete=true;
	}

	/// <summary>
	/// Replaces the video dialog with the lose dialog and freezes time.
	/// </summary>
	public void ShowLossDialog(){
		VideoDialog.SetActive (false);
		vihecal.GetComponent<RCCCarControllerV2> ().enabled = false;
		loseDialog.SetActive (true);
		Time.timeScale = 0;
	}
	/// <summary>
	/// Counts a pick point at most once for each isUpdatePassengers signal.
	/// </summary>
	void updatePassengers(){
		if(isUpdatePassengers)
		{
			PickedPassenger++;
			isUpdatePassengers=false;
		}
	}
	/// <summary>
	/// When PickPostion has reached lenght, every pick point has been placed, so the pick point
	/// just finished was the last. In that case the destination is shown, PickTarget is moved there
	/// and deactivated, and the bus is released. Otherwise the boarding flags are reset and
	/// NextTarget places the next pick point.
	/// </summary>
	void Succes(){
		Debug.Log ("Inside Succes");
		if (lenght == PickPostion) {
			Debug.Log ("Condition True");
			Destroy (GameObject.FindWithTag ("particals"));
			GameObject.Find ("Camera").GetComponent<AudioListener> ().enabled = false;
			DestinationObject.SetActive (true);
			PickTarget.transform.position = DestinationObject.transform.position;
			updatePassengers ();
			PickTarget.SetActive (false);
			isVihecalStop = false;
			isVideoDialog = true;
			vihecal.GetComponent<RCCCarControllerV2> ().enabled = true;
		} else {
			Debug.Log ("Condition False");
			PlayAnimation = false;
			isSantaAnimation = false;
			isComplete = false;
			isPickPoint = false;
			updatePassengers ();
			stopTimer = false;
			isVideoDialog = true;
			Invoke ("NextTarget", 0);
		}
	}
	/// <summary>
	/// FindWithTag returns a single object, so this removes one passenger for each of the three
	/// tags before SetPickPotion spawns a fresh trio.
	/// </summary>
	void NextTarget(){
		Debug.Log ("Inside NextTarget");
		Destroy(GameObject.FindWithTag("passenger"));
		Destroy(GameObject.FindWithTag("passenger1"));
		Destroy(GameObject.FindWithTag("passenger2"));
		SetPickPotion ();
		isVihecalStop=false;
		vihecal.GetComponent<RCCCarControllerV2>().enabled=true;
	}

	//Controller of Score
	void ScoreController(){
		RemainingTime = min * 60 + sec;
		score = RemainingTime * 12;
		isScoreUpdate = true;
		InvokeRepeating ("updateTime", 0, 0.005f);
	}
	/// <summary>
	/// Each call raises ScoreCounter by one and lowers the shown time until RemainingTime reaches
	/// -1, so the tally takes score+1 calls. Once ScoreCounter passes score, it adds the total and
	/// freezes time.
	/// </summary>
	void updateTime(){
		if (ScoreCounter <= score) {
			if (RemainingTime >= 0) {
				TimeText.text = " " + RemainingTime;
				RemainingTime--;
			}
			scoreText.text = " " + ScoreCounter;
			TotalScoreText.text=" "+PlayerPrefs.GetInt("YourTotalScore");
			ScoreCounter++;
		} else {
			Invoke("DisplayTotalScore",0f);
			Time.timeScale = 0;
		}
	}
	/// <summary>
	/// isTotalScore lets the score be added to the stored total only once, even if updateTime calls
	/// this again.
	/// </summary>
	void DisplayTotalScore(){
		if(isTotalScore){
			isTotalScore=false;
			Debug.Log ("DisplayTotalScore");
			PlayerPrefs.SetInt ("YourTotalScore", PlayerPrefs.GetInt ("YourTotalScore") + score);
			TotalScoreText.text=" "+PlayerPrefs.GetInt("YourTotalScore");
		}
	}
	/// <summary>
	/// Splits the float timer into whole minutes and seconds and formats them as MM : SS. Example:
	/// 75.4 gives min 1 and sec 15, shown as 01 : 15.
	/// </summary>
	void Timer(){
		if (timer > 0) {
			min = (int)timer / 60;
			sec = (int)timer % 60;
			minsString = string.Empty + min;
			secString = (sec < 10 ? "0" : string.Empty) + sec;
			// In the last ten seconds the time turns red and the large on-screen countdown
			// appears. int.Parse drops the padding zero, so 07 is shown as 7.
			if (sec < 10 && min==0) {
				timeText.color=Color.red;
				ScreenTimerGameObject.SetActive (true);
				VideoButton.SetActive (true);
				screenTimer.text="  "+int.Parse(secString);
				Debug.Log ("Time is :" + secString);
			}
			if (min < 10) {
				minsString = "0" + minsString;
			}
			timeText.text =minsString + " : " +secString;
		} else if(isVideoDialog){
			isVideoDialog=false;
			Debug.Log ("Video Dialog");
			VideoDialog.SetActive (true);
			vihecal.GetComponent<RCCCarControllerV2>().enabled=false;
			ScreenTimerGameObject.SetActive (false);
			VideoButton.SetActive (false);
			Time.timeScale=0;
		}
	}
	/// <summary>
	/// Cycles through three ad calls on a counter kept in GameManager. The first call asks
	/// GPA.Instance for an interstitial, the second for a generic banner, and the third for a
	/// rewarded ad while resetting the counter, so the fourth call starts over.
	/// </summary>
	void showRewardedAd(){
		GameManager.Instance.RewardedAdCounter++;
		if (GameManager.Instance.RewardedAdCounter == 1) {
			GPA.Instance.ShowAd (GPA.ADType.Interstitial);
		} else if (GameManager.Instance.RewardedAdCounter == 2) {
			GPA.Instance.ShowAd (GPA.ADType.GenericBanner);
		} else if (GameManager.Instance.RewardedAdCounter == 3) {
			GameManager.Instance.RewardedAdCounter = 0;
			GPA.Instance.ShowAd (GPA.ADType.Rewarded);
		}
	}
}
