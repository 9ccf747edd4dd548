/*
 * Runs the main menu scene. It restores music and sound volumes from PlayerPrefs, switches between
 * the home, store and mission-selection panels, sells guns for stored cash, and loads level scenes
 * after a delay. Static flags such as home_ScreenBool, missionSelectionBool, gun_SelectionBool and
 * mission_After keep their values across scene loads, so Start reads them to decide which panel to
 * rebuild when the menu loads again. Button handlers set those flags, and LateUpdate watches them
 * each frame: it grows bG_Image's fill and, once the fill is full, opens the store or the mission
 * list. During mission selection LateUpdate also reads mouse swipes and calls OnSwipeLeft or
 * OnSwipeRight, which step level_Index and toggle the per-level panels, locks and arrows.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu_Manager : MonoBehaviour
{
	/// <summary>
	/// Audio source found on the object named BG; its volume always mirrors the stored 'music'
	/// preference after Awake or musicbtnclick.
	/// </summary>
	AudioSource camMusicAudio;
	/// <summary>
	/// Audio source found on the object named BG_Sound; handlers use its position for click clips,
	/// and Awake sets its volume from 'sound'.
	/// </summary>
	AudioSource camSoundAudio;
	/// <summary>
	/// Sound toggle icon; its sprite switches between soundOnSprite and soundOFfSprite according to
	/// whether the stored sound volume is 0.
	/// </summary>
	[HideInInspector]
	public Image soundImage;
	[HideInInspector]
	public Image musicImage;
	[HideInInspector]
	public GameObject cash;
	[HideInInspector]
	public GameObject backBtnClick;
	[HideInInspector]
	public GameObject MenuGO;
	[HideInInspector]
	public GameObject menu_background,playBtn,palyBtnStore;
	[HideInInspector]
	public GameObject quit_GO;
	[HideInInspector]
	public GameObject guns_Btn,panel_Go,gun_Status_Buy,gun_Status_Select,lvls_Detail,lvl_1_Detail,lvl_2_Detail,lvl_3_Detail,lvl_4_Detail,lvl_5_Detail,lvl_6_Detail,guns_Model_All;
	[HideInInspector]
	public GameObject gun1_Img_GO,gun2_Img_GO,gun3_Img_GO,gun4_Img_GO,gun5_Img_GO,gun6_Img_GO;
	[HideInInspector]
	public Image bG_Image;
	/// <summary>
	/// Price tags for the five buyable guns; each is hidden once its unlockgun key is 1, both after
	/// a purchase and when the store opens.
	/// </summary>
	[HideInInspector]
	public Image cash2,cash5,cash7,cash10,cash20;

	/// <summary>
	/// These flags are static, so they survive Application.LoadLevel and tell Start which screen to
	/// rebuild when the menu scene reloads; home_ScreenBool starts true, so a fresh launch shows
	/// the home screen.
	/// </summary>
	[HideInInspector]
	public static bool  quit_Bool,home_ScreenBool=true,mission_After,missionSelectionBool,gun_SelectionBool,gun_bool_Msn,mission_bool_Msn;
	/// <summary>
	/// Index of the mission shown in selection. The swipe handlers keep it between 1 and 5, and 0
	/// means none is shown yet, so the first OnSwipeLeft moves it to 1.
	/// </summary>
	public static int level_Index;
	[HideInInspector]
	public Text totalCAsh,unLockMsg;
	public AudioClip swipeSound,buysuccessful,erroesound,clickSound;
	[HideInInspector] private Image level_1_Image,level_2_Image,level_3_Image,level_4_Image,level_5_Image,level_6_Image;
	/// <summary>
	/// Stat bars for the shown gun; each gun detail handler writes a fixed fillAmount between 0 and
	/// 1 to every bar.
	/// </summary>
	public Image  damage_Img,fire_Rate_Image,Accuracy_Image;
	/// <summary>
	/// Unit axes compared with the normalized swipe through a dot product to get its angle.
	/// </summary>
	private readonly Vector2 mXAxis	= new Vector2(1, 0);
	private readonly Vector2 mYAxis	= new Vector2(0, 1);
	private Vector2 mStartPosition;
	private float mSwipeStartTime;
	/// <summary>
	/// Largest angle, in degrees, between a swipe and the horizontal axis for the swipe to count as
	/// left or right.
	/// </summary>
	const float mAngleRange	= 30;
	/// <summary>
	/// Minimum drag length in screen pixels, since Input.mousePosition is measured in pixels.
	/// </summary>
	const float mMinSwipeDist = 50.0f;
	/// <summary>
	/// Minimum speed in pixels per second. Example: 200 pixels in 0.1 s is 2000 and passes; the
	/// same drag over 0.2 s is 1000 and is ignored.
	/// </summary>
	const float mMinVelocity = 1600;
	/// <summary>
	/// Static scratch color used to raise a level image's alpha in LateUpdate.
	/// </summary>
	[HideInInspector]public static Color col;
	/// <summary>
	/// Scratch color used by the swipe handlers to set a level image's alpha to 0.35.
	/// </summary>
	[HideInInspector]
	public Color zer_col ;
	[HideInInspector]
	private int purchase;
	[HideInInspector]
	public static bool stopit;
	public Sprite soundOnSprite;
	public Sprite soundOFfSprite;
	public Sprite musicOnSprite;
	public Sprite musicOffSprite;
	/// <summary>
	/// True when the stored sound volume is 0. sound_on_btn_click flips it, and sounddel applies it
	/// later.
	/// </summary>
	bool soundMuted;
	bool musicMuted;
	public GameObject startM2,startM3,startM4,startM5,startM6;
	public GameObject lockM2,lockM3,lockM4,lockM5,lockM6;
	/// <summary>
	/// Navigation arrows: only right at the first mission, both in between, only left at the fifth.
	/// </summary>
	public GameObject leftArrow,rightArrow;
	/// <summary>
	/// Overlay shown while level loads and the delayed mission entry are pending.
	/// </summary>
	public GameObject loadingScreen;

	/// <summary>
	/// Level key saved by load_Level so delaylevelLoad, which Invoke calls with no arguments, can
	/// still read it.
	/// </summary>
	public string qwe = string.Empty;

	/// <summary>
	/// Runs before Start, so volumes and icons are in place before any panel logic. GameObject.Find
	/// must locate objects named BG and BG_Sound, or the chained GetComponent call throws.
	/// </summary>
	void Awake ()
	{
		//setting the music values
		camMusicAudio = GameObject.Find ("BG").GetComponent<AudioSource> ();
		camSoundAudio = GameObject.Find ("BG_Sound").GetComponent<AudioSource> ();

		soundImage = soundImage.GetComponent<Image> ();
		musicImage = musicImage.GetComponent<Image> ();
		// 'once' works as a first-run marker. GetFloat returns 0 for a missing key, so on the
		// first launch music defaults to 0.3, and the marker becomes non-zero so later runs keep
		// the player's choice.
		if (PlayerPrefs.GetFloat ("once") == 0) {
			PlayerPrefs.SetFloat ("music", 0.3f);
			PlayerPrefs.SetFloat ("once", 0.5f);
		}
		// Same first-run pattern for sound, with a default volume of 0.8 and its own 'oncesound'
		// marker.
		if (PlayerPrefs.GetFloat ("oncesound") == 0) {
			PlayerPrefs.SetFloat ("sound", 0.8f);
			PlayerPrefs.SetFloat ("oncesound", 0.8f);
		}
		//assingin sound values to audio source
		camMusicAudio.volume = PlayerPrefs.GetFloat ("music");
		camSoundAudio.volume = PlayerPrefs.GetFloat ("sound");
		// musicMuted and soundMuted are true when the stored volume is exactly 0.
		// The toggle handlers flip them before applying them.
		if (PlayerPrefs.GetFloat ("music") == 0) {
			musicMuted = true;
		} else {
			musicMuted = false;
		}
		if (PlayerPrefs.GetFloat ("sound") == 0) {
			soundMuted = true;
		} else {
			soundMuted = false;
		}
		// Icons follow the applied volumes: any non-zero value, such as the default 0.3, shows the
		// on sprite, and only exactly 0 shows the off sprite.
		if (camSoundAudio.volume == 0) {
			soundImage.sprite = soundOFfSprite;
		} else {
			soundImage.sprite = soundOnSprite;
		}

		if (camMusicAudio.volume == 0) {
			musicImage.sprite = musicOffSprite;
		} else {
			musicImage.sprite = musicOnSprite;
		}
	}

	/// <summary>
	/// Resets Time.timeScale to 1, so Time.time, which the swipe speed test uses, advances normally
	/// in the menu even if the previous scene paused time.
	/// </summary>
	void Start ()
	{
		Time.timeScale = 1;
		// Shows the stored cash; GetInt returns 0 when 'totalcash' was never saved.
		totalCAsh.text = PlayerPrefs.GetInt ("totalcash").ToString ();
		// Falls back to finding the three stat bars by object name when they were not assigned in
		// the Inspector.
		if (damage_Img == null) {
			damage_Img = GameObject.Find ("Dmg_BG").GetComponent<Image> ();
		}
		if (fire_Rate_Image == null) {
			fire_Rate_Image = GameObject.Find ("Fire_BG").GetComponent<Image> ();
		}
		if (Accuracy_Image == null) {
			Accuracy_Image = GameObject.Find ("Acurcy_BG").GetComponent<Image> ();
		}
		// Home screen case, which covers a fresh launch and a return with no mission flags set: it
		// shows the menu and hides the store.
		if (home_ScreenBool == true && mission_After == false && missionSelectionBool == false) {
			MenuGO.SetActive (true);
			unLockMsg.gameObject.SetActive (false);
			gun_bool_Msn = false;
			mission_bool_Msn = false;
			menu_background.SetActive (true);
			playBtn.SetActive (true);
			palyBtnStore.SetActive (false);
			bG_Image.gameObject.SetActive (false);
			// The fill resets to 0 so LateUpdate's fill animation starts from empty on the next
			// store or mission entry.
			bG_Image.gameObject.GetComponent<Image> ().fillAmount = 0;
			guns_Model_All.SetActive (false);
			panel_Go.SetActive (false);
			guns_Btn.SetActive (false);
			panel_Go.SetActive (false);
		}
		if (missionSelectionBool == false && mission_After == false && home_ScreenBool == false) {
			lvl_1_Detail.SetActive (false);
		}

		// Caches the level images that LateUpdate fades and the swipe handlers dim. Start runs
		// before the first LateUpdate, so the images exist before any use.
		level_1_Image = lvl_1_Detail.GetComponent<Image> ();
		level_2_Image = lvl_2_Detail.GetComponent<Image> ();
		level_3_Image = lvl_3_Detail.GetComponent<Image> ();
		level_4_Image = lvl_4_Detail.GetComponent<Image> ();
		level_5_Image = lvl_5_Detail.GetComponent<Image> ();
		level_6_Image = lvl_6_Detail.GetComponent<Image> ();

		// A return with mission_After set goes straight into mission selection through the same
		// delayed path as the mission button, with the store widgets hidden.
		if (missionSelectionBool == false && mission_After == true && home_ScreenBool == false) {
			missionBtnClick ();
			home_ScreenBool = false;
			gun_SelectionBool = false;
			guns_Model_All.SetActive (false);
			guns_Btn.SetActive (false);
			gun_Status_Buy.SetActive (false);
			gun_Status_Select.SetActive (false);
			panel_Go.SetActive (false);
			unLockMsg.gameObject.SetActive (false);
		}
			

		// Every time the menu starts, a banner is shown and any large native ad is hidden.
		AdsManager.Instance.showBanner ();
		AdsManager.Instance.hideLargeNativeAd ();
	
	}




	/// <summary>
	/// Removes the listeners added from code to the Buy button, so each gun detail handler can
	/// attach a single buyBTnclick call for its own gun. Listeners set in the Inspector are not
	/// affected by RemoveAllListeners.
	/// </summary>
	public void DestroyMe(){
		gun_Status_Buy.GetComponent<Button> ().onClick.RemoveAllListeners ();
	}



	//GUNS buy buttons
	public void buyBTnclick(string a){
		// The key a picks the gun: b, c, d, e and f map to unlockgun1 to 5 at prices 2000, 5000,
		// 7000, 10000 and 20000. Example: with 6000 cash and a = "c", 6000 >= 5000, so cash
		// becomes 1000, unlockgun2 becomes 1, Select replaces Buy, gunnumber becomes 2 and the
		// cash5 tag hides. With 4000 cash the error clip plays and Buy stays.
		purchase = PlayerPrefs.GetInt ("totalcash");
		// Each block tests a different letter, so at most one runs. The unlock check turns a
		// repeat purchase of an owned gun into a no-op.
		if (a == "b" && PlayerPrefs.GetInt ("unlockgun1")==0) {
			if (purchase >= 2000) {
				purchase -= 2000;
				// Cash and the unlock flag are saved before the UI is updated, so the purchase
				// persists even if a later UI call fails.
				PlayerPrefs.SetInt ("totalcash", purchase);
				PlayerPrefs.SetInt ("unlockgun1", 1);
				totalCAsh.text = purchase.ToString ();
				gun_Status_Buy.SetActive (false);
				gun_Status_Select.SetActive (true);
				GunHanddle.gunnumber = 1;
				cash2.gameObject.SetActive (false);
				AudioSource.PlayClipAtPoint (buysuccessful, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
			} else {
				errorbtnclick ();
				gun_Status_Buy.SetActive (true);
				gun_Status_Select.SetActive (false);
			}
		}
		if (a == "c" && PlayerPrefs.GetInt ("unlockgun2")==0) {
			if (purchase >= 5000) {
				purchase -= 5000;
				PlayerPrefs.SetInt ("totalcash", purchase);
				PlayerPrefs.SetInt ("unlockgun2", 1);
				totalCAsh.text = purchase.ToString ();
				gun_Status_Buy.SetActive (false);
				gun_Status_Select.SetActive (true);
				GunHanddle.gunnumber = 2;
				cash5.gameObject.SetActive (false);
				AudioSource.PlayClipAtPoint (buysuccessful, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
			} else {
				errorbtnclick ();
				gun_Status_Buy.SetActive (true);
				gun_Status_Select.SetActive (false);
			}
		}
		if (a == "d" && PlayerPrefs.GetInt ("unlockgun3")==0) {
			if (purchase >= 7000) {
				purchase -= 7000;
				PlayerPrefs.SetInt ("totalcash", purchase);
				PlayerPrefs.SetInt ("unlockgun3", 1);
				totalCAsh.text = purchase.ToString ();
				gun_Status_Buy.SetActive (false);
				gun_Status_Select.SetActive (true);
				GunHanddle.gunnumber = 3;
				cash7.gameObject.SetActive (false);
				AudioSource.PlayClipAtPoint (buysuccessful, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
			} else {
				errorbtnclick ();
				gun_Status_Buy.SetActive (true);
				gun_Status_Select.SetActive (false);
			}
		}
		if (a == "e" && PlayerPrefs.GetInt ("unlockgun4")==0) {
			if (purchase >= 10000) {
				purchase -= 10000;
				PlayerPrefs.SetInt ("totalcash", purchase);
				PlayerPrefs.SetInt ("unlockgun4", 1);
				totalCAsh.text = purchase.ToString ();
				gun_Status_Buy.SetActive (false);
				gun_Status_Select.SetActive (true);
				GunHanddle.gunnumber = 4;
				cash10.gameObject.SetActive (false);
				AudioSource.PlayClipAtPoint (buysuccessful, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
			} else {
				errorbtnclick ();
				gun_Status_Buy.SetActive (true);
				gun_Status_Select.SetActive (false);
			}
		}
		if (a == "f" && PlayerPrefs.GetInt ("unlockgun5")==0) {
			if (purchase >= 20000) {
				purchase -= 20000;
				PlayerPrefs.SetInt ("totalcash", purchase);
				PlayerPrefs.SetInt ("unlockgun5", 1);
				totalCAsh.text = purchase.ToString ();
				gun_Status_Buy.SetActive (false);
				gun_Status_Select.SetActive (true);
				GunHanddle.gunnumber = 5;
				cash20.gameObject.SetActive (false);
			} else {
				errorbtnclick ();
				gun_Status_Buy.SetActive (true);
				gun_Status_Select.SetActive (false);
			}
		}
	}
	/// <summary>
	/// Plays the error clip at the main camera using the stored sound volume; Camera.main must
	/// exist.
	/// </summary>
	public void errorbtnclick(){
		AudioSource.PlayClipAtPoint (erroesound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
	}

	// settings buttons
	public void musicbtnclick(){
		// Flips musicMuted first, then stores 0 or 1 as the 'music' volume, so unmuting restores
		// full volume 1 rather than the first-run default of 0.3.
		musicMuted = !musicMuted;
		AudioSource.PlayClipAtPoint (clickSound, camSoundAudio.transform.position, PlayerPrefs.GetFloat ("sound"));
			if (musicMuted==true) {
			PlayerPrefs.SetFloat ("music", 0);

			if (PlayerPrefs.GetFloat ("music") == 0) {
				musicImage.sprite = musicOffSprite;
			}
		} 
		else if(musicMuted==false){
			PlayerPrefs.SetFloat ("music", 1);

			if (PlayerPrefs.GetFloat ("music") == 1) {
				musicImage.sprite = musicOnSprite;
			}
			AudioSource.PlayClipAtPoint (clickSound, camSoundAudio.transform.position, PlayerPrefs.GetFloat ("sound"));
		}
		// The stored value is pushed to the music source last, so the preference and the playing
		// volume always end up equal.
		camMusicAudio.volume = PlayerPrefs.GetFloat ("music");

		}

	/// <summary>
	/// Applies soundMuted to the 'sound' preference and the icon. It is reached through Invoke 0.1
	/// s after sound_on_btn_click flips the flag, and it plays the click only when unmuting, at the
	/// new volume 1.
	/// </summary>
	public void sounddel(){

			if (soundMuted == true) {
				// Other handlers read 'sound' from PlayerPrefs on every PlayClipAtPoint call, so
				// this stored value alone decides how loud later clips are.
				PlayerPrefs.SetFloat ("sound", 0);

				if (PlayerPrefs.GetFloat ("sound") == 0) {
					soundImage.sprite = soundOFfSprite;

				}
			} else if (soundMuted == false) {
				PlayerPrefs.SetFloat ("sound", 1);

				if (PlayerPrefs.GetFloat ("sound") == 1) {
					soundImage.sprite = soundOnSprite;
					
				}
				AudioSource.PlayClipAtPoint (clickSound, camSoundAudio.transform.position, PlayerPrefs.GetFloat ("sound"));
			}
	
	}
	/// <summary>
	/// Flips the flag now and defers the stored change by 0.1 s. Invoke looks the method up by
	/// name, so renaming sounddel breaks this without any compile error.
	/// </summary>
	public void sound_on_btn_click(){
		soundMuted = !soundMuted;
		Invoke ("sounddel",0.1f);

	}

	/// <summary>
	/// Plays the click, keeps a in qwe, shows the loading screen, then schedules adssshow at 2 s
	/// and delaylevelLoad at 4 s. Keys "1" to "6" map to scenes Level1 to Level6, and any other key
	/// loads nothing.
	/// </summary>
	public void load_Level(string a){
		AudioSource.PlayClipAtPoint (clickSound, camSoundAudio.transform.position, PlayerPrefs.GetFloat ("sound"));
		qwe = a;
		loadingScreen.SetActive (true);
		Invoke ("adssshow",2);
		Invoke ("delaylevelLoad",4);
		if(a == "1"){
			Application.LoadLevel ("Level1");

		}
		if(a == "2"){
			Application.LoadLevel ("Level2");
		}
		if(a == "3"){
			Application.LoadLevel ("Level3");
		}
		if(a == "4"){
			Application.LoadLevel ("Level4");
		}
		if(a == "5"){
			Application.LoadLevel ("Level5");
		}
		if(a == "6"){
			Application.LoadLevel ("Level6");
		}
	}

	/// <summary>
	/// Called by Invoke, which passes no arguments, so it reads the key load_Level stored in qwe;
	/// it uses the same key-to-scene mapping as load_Level.
	/// </summary>
	public void delaylevelLoad(){
		if(qwe == "1"){
			Application.LoadLevel ("Level1");
			
		}
		if(qwe == "2"){
			Application.LoadLevel ("Level2");
		}
		if(qwe == "3"){
			Application.LoadLevel ("Level3");
		}
		if(qwe == "4"){
			Application.LoadLevel ("Level4");
		}
		if(qwe == "5"){
			Application.LoadLevel ("Level5");
		}
		if(qwe == "6"){
			Application.LoadLevel ("Level6");
		}

	}
	// Quitting Function
	public void quitFunction(){
		// Toggles quit_Bool. When true, it hides the menu, play button and audio icons, shows the
		// quit panel and requests ads from AdsManager. When false, it restores those widgets and
		// hides the large native ad.
		quit_Bool = !quit_Bool;
		// The mission arrows are hidden in both states.
		rightArrow.SetActive (false);
		leftArrow.SetActive (false);
		if (quit_Bool) {
			MenuGO.SetActive (false);
			menu_background.SetActive (false);
			playBtn.SetActive (false);
			palyBtnStore.SetActive (false);

			soundImage.gameObject.SetActive (false);
			musicImage.gameObject.SetActive (false);

			quit_GO.SetActive (true);
			AdsManager.Instance.showUnityHeyzapApplovin();
			AdsManager.Instance.showNativeAds("large");

		} else {
			MenuGO.SetActive (true);
			menu_background.SetActive (true);
			playBtn.SetActive (true);
			palyBtnStore.SetActive (false);

			soundImage.gameObject.SetActive (true);
			musicImage.gameObject.SetActive (true);

			quit_GO.SetActive (false);
			AdsManager.Instance.hideLargeNativeAd ();
		}
		AudioSource.PlayClipAtPoint (clickSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
	}

	public void shareBtnClick(){
		AudioSource.PlayClipAtPoint (clickSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));

	}
	/// <summary>
	/// Plays the click, then opens a store page outside the app through Application.OpenURL.
	/// </summary>
	public void more_BtnClick(){
		AudioSource.PlayClipAtPoint (clickSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	//GUNS DETAIL BTNS
	public  void gun1detailbtnclick(){
		// Shows the first gun, which needs no unlock: Select shows, gunnumber becomes 0 and the
		// bars are set to 0.4, 0.52 and 0.4. DestroyMe clears Buy and no listener is added back,
		// so Buy has no purchase for this gun.
		AudioSource.PlayClipAtPoint (swipeSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		gun_Status_Buy.SetActive (false);
		gun_Status_Select.SetActive (true);
		gun1_Img_GO.SetActive (true);
		gun2_Img_GO.SetActive (false);
		gun3_Img_GO.SetActive (false);
		gun4_Img_GO.SetActive (false);
		gun5_Img_GO.SetActive (false);
		gun6_Img_GO.SetActive (false);
		GunHanddle.gunnumber = 0;
		damage_Img.fillAmount = 0.4f;
		fire_Rate_Image.fillAmount = 0.52f;
		Accuracy_Image.fillAmount = 0.4f;
		DestroyMe ();
	}
	/// <summary>
	/// Handlers for guns 2 to 6 share one pattern: show only this image, set its bars, choose Buy
	/// or Select from its unlock key, then replace the Buy listener. Here the second image maps to
	/// unlockgun1, gunnumber 1 and letter b, one below the image number.
	/// </summary>
	public   void gun2detailbtnclick(){
		AudioSource.PlayClipAtPoint (swipeSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		gun1_Img_GO.SetActive (false);
		gun2_Img_GO.SetActive (true);
		gun3_Img_GO.SetActive (false);
		gun4_Img_GO.SetActive (false);
		gun5_Img_GO.SetActive (false);
		gun6_Img_GO.SetActive (false);
		// gunnumber is set only when the gun is owned, so viewing a locked gun keeps the previous
		// selection in GunHanddle.
		if (PlayerPrefs.GetInt ("unlockgun1") == 1) {
			GunHanddle.gunnumber = 1;
			gun_Status_Buy.SetActive (false);
			gun_Status_Select.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("unlockgun1") == 0) {
			gun_Status_Buy.SetActive (true);
			gun_Status_Select.SetActive (false);
		}
		damage_Img.fillAmount = 0.6f;
		fire_Rate_Image.fillAmount = 0.62f;
		Accuracy_Image.fillAmount = 0.58f;
		// Clearing before adding leaves one code-added listener. A lambda is used because onClick
		// listeners take no arguments.
		DestroyMe ();
		gun_Status_Buy.GetComponent<Button> ().onClick.AddListener (() => {
			buyBTnclick ("b");
		});
	}
	/// <summary>
	/// Third image: it maps to unlockgun2, gunnumber 2 and letter c, the 5000 price in buyBTnclick.
	/// </summary>
	public 	void gun3detailbtnclick(){
		AudioSource.PlayClipAtPoint (swipeSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		gun1_Img_GO.SetActive (false);
		gun2_Img_GO.SetActive (false);
		gun3_Img_GO.SetActive (true);
		gun4_Img_GO.SetActive (false);
		gun5_Img_GO.SetActive (false);
		gun6_Img_GO.SetActive (false);
		damage_Img.fillAmount = 0.7f;
		fire_Rate_Image.fillAmount = 0.72f;
		Accuracy_Image.fillAmount = 0.65f;
		if (PlayerPrefs.GetInt ("unlockgun2") == 1) {
			GunHanddle.gunnumber = 2;
			gun_Status_Buy.SetActive (false);
			gun_Status_Select.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("unlockgun2") == 0) {
			gun_Status_Buy.SetActive (true);
			gun_Status_Select.SetActive (false);
		}
		DestroyMe ();
		gun_Status_Buy.GetComponent<Button> ().onClick.AddListener (() => {
			buyBTnclick ("c");
		});
	}
	/// <summary>
	/// Fourth image: it maps to unlockgun3, gunnumber 3 and letter d, the 7000 price.
	/// </summary>
	public void gun4detailbtnclick(){
		AudioSource.PlayClipAtPoint (swipeSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		gun1_Img_GO.SetActive (false);
		gun2_Img_GO.SetActive (false);
		gun3_Img_GO.SetActive (false);
		gun4_Img_GO.SetActive (true);
		gun5_Img_GO.SetActive (false);
		gun6_Img_GO.SetActive (false);
		damage_Img.fillAmount = 0.8f;
		fire_Rate_Image.fillAmount = 0.82f;
		Accuracy_Image.fillAmount = 0.7f;
		if (PlayerPrefs.GetInt ("unlockgun3") == 1) {
			GunHanddle.gunnumber = 3;
			gun_Status_Buy.SetActive (false);
			gun_Status_Select.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("unlockgun3") == 0) {
			gun_Status_Buy.SetActive (true);
			gun_Status_Select.SetActive (false);
		}
		DestroyMe ();
		gun_Status_Buy.GetComponent<Button> ().onClick.AddListener (() => {
			buyBTnclick ("d");
		});
	}
	/// <summary>
	/// Fifth image: it maps to unlockgun4, gunnumber 4 and letter e, the 10000 price.
	/// </summary>
	public  void gun5detailbtnclick(){
		AudioSource.PlayClipAtPoint (swipeSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		gun1_Img_GO.SetActive (false);
		gun2_Img_GO.SetActive (false);
		gun3_Img_GO.SetActive (false);
		gun4_Img_GO.SetActive (false);
		gun5_Img_GO.SetActive (true);
		gun6_Img_GO.SetActive (false);
		damage_Img.fillAmount = 0.9f;
		fire_Rate_Image.fillAmount = 0.85f;
		Accuracy_Image.fillAmount = 0.89f;
		if (PlayerPrefs.GetInt ("unlockgun4") == 1) {
			GunHanddle.gunnumber = 4;
			gun_Status_Buy.SetActive (false);
			gun_Status_Select.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("unlockgun4") == 0) {
			gun_Status_Buy.SetActive (true);
			gun_Status_Select.SetActive (false);
		}
		DestroyMe ();
		gun_Status_Buy.GetComponent<Button> ().onClick.AddListener (() => {
			buyBTnclick ("e");
		});
	}
	/// <summary>
	/// Sixth image: it maps to unlockgun5, gunnumber 5 and letter f, the 20000 price; its damage
	/// and accuracy bars are full.
	/// </summary>
	public   void gun6detailbtnclick(){
		AudioSource.PlayClipAtPoint (swipeSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		gun1_Img_GO.SetActive (false);
		gun2_Img_GO.SetActive (false);
		gun3_Img_GO.SetActive (false);
		gun4_Img_GO.SetActive (false);
		gun5_Img_GO.SetActive (false);
		gun6_Img_GO.SetActive (true);
		damage_Img.fillAmount = 1f;
		fire_Rate_Image.fillAmount = 0.85f;
		Accuracy_Image.fillAmount = 1f;
		if (PlayerPrefs.GetInt ("unlockgun5") == 1) {
			GunHanddle.gunnumber = 5;
			gun_Status_Buy.SetActive (false);
			gun_Status_Select.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("unlockgun5") == 0) {
			gun_Status_Buy.SetActive (true);
			gun_Status_Select.SetActive (false);
		}
		DestroyMe ();
		gun_Status_Buy.GetComponent<Button> ().onClick.AddListener (() => {
			buyBTnclick ("f");
		});
	}
	/// <summary>
	/// Closes the application; Application.Quit does nothing inside the Unity editor.
	/// </summary>
	public void Yes_Btn_Click(){
		Application.Quit ();
	}
	/// <summary>
	/// The back action depends on the static screen flags. From mission selection or the store it
	/// returns home and resets the flags and bG_Image's fill. From home it toggles the quit panel
	/// through quitFunction whatever quit_Bool is. With home false and quit_Bool true, no branch
	/// matches.
	/// </summary>
	public void EscapeFuncition(){

		if (home_ScreenBool == false && quit_Bool==false && gun_SelectionBool==false ) {
			cash.SetActive (false);
			MenuGO.SetActive (true);
			playBtn.SetActive (true);
			palyBtnStore.SetActive (false);
			rightArrow.SetActive (false);
			leftArrow.SetActive (false);
			AudioSource.PlayClipAtPoint (clickSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
			home_ScreenBool = true;
			missionSelectionBool = false;
			menu_background.SetActive (true);
			bG_Image.gameObject.SetActive (false);
			// The fill is reset so the next entry animates from empty.
			bG_Image.gameObject.GetComponent<Image> ().fillAmount = 0;
			lvls_Detail.SetActive (false);
			unLockMsg.gameObject.SetActive (false);
			soundImage.gameObject.SetActive (true);
			musicImage.gameObject.SetActive (true);
		} 
		else if(home_ScreenBool == false && quit_Bool==false && gun_SelectionBool==true ){
			cash.SetActive (false);
			MenuGO.SetActive (true);
			playBtn.SetActive (true);
			palyBtnStore.SetActive (false);
			rightArrow.SetActive (false);
			leftArrow.SetActive (false);
			AudioSource.PlayClipAtPoint (clickSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
			home_ScreenBool = true;
			missionSelectionBool = false;
			gun_SelectionBool = false;
			menu_background.SetActive (true);
			guns_Model_All.SetActive (false);
			guns_Btn.SetActive (false);
			panel_Go.SetActive (false);
			bG_Image.gameObject.SetActive (false);
			bG_Image.gameObject.GetComponent<Image> ().fillAmount = 0;
			lvls_Detail.SetActive (false);
			unLockMsg.gameObject.SetActive (false);
		}
		else if (home_ScreenBool == true && quit_Bool==false ) {
			cash.SetActive (false);
			quitFunction ();
		}
			else if(home_ScreenBool == true &&quit_Bool==true){
				cash.SetActive (false);
				quitFunction ();
			}
		
		// Runs on every path, including the unmatched one, so the back button always hides after
		// an escape.
		backBtnClick.SetActive (false);
		AudioSource.PlayClipAtPoint (clickSound, camSoundAudio.transform.position, PlayerPrefs.GetFloat ("sound"));
	}
	/// <summary>
	/// Runs each frame after all Update calls. It handles the Escape key (which also receives the
	/// Android back button), level image fades, swipes and the bG_Image fill animations.
	/// </summary>
	void LateUpdate(){
		if (Input.GetKeyUp (KeyCode.Escape)) {


			EscapeFuncition ();
		}

		// During mission selection the current level image's alpha rises 0.008 per frame until it
		// passes 1. From 0.35 that takes 82 frames, and the speed follows the frame rate because
		// no deltaTime is used. Only indexes 1 to 5 fade.
		if (missionSelectionBool == true) {
			//LEVE1
			if (level_Index == 1) {
				if (level_1_Image.color.a <= 1) {

					col = level_1_Image.color;
					col.a += 0.008f;
					level_1_Image.color = col;
				}
			} 
			if(level_Index == 2) {
				if (level_2_Image.color.a <= 1) {
					
					col = level_2_Image.color;
					col.a += 0.008f;
					level_2_Image.color = col;
				}
			}
			if (level_Index == 3) {
				if (level_3_Image.color.a <= 1) {
					
					col = level_3_Image.color;
					col.a += 0.008f;
					level_3_Image.color = col;
				}
			}
			if (level_Index == 4) {
				if (level_4_Image.color.a <= 1) {
					
					col = level_4_Image.color;
					col.a += 0.008f;
					level_4_Image.color = col;
				}
			}
			if (level_Index == 5) {
				if (level_5_Image.color.a <= 1) {
					
					col = level_5_Image.color;
					col.a += 0.008f;
					level_5_Image.color = col;
				}
			}
		}

		// A press records the position and Time.time; the release then measures distance, duration
		// and speed.
		if (missionSelectionBool == true) {
			if (Input.GetMouseButtonDown (0)) {
				mStartPosition = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
				mSwipeStartTime = Time.time;
			}

			if (Input.GetMouseButtonUp (0)) {
				// If press and release fall in the same frame the duration is 0, a non-zero drag
				// gives infinite velocity, and only the 50-pixel distance test still applies.
				float lFinalTime = Time.time - mSwipeStartTime;

				// Get the end position
				Vector2 mEndPosition = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);

				// Get the swipe distance in both the X and Y axes.
				Vector2 lSwipe = mEndPosition - mStartPosition;

				// Calculate the velocity of the swipe.
				float velocity = lSwipe.magnitude / lFinalTime;

				// Only if distance travelled is > mMinSwipeDist, and the velocity > mMinVelocity do we check the angle.
				if (velocity > mMinVelocity && lSwipe.magnitude > mMinSwipeDist) {
					// Normalize the 2D vector
					lSwipe.Normalize ();

					// Get the dot product for the normalized 2d swipe motion and the X axis.
					float lDotRight = Vector2.Dot (lSwipe, mXAxis);

					// Convert to an angle
					lDotRight = Mathf.Acos (lDotRight) * Mathf.Rad2Deg;
					// An angle to +X below 30 degrees means a rightward drag and calls
					// OnSwipeRight (previous mission); within 30 of 180 calls OnSwipeLeft (next).
					// Example: a drag of (-300, 40) normalizes to about (-0.991, 0.132), acos
					// gives about 172, and 180 - 172 = 8 < 30.
					if (lDotRight < mAngleRange) {
						OnSwipeRight ();
					} else if (180.0f - lDotRight < mAngleRange) {
						OnSwipeLeft ();
					} else {
						// Same idea with the Y axis
						float lDotUp = Vector2.Dot (lSwipe, mYAxis);
						lDotUp = Mathf.Acos (lDotUp) * Mathf.Rad2Deg;
					}
				}
			}
		}
		//cheking bG imgae fill amount for entering main menu wit animtin
		if (bG_Image.gameObject.GetComponent<Image> ().fillAmount != 1 && missionSelectionBool == true) {
			// The fill grows 0.02 per frame. The exact == 1 test works because Image.fillAmount
			// clamps to 0..1, so the step that would pass 1 stores exactly 1.
			bG_Image.gameObject.GetComponent<Image> ().fillAmount += 0.02f;
			if (bG_Image.gameObject.GetComponent<Image> ().fillAmount == 1) {
				OnSwipeLeft ();
				lvls_Detail.SetActive (true);
			}
		}
		if (bG_Image.gameObject.GetComponent<Image> ().fillAmount != 1 || bG_Image.gameObject.GetComponent<Image> ().fillAmount != 0) {
			// Store entry: storeBtnClick sets gun_bool_Msn, and the fill grows 0.04 per frame,
			// about 25 frames from empty. When full, the flag clears so this runs once, and the
			// gun panels and back button appear.
			if (gun_bool_Msn == true && gun_SelectionBool == true) {
				bG_Image.gameObject.SetActive (true);
				bG_Image.gameObject.GetComponent<Image> ().fillAmount += 0.04f;
				if (bG_Image.gameObject.GetComponent<Image> ().fillAmount == 1) {
					backBtnClick.SetActive (true);
					gun_bool_Msn = false;
					panel_Go.SetActive (true);
					lvls_Detail.SetActive (false);
					guns_Btn.SetActive (true);
					guns_Model_All.SetActive (true);
				}
			} 
			// Mission entry: missionss sets mission_bool_Msn. When the fill is full, the flag
			// clears, OnSwipeLeft steps level_Index up from the value missionss preset, and the
			// level list shows.
			if (mission_bool_Msn == true && missionSelectionBool == true) {
				bG_Image.gameObject.SetActive (true);
				bG_Image.gameObject.GetComponent<Image> ().fillAmount += 0.04f;
				if (bG_Image.gameObject.GetComponent<Image> ().fillAmount == 1) {
					mission_bool_Msn = false;
					backBtnClick.SetActive (true);
					OnSwipeLeft ();
					lvls_Detail.SetActive (true);
				}
			}
		}
	}
	/// <summary>
	/// Clears all six UserInterface completion flags on every call, even when no step happens, so a
	/// later missionss call will not preset the index from them.
	/// </summary>
	public void OnSwipeLeft ()
	{
		UserInterface.level1complete = false;
		UserInterface.level2complete = false;
		UserInterface.level3complete = false;
		UserInterface.level4complete = false;
		UserInterface.level5complete = false;
		UserInterface.level6complete = false;
		// Steps forward only below 5, so 5 is the highest reachable index and lvl_6_Detail is only
		// ever hidden. Each step shows one detail panel, sets the lock widgets and dims the next
		// level's image.
		if(level_Index<5){
			
			AudioSource.PlayClipAtPoint (swipeSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
			level_Index += 1;
			if (level_Index == 1) {
				lvl_1_Detail.SetActive (true);
				lvl_2_Detail.SetActive (false);
				lvl_3_Detail.SetActive (false);
				lvl_4_Detail.SetActive (false);
				lvl_5_Detail.SetActive (false);
				lvl_6_Detail.SetActive (false);
				// Dims the next mission's image to alpha 0.35 ahead of time, so the LateUpdate
				// fade raises it once the player swipes there.
				zer_col = level_2_Image.color;
				zer_col.a = 0.35f;
				level_2_Image.color = zer_col;
				
				col = level_4_Image.color;
				col.a += 0.005f;
				level_4_Image.color = col;
				
				unLockMsg.text = string.Empty;
				leftArrow.SetActive (false);
				rightArrow.SetActive (true);
			}
			if (level_Index == 2) {
				// GetInt returns 0 for a missing key, so mission 2 shows as locked with the
				// message until something stores a non-zero Level2Lock.
				if (PlayerPrefs.GetInt ("Level2Lock") == 0) {
					startM2.SetActive (false);
					lockM2.SetActive (true);
					unLockMsg.text = "Complete previous mission to play this.";
				} else {
					startM2.SetActive (true);
					lockM2.SetActive (false);
					unLockMsg.text = string.Empty;
				}
				lvl_1_Detail.SetActive (false);
				lvl_2_Detail.SetActive (true);
				lvl_3_Detail.SetActive (false);
				lvl_4_Detail.SetActive (false);
				lvl_5_Detail.SetActive (false);
				lvl_6_Detail.SetActive (false);
				
				zer_col = level_3_Image.color;
				zer_col.a = 0.35f;
				level_3_Image.color = zer_col;
				leftArrow.SetActive (true);
				rightArrow.SetActive (true);
			}
			if (level_Index == 3) {
				if (PlayerPrefs.GetInt ("Level3Lock") == 0) {
					startM3.SetActive (false);
					lockM3.SetActive (true);
					unLockMsg.text = "Complete previous mission to play this.";
				} else {
					startM3.SetActive (true);
					lockM3.SetActive (false);
					unLockMsg.text = string.Empty;
				}
				lvl_1_Detail.SetActive (false);
				lvl_2_Detail.SetActive (false);
				lvl_3_Detail.SetActive (true);
				lvl_4_Detail.SetActive (false);
				lvl_5_Detail.SetActive (false);
				lvl_6_Detail.SetActive (false);
				
				zer_col = level_4_Image.color;
				zer_col.a = 0.35f;
				level_4_Image.color = zer_col;
				leftArrow.SetActive (true);
				rightArrow.SetActive (true);
			}
			if (level_Index == 4) {
				if (PlayerPrefs.GetInt ("Level4Lock") == 0) {
					startM4.SetActive (false);
					lockM4.SetActive (true);
					unLockMsg.text = "Complete previous mission to play this.";
				} else {
					startM4.SetActive (true);
					lockM4.SetActive (false);
					unLockMsg.text = string.Empty;
				}
				lvl_1_Detail.SetActive (false);
				lvl_2_Detail.SetActive (false);
				lvl_3_Detail.SetActive (false);
				lvl_4_Detail.SetActive (true);
				lvl_5_Detail.SetActive (false);
				lvl_6_Detail.SetActive (false);
				
				zer_col = level_5_Image.color;
				zer_col.a = 0.35f;
				level_5_Image.color = zer_col;
				leftArrow.SetActive (true);
				rightArrow.SetActive (true);
			}
			if (level_Index == 5) {
				if (PlayerPrefs.GetInt ("Level5Lock") == 0) {
					startM5.SetActive (false);
					lockM5.SetActive (true);
					unLockMsg.text = "Complete previous mission to play this.";
				} else {
					startM5.SetActive (true);
					lockM5.SetActive (false);
					unLockMsg.text = string.Empty;
				}
				lvl_1_Detail.SetActive (false);
				lvl_2_Detail.SetActive (false);
				lvl_3_Detail.SetActive (false);
				lvl_4_Detail.SetActive (false);
				lvl_5_Detail.SetActive (true);
				lvl_6_Detail.SetActive (false);
				
				zer_col = level_6_Image.color;
				zer_col.a = 0.35f;
				level_6_Image.color = zer_col;
				rightArrow.SetActive (true);
				leftArrow.SetActive (true);
				rightArrow.SetActive (false);
			}
			
		}
	}

	/// <summary>
	/// Moves to the previous mission while level_Index is above 1. Unlike OnSwipeLeft, it leaves
	/// the lock icons as they are and toggles only the Start button.
	/// </summary>
	public void OnSwipeRight ()
	{
		UserInterface.level1complete = false;
		UserInterface.level2complete = false;
		UserInterface.level3complete = false;
		UserInterface.level4complete = false;
		UserInterface.level5complete = false;
		UserInterface.level6complete = false;
		// Steps back only above 1. Each step shows the new panel, dims the image one below the new
		// index to 0.35 so it fades in again when reached, and sets the arrows the same way
		// OnSwipeLeft does.
		if(level_Index>1){
			
			AudioSource.PlayClipAtPoint (swipeSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
			level_Index -= 1;
			if (level_Index == 1) {
				lvl_1_Detail.SetActive (true);
				lvl_2_Detail.SetActive (false);
				lvl_3_Detail.SetActive (false);
				lvl_4_Detail.SetActive (false);
				lvl_5_Detail.SetActive (false);
				lvl_6_Detail.SetActive (false);
				unLockMsg.text = string.Empty;
				leftArrow.SetActive (false);
				rightArrow.SetActive (true);
			} 
			if (level_Index == 2) {
				lvl_1_Detail.SetActive (false);
				lvl_2_Detail.SetActive (true);
				lvl_3_Detail.SetActive (false);
				lvl_4_Detail.SetActive (false);
				lvl_5_Detail.SetActive (false);
				lvl_6_Detail.SetActive (false);
				zer_col = level_1_Image.color;
				zer_col.a = 0.35f;
				level_1_Image.color = zer_col;
				
				// The same lock rule applies: 0 or a missing Level2Lock hides Start and shows the
				// message.
				if (PlayerPrefs.GetInt ("Level2Lock") == 0) {
					startM2.SetActive (false);
					unLockMsg.text = "Complete previous mission to play this.";
				} else {
					startM2.SetActive (true);
					unLockMsg.text = string.Empty;
				}
				leftArrow.SetActive (true);
				rightArrow.SetActive (true);
			}
			if (level_Index == 3) {
				lvl_1_Detail.SetActive (false);
				lvl_2_Detail.SetActive (false);
				lvl_3_Detail.SetActive (true);
				lvl_4_Detail.SetActive (false);
				lvl_5_Detail.SetActive (false);
				lvl_6_Detail.SetActive (false);
				zer_col = level_2_Image.color;
				zer_col.a = 0.35f;
				level_2_Image.color = zer_col;
				
				if (PlayerPrefs.GetInt ("Level3Lock") == 0) {
					startM3.SetActive (false);
					unLockMsg.text = "Complete previous mission to play this.";
				} else {
					startM3.SetActive (true);
					unLockMsg.text = string.Empty;
				}
				leftArrow.SetActive (true);
				rightArrow.SetActive (true);
			}
			if (level_Index == 4) {
				lvl_1_Detail.SetActive (false);
				lvl_2_Detail.SetActive (false);
				lvl_3_Detail.SetActive (false);
				lvl_4_Detail.SetActive (true);
				lvl_5_Detail.SetActive (false);
				lvl_6_Detail.SetActive (false);
				zer_col = level_3_Image.color;
				zer_col.a = 0.35f;
				level_3_Image.color = zer_col;
				if (PlayerPrefs.GetInt ("Level4Lock") == 0) {

					startM4.SetActive (false);
					unLockMsg.text = "Complete previous mission to play this.";
				} else {
					startM4.SetActive (true);
					unLockMsg.text = string.Empty;
				}
				leftArrow.SetActive (true);
				rightArrow.SetActive (true);
			}
			if (level_Index == 5) {
				lvl_1_Detail.SetActive (false);
				lvl_2_Detail.SetActive (false);
				lvl_3_Detail.SetActive (false);
				lvl_4_Detail.SetActive (false);
				lvl_5_Detail.SetActive (true);
				lvl_6_Detail.SetActive (false);
				zer_col = level_4_Image.color;
				zer_col.a = 0.35f;
				level_4_Image.color = zer_col;
				
				if (PlayerPrefs.GetInt ("Level5Lock") == 0) {
					startM5.SetActive (false);
					unLockMsg.text = "Complete previous mission to play this.";
				} else {
					startM5.SetActive (true);
					unLockMsg.text = string.Empty;
				}
				rightArrow.SetActive (false);
				leftArrow.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Opens the store. gun1detailbtnclick first resets the view to the first gun with gunnumber 0;
	/// then owned guns' price tags hide, and gun_bool_Msn starts the LateUpdate fill that reveals
	/// the gun panels.
	/// </summary>
	public void storeBtnClick(){
		AudioSource.PlayClipAtPoint (clickSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		gun1detailbtnclick ();

		cash.SetActive (true);
		mission_bool_Msn = false;
		missionSelectionBool = false;
		unLockMsg.text = string.Empty;
		leftArrow.SetActive (false);
		rightArrow.SetActive (false);
		// Guarded by gun_SelectionBool, so a second press while already in the store does not
		// restart the entry animation or reset the flags.
		if (gun_SelectionBool == false) {
			if (PlayerPrefs.GetInt ("unlockgun1") == 1) {
				cash2.gameObject.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("unlockgun2") == 1) {
				cash5.gameObject.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("unlockgun3") == 1) {
				cash7.gameObject.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("unlockgun4") == 1) {
				cash10.gameObject.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("unlockgun5") == 1) {
				cash20.gameObject.SetActive (false);
			}
			gun_bool_Msn = true;
			lvls_Detail.SetActive (false);
			home_ScreenBool = false;
			missionSelectionBool = false;
			gun_SelectionBool = true;
			MenuGO.SetActive (false);
			// gun1detailbtnclick has just set gunnumber to 0, so Select is shown for the free
			// first gun.
			if (GunHanddle.gunnumber == 0) {
				GunHanddle.gunnumber = 0;
				gun_Status_Buy.SetActive (false);
				gun_Status_Select.SetActive (true);
			}
			if (GunHanddle.gunnumber == 1) {
				if (PlayerPrefs.GetInt ("unlockgun1") == 1) {
					gun_Status_Buy.SetActive (false);
					gun_Status_Select.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("unlockgun1") == 0) {
					gun_Status_Buy.SetActive (true);
					gun_Status_Select.SetActive (false);
				}

			}

			if (GunHanddle.gunnumber == 2) {
				if (PlayerPrefs.GetInt ("unlockgun2") == 1) {
					gun_Status_Buy.SetActive (false);
					gun_Status_Select.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("unlockgun2") == 0) {
					gun_Status_Buy.SetActive (true);
					gun_Status_Select.SetActive (false);
				}

			}

			if (GunHanddle.gunnumber == 3) {
				if (PlayerPrefs.GetInt ("unlockgun3") == 1) {
					gun_Status_Buy.SetActive (false);
					gun_Status_Select.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("unlockgun3") == 0) {
					gun_Status_Buy.SetActive (true);
					gun_Status_Select.SetActive (false);
				}

			}

			if (GunHanddle.gunnumber == 4) {
				if (PlayerPrefs.GetInt ("unlockgun4") == 1) {
					gun_Status_Buy.SetActive (false);
					gun_Status_Select.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("unlockgun4") == 0) {
					gun_Status_Buy.SetActive (true);
					gun_Status_Select.SetActive (false);
				}

			}
			palyBtnStore.SetActive (true);
		}

		if (GunHanddle.gunnumber == 5) {
			if (PlayerPrefs.GetInt ("unlockgun5") == 1) {
				gun_Status_Buy.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("unlockgun5") == 0) {
				gun_Status_Buy.SetActive (true);
			}

		}
	}
	/// <summary>
	/// Called by Invoke 5 s after missionBtnClick. It hides the loading screen and, on first entry,
	/// switches to mission selection. If level N (1 to 4) is flagged complete, level_Index is set
	/// to N, so the fill's OnSwipeLeft opens mission N+1; otherwise it is 0 and mission 1 opens.
	/// </summary>
	public void missionss(){
		loadingScreen.SetActive (false);
		cash.SetActive (true);
		// The guard keeps a repeated call from rerunning the entry while selection is already
		// active.
		if (missionSelectionBool == false) {
			missionSelectionBool = true;
			palyBtnStore.SetActive (false);
			MenuGO.SetActive (false);
			menu_background.SetActive (false);
			playBtn.SetActive (false);
			soundImage.gameObject.SetActive (false);
			musicImage.gameObject.SetActive (false);
			if (UserInterface.level1complete) {


				level_Index = 1;
				mission_bool_Msn = true;
			} else if (UserInterface.level2complete) {
				level_Index = 2;

				mission_bool_Msn = true;
			} else if (UserInterface.level3complete) {
				level_Index = 3;
				mission_bool_Msn = true;
			} else if (UserInterface.level4complete) {
				level_Index = 4;
				mission_bool_Msn = true;
			} else if (UserInterface.level5complete) {
				level_Index = 5;
				mission_bool_Msn = true;
				rightArrow.SetActive (true);
				level_Index = 0;
			} else {
				unLockMsg.text = string.Empty;
				level_Index = 0;
				unLockMsg.gameObject.SetActive (true);
				AudioSource.PlayClipAtPoint (clickSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
				mission_bool_Msn = true;
				
				panel_Go.SetActive (false);
				guns_Model_All.SetActive (false);
				guns_Btn.SetActive (false);
				home_ScreenBool = false;
				gun_SelectionBool = false;
				// Stops only the coroutines started on this component; pending Invoke calls keep
				// running.
				StopAllCoroutines ();
			}
		}
	}
	/// <summary>
	/// Reached only by name through Invoke; it asks AdsManager to show an interstitial.
	/// </summary>
	public void adssshow(){
		AdsManager.Instance.ShowInterstitail();
	}
	/// <summary>
	/// Plays the click, shows the loading screen and schedules adssshow at 3 s and missionss at 5
	/// s. Both run by name, so renaming either target silently stops mission entry.
	/// </summary>
	public void missionBtnClick(){
		AudioSource.PlayClipAtPoint (clickSound, Camera.main.transform.position, PlayerPrefs.GetFloat ("sound"));
		loadingScreen.SetActive (true);
		Invoke ("adssshow", 3);
		Invoke ("missionss", 5);
	}

}
