/*
 * Runs one level's HUD and its win or lose flow. Start resets static flags that this class and
 * other scripts share across scene loads, then timed Invokes read saved volumes and gather the
 * civilians. Game scripts call scorefun, Caution and the LevelFail or LevelCom delay methods.
 * These set levelFailBool or levelCompBool, which then block the other outcome and pausing, show
 * the matching panel, save cash to PlayerPrefs and call AdsManager. PauseFun switches
 * Time.timeScale between 0 and 1 along with music and cameras, and Update counts up the shown
 * reward once counterbool is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserInterface : MonoBehaviour {

	[Tooltip("For any Query")]
	public GameObject boosGO;
	[Tooltip("For any Query")]
	public GameObject aditionalCamera;
	[Tooltip("For any Query")]
	public GameObject LevelFailGM;
	[Tooltip("For any Query")]
	public GameObject LevelCompleteGM;
	[Tooltip("For any Query")]
	public GameObject pauseGM;
	[Tooltip("For any Query")]
	public GameObject pausebtn;
	[Tooltip("For any Query")]
	public GameObject targetEscape;
	[Tooltip("For any Query")]
	public GameObject civiliankilled;
	[Tooltip("For any Query")]
	public GameObject attackoncarGO;
	[Tooltip("For any Query")]
	public GameObject tip1;
	[Tooltip("For any Query")]
	public GameObject tip2;
	[Tooltip("For any Query")]
	public GameObject Loading;
	[Tooltip("For any Query")]
	public GameObject actioncam;
	[Tooltip("For any Query")]
	public GameObject helisoundGO;
	[Tooltip("For any Query")]
	public GameObject healthEmpty;
	[Tooltip("For any Query")]
	public GameObject HeliCAmera;
	[Tooltip("For any Query")]
	public GameObject heliGO;
	[Tooltip("For any Query")]
	public GameObject GunViewCamera;
	[Tooltip("For any Query")]
	public GameObject FPSCAmera;
	[Tooltip("For any Query")]
	public GameObject blood;
	[Tooltip("For any Query")]
	public GameObject Hummer;
	
	/// <summary>
	/// Filled by GetCivilian half a second after Start; the three civilian arrays below share its
	/// length and index, so entry i in each belongs to the same civilian.
	/// </summary>
	public GameObject[] CivilianGO;
	public GameObject[] lvl6Guard;
	
	public SWS.splineMove bossSpline;
	public SWS.splineMove[] CivilianSplineGo;
	
	public Hit_Body[] civilianHitBodyGo;

	/// <summary>
	/// Amount added each frame to the on-screen counter in Update. Start does not reset it, so a
	/// value scorefun sets (25, 50 or 100) carries into later scenes until scorefun changes it
	/// again.
	/// </summary>
	public static int counterPlus = 25;
	public int tips;
	public int counter;
	/// <summary>
	/// score grows by 1000 per scorefun call; totalscore mirrors the saved "totalcash" value.
	/// </summary>
	public static int score, totalscore;

	/// <summary>
	/// LevelFailfun shows blood when this is below 2, that is 0 or 1.
	/// </summary>
	public static int healthOfPlayer = 100;
	public static bool pauseBool;
	public static bool levelFailBool;
	public static bool levelCompBool;
	/// <summary>
	/// Once true, Caution returns at once, so the alarm speed-up happens at most once per scene
	/// load; Start clears it.
	/// </summary>
	public static bool CautionBool;
	public static bool counterbool;
	public static bool level1complete, level2complete, level3complete, level4complete, level5complete,level6complete;
	public static bool heliCanFly;
	public static bool flyforward;
	public AudioSource bgmusic, bgmusicCity;
	public AudioSource sound;
	public AudioClip clickSound;
	public AudioClip errorsound;
	public AudioClip missionfailsound;
	public AudioClip missioncompsound;
	public AudioClip enemyescapesound;
	public AudioClip waittarget;
	public AudioClip incometarget;
	public AudioClip roger;

	public Text textShow;

	public Animator[] CivilianAnimatorGo;
	public Animator bossAnimGO;

	/// <summary>
	/// Assigned in Start, so it is not set before this object's Start has run.
	/// </summary>
	public static UserInterface instance;
	
	void Awake () 
	{
		
	}	
	
	void Start () 
	{
		pausebtn.SetActive (true);
		instance = this;
		sound.PlayOneShot (roger);
		Menu_Manager.mission_After = true;
		Menu_Manager.missionSelectionBool = false;
		// Time.timeScale is global and survives scene loads, so the level starts unpaused whatever
		// the previous scene left.
		Time.timeScale = 1;
		counter = 0;
		heliCanFly = false;
		flyforward = false;
		// These statics, and the other scripts' kill flags below, keep their values across scene
		// loads, so each is cleared before play.
		level1complete = false;
		level2complete = false;
		level3complete = false;
		level4complete = false;
		level5complete = false;
		level6complete = false;
		Hit_Body.civiliankillsound = false;
		Hit_Head.civiliankillsound = false;
		dronebulletmanage.dronebulletkilled = false;
		checkentlevelfive.touchbody = false;
		counterbool = false;
		Hit_Normal.attackoncar = false;
		pauseBool = false;
		levelFailBool = false;
		levelCompBool = false;
		CautionBool = false;
		Loading.SetActive (false);
		// With int bounds Random.Range excludes the upper bound, so tips is 1 or 2 and a failure
		// shows one of tip1 or tip2.
		tips = Random.Range (1, 3);
		totalscore = PlayerPrefs.GetInt ("totalcash");
		score = 0;
		healthOfPlayer = 100;

		// BG is looked up by name; without it bgmusic keeps its Inspector value and its volume is
		// not set.
		if(GameObject.Find("BG"))
		{
		bgmusic = GameObject.Find("BG").GetComponent<AudioSource>();
		bgmusic.volume = PlayerPrefs.GetFloat("music");
		}

		// Replaces the Inspector reference with the AudioSource on the object named User
		// Interface; the roger clip above plays on the source assigned before this.
		sound = GameObject.Find ("User Interface").GetComponent<AudioSource> ();
		Invoke("SoundVolume",1f);
		// Caution reads bossSpline and the civilian arrays, which only exist once GetCivilian runs
		// at 0.5 s.
		Invoke("GetCivilian",0.5f);
		#region Ads 
		AdsManager.Instance.hideBanner();
		AdsManager.Instance.hideLargeNativeAd();
		
		#endregion
	}

	void Update () 
	{
		if(Input.GetKeyDown("m"))
			Caution();

		// After LevelComFun sets counterbool, the counter climbs by counterPlus each frame: at 25
		// it reaches 1000 after 40 frames, or 5000 after 200 frames on Level6.
		if (counterbool) {	

			if(!Application.loadedLevelName.Equals("Level6"))
			{
			if(counter<1000)
			{			
			counter += counterPlus;
			textShow.text = counter.ToString ();
				}
			}


		   if(Application.loadedLevelName.Equals("Level6"))
			{
				if(counter<5000)
				{			
				counter += counterPlus;
				textShow.text = counter.ToString ();
				}
			}

		}		
	}
	void LateUpdate()
	{
		// PauseFun ignores the key once the level has failed or completed.
		if (Input.GetKeyDown ("escape")) {

						PauseFun ();
				}
		


		}

	/// <summary>
	/// Time.timeScale goes to 1 first because Invoke delays run on scaled time; at scale 0
	/// levelwait would never fire.
	/// </summary>
	public void restart()
	{
		Time.timeScale = 1;
		if(GameObject.Find("AS_ActionCamera")){
			GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
			GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().TimeSet(1f);			
		}
		sound.PlayOneShot (clickSound);
		Invoke("levelwait",0.3f);
	}


	public void nextbtnclick()
	{
		Loading.SetActive (true); 
		sound.PlayOneShot (clickSound);
		// Loads by build index, so the next level is whatever scene follows this one in the build
		// order.
		Application.LoadLevel(Application.loadedLevel+1);	
	}

	/// <summary>
	/// Same as LevelFailDelayFun but waits 1.5 s instead of 0.1 s; nothing happens while an object
	/// tagged myActionCam exists or Gun.enemyDeathConform is set.
	/// </summary>
	public void LevelFailDelayFuntwo()
	{
		if(GameObject.FindGameObjectWithTag("myActionCam")== null && !Gun.enemyDeathConform)
			{
				Time.timeScale = 1;	
				
				if (!levelCompBool || !pauseBool) {
					// Only the first object found with the Bullet tag is scheduled for destruction
					// a second later.
					if (GameObject.FindGameObjectWithTag ("Bullet")) {
						Destroy (GameObject.FindGameObjectWithTag ("Bullet"), 1f);
	
					}			
			Invoke ("LevelFailfun", 1.5f);
			}
		}
	}
	public void LevelFailDelayFun( )
	{	
		if(GameObject.FindGameObjectWithTag("myActionCam")== null && !Gun.enemyDeathConform)
		{
		Time.timeScale = 1;	
		
		if (!levelCompBool || !pauseBool) {
			if (GameObject.FindGameObjectWithTag ("Bullet")) {
				Destroy (GameObject.FindGameObjectWithTag ("Bullet"), 1f);

			}			
			Invoke ("LevelFailfun", 0.1f);
		}
		}
	}

	/// <summary>
	/// Does nothing once an outcome is reached; setting levelFailBool then makes LevelComDelayFun,
	/// LevelComFun and PauseFun skip their work, so the complete panel cannot follow.
	/// </summary>
	public void LevelFailfun()
	{
		if (!levelFailBool && !levelCompBool) {
		
			// On Level3 a failure also forces the caution alarm.
			if(Application.loadedLevelName.Equals("Level3"))
			{
			Caution();
			}
		
			pausebtn.SetActive(false);
			
			if(aditionalCamera){
			aditionalCamera.SetActive(false);
			}

			if(healthOfPlayer < 2){
			blood.SetActive(true);
			}

			levelFailBool = true;

			sound.PlayOneShot (missionfailsound);
		
			// With touchbody set or the target escaped at the end point the message is target
			// escape, except on Level3 with a dead civilian; otherwise a civilian kill is shown.
			if (checkentlevelfive.touchbody || EndPoint.enemyescape) {
				if(Application.loadedLevelName.Equals("Level3"))
				{
					if(!AttackOnCivilian.instance.deadbool)
					{									
						targetEscape.SetActive (true);
					}
					if(AttackOnCivilian.instance.deadbool)
					{	
								civiliankilled.SetActive(true);
					}				
				}
				else
				targetEscape.SetActive (true);

			} else
				civiliankilled.SetActive (true);
		
				// These checks run after the branch above, so a civilian kill flagged by Hit_Head
				// or Hit_Body shows civiliankilled even beside targetEscape; each flag is cleared
				// once used.
				if(Hit_Head.civiliankillsound)
				{
					Hit_Head.civiliankillsound = false;
					civiliankilled.SetActive(true);
				}
		
				if(Hit_Body.civiliankillsound)
				{
					Hit_Body.civiliankillsound = false;
					civiliankilled.SetActive(true);
				}
		

				// healthEmpty shows for a drone-bullet death unless a car attack is also flagged.
				if(!Hit_Normal.attackoncar && dronebulletmanage.dronebulletkilled)
				{
					healthEmpty.SetActive(true);
				}
		
				// A car attack adds its own panel and plays the fail clip a second time.
				if(Hit_Normal.attackoncar)
				{		
					Hit_Normal.attackoncar = false;
					attackoncarGO.SetActive(true);		
					sound.PlayOneShot (missionfailsound);
					
				}
		
				// Start does not reset enemyescape, so clearing it here keeps it from carrying
				// into the next load; the escape clip plays over the fail clip.
				if(EndPoint.enemyescape)
				{		
					EndPoint.enemyescape = false;
					sound.PlayOneShot (enemyescapesound);					
				}
		
		if(GameObject.Find("AS_ActionCamera"))
		{
			GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().ClearTarget();
		}
		
		LevelFailGM.SetActive (true);
		print ("Off Camera Gere ");
		// Only the first object tagged gun is hidden.
		if (GameObject.FindWithTag ("gun")) {
			GameObject.FindWithTag ("gun").SetActive (false);
		}

		if (tips == 1) {
			tip1.SetActive (true);
				}
		if (tips == 2) {
			tip2.SetActive (true);
				}


			#region Ads
			
			AdsManager.Instance.showHeyzapUnityApplovin();
			AdsManager.Instance.showBanner();
			AdsManager.Instance.showNativeAds("large"); 
			#endregion
		
		}

	}

	/// <summary>
	/// levelCompBool is set before the check, so pending fail calls are blocked even when the
	/// complete panel is not scheduled because the level failed or is paused. Level4 waits 2 s,
	/// other levels 1 s.
	/// </summary>
	public void LevelComDelayFun( )
	{
		levelCompBool = true;
		if (!levelFailBool && !pauseBool) {
				pausebtn.SetActive(false);
				sound.PlayOneShot (missioncompsound);
		
		if(!Application.loadedLevelName.Equals("Level4")){
		Invoke ("LevelComFun", 1);
						}

		if(Application.loadedLevelName.Equals("Level4")){
				Invoke ("LevelComFun", 2);
						}


			}
		}

	public void LevelComFun()
	{
		if (!levelFailBool) {
			counterbool = true;
			// Example: with 3000 saved and score 1000, totalcash becomes 4000.
			totalscore = PlayerPrefs.GetInt ("totalcash") + score;
			PlayerPrefs.SetInt ("totalcash", totalscore);
			LevelCompleteGM.SetActive (true);
		
			if (GameObject.Find ("AS_ActionCamera")) {
				GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera> ().ClearTarget ();
			}
			if (GameObject.FindWithTag ("gun")) {
				GameObject.FindWithTag ("gun").SetActive (false);
			}

		#region Ads
		
			AdsManager.Instance.showBanner();
			AdsManager.Instance.showUnityApplovinAdmob();
			AdsManager.Instance.showNativeAds("large");
		
		#endregion
		
		}
	}

	/// <summary>
	/// Every call adds 1000 and raises the caution alarm. Completion fires only when score equals
	/// the level's target exactly (1000, or 5000 on Level6), then unlocks the next level in
	/// PlayerPrefs, resets the counter and sets the step Update will use.
	/// </summary>
	public void scorefun()
	{
		score = score + 1000;

		Caution();

		print ("score COde will be Optimize" + score);
	
		if(Application.loadedLevelName.Equals("Level1") && score == 1000)
		{
			// Level1 waits 3 s before LevelComDelayFun; the other levels call it at once.
			Invoke("LevelComDelayFun",3);
				PlayerPrefs.SetInt("Level2Lock",1);		
				level1complete = true;
				Menu_Manager.missionSelectionBool = false;
			counter = 0;
			counterPlus = 25;
		}

		if(Application.loadedLevelName.Equals("Level2") && score == 1000)
		{
			LevelComDelayFun();

			PlayerPrefs.SetInt("Level3Lock",1);					
			level2complete = true;
			counter = 0;
			counterPlus = 25;
			Menu_Manager.missionSelectionBool = false;
		}

		if(Application.loadedLevelName.Equals("Level3") && score == 1000)
		{
			// On Level3 a dead civilian turns reaching the target into a failure.
			if(!AttackOnCivilian.instance.deadbool)
			{	
				print("HEre 1 1 ");
				LevelComDelayFun();

				PlayerPrefs.SetInt("Level4Lock",1);
				level3complete = true;
				counter = 0;
				counterPlus = 25;
				Menu_Manager.missionSelectionBool = false;
			}
			else
			{	
				print("HEre 2 2 ");

				LevelFailfun();
			}
		}

		if(Application.loadedLevelName.Equals("Level4") && score == 1000)
		{
			LevelComDelayFun();

			PlayerPrefs.SetInt("Level5Lock",1);
			level4complete = true;
			counter = 0;
			counterPlus = 50;
			Menu_Manager.missionSelectionBool = false;
		}

		if(Application.loadedLevelName.Equals("Level5") && score == 1000){
			
			PlayerPrefs.SetInt("Level6Lock",1);
			LevelComDelayFun();
			counter = 0;
			counterPlus = 25;
			Menu_Manager.missionSelectionBool = false;
			level5complete = true;
		}

		// Level6 needs five scores, and no levelNcomplete flag is set for it.
		if(Application.loadedLevelName.Equals("Level6")  && score == 5000)
		{
			LevelComDelayFun();
			
			PlayerPrefs.SetInt("Level7Lock",1);
			counter = 0;
			counterPlus = 100;
			Menu_Manager.missionSelectionBool = false;
		}	
	}

	/// <summary>
	/// Hides every result panel and destroys the Environment object before loading Menu by name.
	/// </summary>
	public void menubtnclick()
	{
		Time.timeScale = 1;
		Loading.SetActive (true); 
		pauseGM.SetActive (false);
		LevelFailGM.SetActive (false);
		LevelCompleteGM.SetActive (false);
		sound.PlayOneShot (clickSound);
		if(GameObject.Find("Environment"))
		{
			Destroy(GameObject.Find("Environment"),0);
		}
		Application.LoadLevel ("Menu");
		#region Ads
		
		AdsManager.Instance.hideLargeNativeAd();
		
		#endregion
	}

	/// <summary>
	/// Toggles pause only while no outcome is reached. Pausing stops music, hides the gun and extra
	/// cameras, deactivates the heli sound object and freezes time; resuming reverses each step.
	/// </summary>
	public void PauseFun()
	{
		if (!levelFailBool && !levelCompBool) {
			pauseBool = !pauseBool;
			
			sound.PlayOneShot (clickSound);
			
			if (pauseBool) {
				
				if(bgmusic){
				bgmusic.Pause ();
				}
				
				// bgmusicCity is paused or resumed only when an object named BG3 exists in the
				// scene.
				if(GameObject.Find("BG3") != null)
				if(bgmusicCity){
				bgmusicCity.Pause ();
				}
				
				GunViewCamera.SetActive(false);
				// Scale 0 also halts Invoke timers and WaitForSeconds, so pending fail or complete
				// calls wait until resume.
				Time.timeScale = 0;
				pauseGM.SetActive (true);
	
				if(helisoundGO){
				helisoundGO.SetActive(false);
				}

				pausebtn.SetActive(false);
				
				if(aditionalCamera){
				aditionalCamera.SetActive(false);
				}

				#region Ads
				
				AdsManager.Instance.showUnityHeyzapApplovin();
				AdsManager.Instance.showBanner();
				AdsManager.Instance.showNativeAds("large");
				#endregion
			} 

			else if (!pauseBool) 
			{
				if(bgmusic){
				bgmusic.Play ();
				}
				
				if(GameObject.Find("BG3") != null)
				if(bgmusicCity){
				bgmusicCity.Play ();
				}
				
				Time.timeScale = 1;
				GunViewCamera.SetActive(true);
				
				if(helisoundGO){
				helisoundGO.SetActive(true);
				}

				pauseGM.SetActive (false);
				pausebtn.SetActive (true);
				
				if(aditionalCamera){
				aditionalCamera.SetActive(true);
				}

				#region Ads
				AdsManager.Instance.hideBanner ();
				AdsManager.Instance.hideLargeNativeAd ();
				
				#endregion				
				
			}
		}
	}

	public void levelwait()
	{
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		
	}



	/// <summary>
	/// Called 1 s after Start, by which time sound is the User Interface AudioSource.
	/// </summary>
	public void SoundVolume()

	{

		sound.volume = PlayerPrefs.GetFloat ("sound");

	}

	public void errorbtnclick()
	{
		sound.PlayOneShot (errorsound);
	}

	/// <summary>
	/// Collects the active Civilian-tagged objects and caches each one's splineMove, Animator and
	/// Hit_Body at the same index; a missing component leaves a null entry. Each found Hit_Body is
	/// marked alive.
	/// </summary>
	public void GetCivilian()
	{	
		CivilianGO = GameObject.FindGameObjectsWithTag ("Civilian");
		bossSpline = boosGO.GetComponent<SWS.splineMove> ();
		bossAnimGO = boosGO.GetComponent<Animator>();
		CivilianSplineGo = new SWS.splineMove[CivilianGO.Length];
		civilianHitBodyGo = new Hit_Body[CivilianGO.Length];
		CivilianAnimatorGo = new Animator[CivilianGO.Length];
		for (int i = 0; i < CivilianGO.Length; i++) {
						
						if (CivilianGO [i].GetComponent<SWS.splineMove> ()) {
								CivilianSplineGo [i] = CivilianGO [i].GetComponent<SWS.splineMove> ();
						}						
						
						CivilianAnimatorGo[i] = CivilianGO[i].GetComponent<Animator>();
						
						if (CivilianGO [i].GetComponent<Hit_Body> ()) {
								civilianHitBodyGo [i] = CivilianGO [i].GetComponent<Hit_Body> ();
								civilianHitBodyGo [i].isEnemyDead = false; 
				}
		}

		}

	public void delayCaution(){
		// Invoke runs on scaled time, so this waits one second of game time.
		Invoke ("Caution", 1f);
	}
	/// <summary>
	/// The first call sets CautionBool; the living boss and civilians then move along their splines
	/// at speed 2.5, with the Animator Speed set to match.
	/// </summary>
	public void Caution(){	
		if(CautionBool){
			return;
		}

		print ("Caution: "+CautionBool);
		CautionBool = true;
		if(!boosGO.GetComponent<Hit_Body>().isEnemyDead)
		{
			if(!bossSpline.enabled)
			{				
				bossSpline.enabled  = true;
			}
				
			bossSpline.ChangeSpeed(2.5f);
			bossAnimGO.SetFloat("Speed",2.5f);
			print ("Boss Caution");
		}

		for (int i = 0; i < CivilianGO.Length; i++) {
			
			if(CivilianGO[i].GetComponent<SWS.splineMove>())
			{				
				if(!CivilianSplineGo[i].enabled){					
					CivilianSplineGo[i].enabled  = true;
						}

				// A civilian without Hit_Body has a null entry here, which passes the test, so it
				// speeds up as well.
				if(!civilianHitBodyGo[i] || !civilianHitBodyGo[i].isEnemyDead)
				{
					print ("Civilain Caution");
				CivilianSplineGo[i].ChangeSpeed(2.5f);
				CivilianAnimatorGo[i].SetFloat("Speed",2.5f);
				}


			}
		
		}
	}
		

	}
