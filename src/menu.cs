/*
 * Runs a menu scene with three screens: a title screen with settings and quit dialogs, a gun shop
 * where guns are bought with saved cash, and a level map where missions are briefed and loaded.
 * Which screen is active is held in static flags (gunselection, levelSelection, settingDialog,
 * missionDetailDialog, inAppBool, quitDialog). Static fields keep their values across scene loads,
 * so Start reads these flags to rebuild the right screen, and Update reads them to decide what the
 * Escape key does. Cash, bought guns, unlocked levels and both volumes are kept in PlayerPrefs. A
 * mission button zooms the map camera onto a target and shows that mission's briefing panel after
 * a delay, and the typed briefing reveals the play button. PlaybtnClick then loads the scene for
 * selectedMission.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class menu : MonoBehaviour
{


	/// <summary>
	/// Shown only by mission6btnclick. Every other mission entry hides it, as does startbtnclick2
	/// and mission1Backbtnclick.
	/// </summary>
	public GameObject comingsoon;
	public GameObject shopbtn;
    public GameObject inAppGO;
    public GameObject cash;
    public GameObject title;
    public GameObject shopManagerGm;

    public GameObject firstCamera;
    public GameObject musicon;
    public GameObject soundon;
    public GameObject soundoff;
    public GameObject musicoff;
    public GameObject menuCamera;
    public GameObject menuButtonGm;
    public GameObject levelButtonGm;

    /// <summary>
    /// Briefing panels, one per mission. MissionNDetailFun shows panel N after a delay, and
    /// HideTargetGM, AllDetailHide and mission1Backbtnclick hide all six.
    /// </summary>
    public GameObject Mission1DetailGM;
    public GameObject Mission2DetailGM;
    public GameObject Mission3DetailGM;
    public GameObject Mission4DetailGM;
    public GameObject Mission5DetailGM;
    public GameObject Mission6DetailGM;


    /// <summary>
    /// Map markers. ShowTargetGm shows all ten and HideTargetGM hides all ten. Update also tints L1
    /// to L6 green once their level is reached.
    /// </summary>
    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public GameObject L4;
    public GameObject L5;
    public GameObject L6;
    public GameObject L7;
    public GameObject L8;
    public GameObject L9;
    public GameObject L10;
    public GameObject backToMenu;
    public GameObject quitGO;
    public GameObject yesGO;
    public GameObject noGO;
    public GameObject settingGO;
    public GameObject gun1Detail;
    public GameObject gun2Detail;
    public GameObject gun3Detail;
    public GameObject gun4Detail;
    public GameObject gun5Detail;
    public GameObject gun6Detail;
    /// <summary>
    /// Selection highlights for the six gun panels. Each gun detail handler turns on only the one
    /// that matches its panel.
    /// </summary>
    public GameObject y1;
    public GameObject y2;
    public GameObject y3;
    public GameObject y4;
    public GameObject y5;
    public GameObject y6;
    public Transform enemyTransform;
    RaycastHit hit;

    /// <summary>
    /// Bar fill amounts mirror the saved "music" and "sound" volumes, which run from 0 to 1.
    /// </summary>
    public Image musicBar;
    public Image soundBar;
    /// <summary>
    /// Stat bars for the gun shown in the shop. Each gun handler writes fixed fractions, where 0.60
    /// draws a bar 60% full.
    /// </summary>
    public Image damagePower;
    public Image rofPower;
    public Image aPower;
    public AudioClip click;
    public AudioClip errorsound;
    public AudioClip whooshSound;

    /// <summary>
    /// cam and cam3 carry the music AudioSources, and cam2 carries the effects source. Most click
    /// sounds play at cam's position.
    /// </summary>
    public GameObject cam;
    public GameObject cam2;
    public GameObject cam3;
    public int i;
    /// <summary>
    /// Working copy of the saved cash during a purchase. Start resets it to 0.
    /// </summary>
    public int purchase;

    /// <summary>
    /// Static copy of "totalcash" that Start loads for the cash display.
    /// </summary>
    public static int totalMcash = 0;
    public Text highscroe;

    /// <summary>
    /// Level ring images. Update spins only the ring of the highest unlocked level.
    /// </summary>
    public GameObject	level1rotat;
    public GameObject	level2rotat;
    public GameObject	level3rotat;
    public GameObject	level4rotat;
    public GameObject	level5rotat;
    public GameObject	level6rotat;

    public GameObject	L11;
    public GameObject	L22;
    public GameObject	L33;
    public GameObject	L44;
    public GameObject	L55;
    public GameObject	L66;

    /// <summary>
    /// p2 to p6 show a level as open and lock2 to lock6 show it as locked. Start sets each pair
    /// from the LevelNLock keys.
    /// </summary>
    public GameObject	p2;
    public GameObject	p3;
    public GameObject	p4;
    public GameObject	p5;
    public GameObject	p6;

    public GameObject	lock2;
    public GameObject	lock3;
    public GameObject	lock4;
    public GameObject	lock5;
    public GameObject	lock6;
    public GameObject secondcamera;
    /// <summary>
    /// purchasebtnN and nextbtnN belong to shop gun N+1, because gunnumber N selects the (N+1)th
    /// panel. nextbtn0 belongs to the first gun, which has no purchase button.
    /// </summary>
    public GameObject purchasebtn1;
    public GameObject purchasebtn2;
    public GameObject purchasebtn3;
    public GameObject purchased;
    public GameObject purchasebtn4;
    public GameObject purchasebtn5;
    public GameObject nextbtn0;
    public GameObject nextbtn1;
    public GameObject nextbtn2;
    public GameObject nextbtn3;
    public GameObject nextbtn4;
    public GameObject nextbtn5;

    public GameObject Loading;





    /// <summary>
    /// Start sets at most one of these six flags, for the highest unlocked level. Update reads them
    /// every frame to tint and spin the map.
    /// </summary>
    public bool		level1rotatbool ;
    public bool		level2rotatbool;
    public bool		level3rotatbool;
    public bool		level4rotatbool;
    public bool		level5rotatbool;
    public bool		level6rotatbool;

    /// <summary>
    /// store is true only while the shop was opened through startbtnclickStore. Purchasebtnclick
    /// and that method use it to decide whether "purchased" is shown.
    /// </summary>
    public static bool store;
    public static bool gunselection;
    public static bool levelSelection;
    public static bool soundSelection;
    public static bool quitDialog;
    public static bool settingDialog;
    public static bool missionDetailDialog;
    /// <summary>
    /// True from a mission button until TypeText finishes the briefing. While it is set, Escape
    /// cannot close the briefing.
    /// </summary>
    public static bool animationRun;
    public static bool inAppBool;


    public Text notenoughmoney;
    public AudioSource bg3;
    public Text AllText;
    /// <summary>
    /// The text TypeText is typing. startwriting fills it from message1 to message5, and the close
    /// and chaining paths empty it.
    /// </summary>
    public string message;
    public string message1;
    public string message2;
    public string message3;
    public string message4;
    public string message5;
    /// <summary>
    /// Mission chosen on the map. startwriting uses it to pick the briefing and PlaybtnClick uses
    /// it to pick the scene; 0 means none.
    /// </summary>
    public static int selectedMission;
    /// <summary>
    /// Seconds between typed characters, and also the wait after the last one.
    /// </summary>
    public float letterPause;
    public GameObject playbtn1;
    public AudioClip typingSound;
    public bool activateScenes;
    AsyncOperation async;




    /// <summary>
    /// Chooses the briefing text from selectedMission (1 to 5) and types it out. Any other value
    /// leaves message empty, so the coroutine types nothing and the play button is never shown by
    /// it.
    /// </summary>
    public void startwriting()
    {
        message = string.Empty;

        if (selectedMission == 1)
        {
            message = message1;

        }
        else if (selectedMission == 2)
        {
            message = message2;
        }
        else if (selectedMission == 3)
        {
            message = message3;
        }
        else if (selectedMission == 4)
        {
            message = message4;
        }
        else if (selectedMission == 5)
        {
            message = message5;
        }

        // StartCoroutine does not stop an earlier TypeText. Only mission1Backbtnclick calls
        // StopAllCoroutines, which ends typing already under way.
        StartCoroutine(TypeText());
    }
    /// <summary>
    /// Types one character per letterPause seconds. Characters are added only while
    /// missionDetailDialog is true; closing the briefing stops the typing.
    /// </summary>
    IEnumerator TypeText()
    {
        // ToCharArray copies message once when typing starts, so the loop types that snapshot. The
        // end check below compares against the current message.
        foreach (char alphabet in message.ToCharArray())
        {
            if (missionDetailDialog)
            {
                // A character whose turn falls while missionDetailDialog is false is skipped for
                // good, so the text can then never equal message.
                AllText.text += alphabet;
                // The click volume is read from "sound" on every character, so a volume change
                // takes effect mid-text.
                AudioSource.PlayClipAtPoint(typingSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
            }

            // This match only happens if AllText was empty when typing began. Example: message
            // "Go" gives "G", which does not match, then "Go", which matches. The play button
            // appears and animationRun clears, and one more letterPause passes before the
            // coroutine ends.
            if (AllText.text == message)
            {
                animationRun = false;
                playbtn1.SetActive(true);
            }
            yield return new WaitForSeconds(letterPause);
        }
    }
    /// <summary>
    /// Closes the in-app panel. It also hides the shortage text that a failed purchase showed.
    /// </summary>
    public void PlusBtnClickClose()
    {
        inAppGO.SetActive(false);
        inAppBool = false;
        HideCashMessage();
    }
    public void PlusBtnClick()
    {
        // Setting inAppBool makes Update send Escape only to PlusBtnClickClose until the panel
        // closes.
        inAppGO.SetActive(true);
        inAppBool = true;
    }
    public void level6btnclick()
    {
        // Loads Level6 directly, without the loading overlay or selectedMission.
        Application.LoadLevel("Level6");
    }
    public void errorbtnclick()
    {
        AudioSource.PlayClipAtPoint(errorsound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
    }
    public void HideCashMessage()
    {
        // Resolves the Text component on the same GameObject as the assigned reference.
        notenoughmoney = notenoughmoney.GetComponent<Text>();
        Color tempColor = notenoughmoney.color;
        // Setting alpha to 0 hides the text but leaves the object active, so ShowCashMessage can
        // bring it back by setting alpha to 1.
        tempColor.a = 0f;
        notenoughmoney.color = tempColor;



    }
    public void ShowCashMessage()
    {
        notenoughmoney = notenoughmoney.GetComponent<Text>();
        Color tempColor = notenoughmoney.color;
        tempColor.a = 1f;
        notenoughmoney.color = tempColor;



    }
    /// <summary>
    /// Buys the gun for GunHanddle.gunnumber at a fixed price: 1 costs 3000, 2 costs 7000, 3 costs
    /// 12000, 4 costs 22000 and 5 costs 35000. gunnumber 0, the first gun, matches no branch and
    /// does nothing. On success the remaining cash and "unlockgunN" are saved, and the purchase
    /// button is swapped for the next button. On failure an error sound plays, the in-app panel
    /// opens and the shortage text shows.
    /// </summary>
    public void Purchasebtnclick()
    {
        purchase = PlayerPrefs.GetInt("totalcash");
        if (GunHanddle.gunnumber == 1)
        {
            // The check uses >=, so an exact balance buys the gun. Example: 10000 buys gun 2 and
            // leaves 3000, but 5000 fails and nothing is saved.
            if (purchase >= 3000)
            {
                purchase = purchase - 3000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun1", 1);
                purchasebtn1.SetActive(false);
                nextbtn1.SetActive(true);
                // Refreshes the on-screen cash, but not the static totalMcash.
                highscroe.text = purchase.ToString();
                // "purchased" is shown only while the shop is in store mode.
                if (store)
                {
                    purchased.SetActive(true);

                }
                else
                {
                    purchased.SetActive(false);
                }

            }
            else
            {
                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();
            }

        }
        if (GunHanddle.gunnumber == 2)
        {
            if (purchase >= 7000)
            {
                purchase = purchase - 7000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun2", 1);
                purchasebtn2.SetActive(false);
                nextbtn2.SetActive(true);
                highscroe.text = purchase.ToString();
                if (store)
                {
                    purchased.SetActive(true);

                }
                else
                {
                    purchased.SetActive(false);
                }

            }
            else
            {
                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();
            }

        }
        if (GunHanddle.gunnumber == 3)
        {
            if (purchase >= 12000)
            {
                purchase = purchase - 12000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun3", 1);
                purchasebtn3.SetActive(false);
                nextbtn3.SetActive(true);
                highscroe.text = purchase.ToString();

            }
            else
            {
                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();
                if (store)
                {
                    purchased.SetActive(true);

                }
                else
                {
                    purchased.SetActive(false);
                }
            }

        }
        if (GunHanddle.gunnumber == 4)
        {
            if (purchase >= 22000)
            {
                purchase = purchase - 22000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun4", 1);
                purchasebtn4.SetActive(false);
                nextbtn4.SetActive(true);
                highscroe.text = purchase.ToString();

            }
            else
            {
                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();
            }
        }
        if (GunHanddle.gunnumber == 5)
        {
            if (purchase >= 35000)
            {
                purchase = purchase - 35000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun5", 1);
                purchasebtn5.SetActive(false);
                nextbtn5.SetActive(true);
                highscroe.text = purchase.ToString();

            }
            else
            {
                errorbtnclick();
                PlusBtnClick();
                ShowCashMessage();
                if (store)
                {
                    purchased.SetActive(true);

                }
                else
                {
                    purchased.SetActive(false);
                }
            }

        }




    }

    /// <summary>
    /// Start also runs again from backtomenu, so it resets every panel before rebuilding the screen
    /// that the static flags select.
    /// </summary>
    void Start()
    {
        // Invoke delays and WaitForSeconds both follow timeScale, so the menu's timed steps need
        // normal time.
        Time.timeScale = 1f;
        HideCashMessage();
        inAppGO.SetActive(false);
		Loading.SetActive (false);

        firstCamera.GetComponent<Camera>().enabled = false;


        // Returning to the map (levelSelection true, gunselection false) clears the dialog flags
        // and keeps the map camera on. Any other arrival clears the level-complete flags so that
        // Update does not chain a briefing.
        if (levelSelection == true && gunselection == false)
        {
            gunselection = false;
            settingDialog = false;
            missionDetailDialog = false;
            
            firstCamera.GetComponent<Camera>().enabled = true;

        }

        else
        {

            UserInterface.level1complete = false;
            UserInterface.level2complete = false;
            UserInterface.level3complete = false;
            UserInterface.level4complete = false;
            UserInterface.level5complete = false;
            UserInterface.level6complete = false;
        }

        // Defaults to the first gun's highlight, with all purchase and next buttons off until the
        // unlock checks below.
        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);

        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);

        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
        // The first branch takes the case where both flags are false. After it, the second branch
        // runs exactly when gunselection is true (the shop), and the third when only
        // levelSelection is true (the map).
        if (gunselection == false && levelSelection == false)
        {
            secondcamera.SetActive(false);
            firstCamera.GetComponent<Camera>().fieldOfView = 65;
            menuCamera.SetActive(true);
            menuButtonGm.SetActive(true);
            levelButtonGm.SetActive(false);

            firstCamera.SetActive(true);
            L1.SetActive(false);
            L2.SetActive(false);
            L3.SetActive(false);
            L4.SetActive(false);
            L5.SetActive(false);
            L6.SetActive(false);
            L7.SetActive(false);
            L8.SetActive(false);
            L9.SetActive(false);
            L10.SetActive(false);
            backToMenu.SetActive(false);
            shopManagerGm.SetActive(false);
            GunHide();
            title.SetActive(true);
            HideTargetGM();

        }
        else if (gunselection == true || levelSelection == false)
        {
            secondcamera.SetActive(true);
            firstCamera.GetComponent<Camera>().fieldOfView = 65;
            menuCamera.SetActive(false);
            menuButtonGm.SetActive(false);
            shopManagerGm.SetActive(true);
            title.SetActive(false);
            backToMenu.SetActive(true);

            GunHide();
        }
        else if (gunselection == false || levelSelection == true)
        {

            firstCamera.SetActive(true);
            firstCamera.GetComponent<Camera>().fieldOfView = 65;
            menuCamera.SetActive(false);
            menuButtonGm.SetActive(false);
            title.SetActive(false);
            backToMenu.SetActive(true);
            GunHide();
            // Reuses the map entry path, which also plays a click, restarts bg3 and sets the
            // screen flags again.
            menustartbtn();
            shopManagerGm.SetActive(false);
            ShowTargetGm();
            secondcamera.SetActive(false);
            levelButtonGm.SetActive(true);


        }

        level1rotatbool = false;
        level2rotatbool = false;
        level3rotatbool = false;
        level4rotatbool = false;
        level5rotatbool = false;
        level6rotatbool = false;



        // Each gun saved as bought gets its next button in place of its purchase button.
        if (PlayerPrefs.GetInt("unlockgun1") == 1)
        {
            purchasebtn1.SetActive(false);
            nextbtn1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun2") == 1)
        {
            purchasebtn2.SetActive(false);
            nextbtn2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun3") == 1)
        {
            purchasebtn3.SetActive(false);
            nextbtn3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun4") == 1)
        {
            purchasebtn4.SetActive(false);
            nextbtn4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun5") == 1)
        {
            purchasebtn5.SetActive(false);
            nextbtn5.SetActive(true);
        }

        // These are the first gun's stat values, the same ones gun1detailbtnclick sets.
        purchase = 0;
        damagePower.fillAmount = .40f;
        rofPower.fillAmount = .52f;
        aPower.fillAmount = .40f;

        highscroe = highscroe.GetComponent<Text>();
        // A missing "totalcash" key reads as 0.
        totalMcash = PlayerPrefs.GetInt("totalcash");
        highscroe.text = totalMcash.ToString();
        // Later blocks overwrite earlier ones, so the highest LevelNLock set to 1 decides.
        // Example: Level2Lock=1, Level3Lock=1 and Level4Lock=0 selects level 3, opens p2 and p3,
        // and shows lock4 to lock6. A fresh install reads 0 and shows only level 1 open.
        if (PlayerPrefs.GetInt("Level2Lock") == 0)
        {
            level1rotatbool = true;
            level2rotatbool = false;
            level3rotatbool = false;
            level4rotatbool = false;
            level5rotatbool = false;
            level6rotatbool = false;
            p2.SetActive(false);
            lock2.SetActive(true);
            p3.SetActive(false);
            lock3.SetActive(true);
            p4.SetActive(false);
            lock4.SetActive(true);
            p5.SetActive(false);
            lock5.SetActive(true);
            p6.SetActive(false);
            lock6.SetActive(true);


        }

        if (PlayerPrefs.GetInt("Level2Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = true;
            level3rotatbool = false;
            level4rotatbool = false;
            level5rotatbool = false;
            level6rotatbool = false;
            p2.SetActive(true);
            lock2.SetActive(false);
            p3.SetActive(false);
            lock3.SetActive(true);
            p4.SetActive(false);
            lock4.SetActive(true);
            p5.SetActive(false);
            lock5.SetActive(true);
            p6.SetActive(false);
            lock6.SetActive(true);


        }

        if (PlayerPrefs.GetInt("Level3Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = false;
            level3rotatbool = true;
            level4rotatbool = false;
            level5rotatbool = false;
            level6rotatbool = false;
            p2.SetActive(true);
            lock2.SetActive(false);
            p3.SetActive(true);
            lock3.SetActive(false);
            p4.SetActive(false);
            lock4.SetActive(true);
            p5.SetActive(false);
            lock5.SetActive(true);
            p6.SetActive(false);
            lock6.SetActive(true);


        }

        if (PlayerPrefs.GetInt("Level4Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = false;
            level3rotatbool = false;
            level4rotatbool = true;
            level5rotatbool = false;
            level6rotatbool = false;
            p2.SetActive(true);
            lock2.SetActive(false);
            p3.SetActive(true);
            lock3.SetActive(false);
            p4.SetActive(true);
            lock4.SetActive(false);
            p5.SetActive(false);
            lock5.SetActive(true);
            p6.SetActive(false);
            lock6.SetActive(true);

        }
        if (PlayerPrefs.GetInt("Level5Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = false;
            level3rotatbool = false;
            level4rotatbool = false;
            level5rotatbool = true;
            level6rotatbool = false;
            p2.SetActive(true);
            lock2.SetActive(false);
            p3.SetActive(true);
            lock3.SetActive(false);
            p4.SetActive(true);
            lock4.SetActive(false);
            p5.SetActive(true);
            lock5.SetActive(false);
            p6.SetActive(false);
            lock6.SetActive(true);


        }
        if (PlayerPrefs.GetInt("Level6Lock") == 1)
        {
            level1rotatbool = false;
            level2rotatbool = false;
            level3rotatbool = false;
            level4rotatbool = false;
            level5rotatbool = false;
            level6rotatbool = true;
            p2.SetActive(true);
            lock2.SetActive(false);
            p3.SetActive(true);
            lock3.SetActive(false);
            p4.SetActive(true);
            lock4.SetActive(false);
            p5.SetActive(true);
            lock5.SetActive(false);
            p6.SetActive(true);
            lock6.SetActive(false);


        }
    }
    /// <summary>
    /// Hides only the briefing panels and leaves the map markers as they are. Update invokes it 2
    /// seconds after Escape closes a briefing.
    /// </summary>
    public void AllDetailHide()
    {
        Mission1DetailGM.SetActive(false);
        Mission2DetailGM.SetActive(false);
        Mission3DetailGM.SetActive(false);
        Mission4DetailGM.SetActive(false);
        Mission5DetailGM.SetActive(false);
        Mission6DetailGM.SetActive(false);
    }

    /// <summary>
    /// Runs after every Update, so on the title screen the markers and briefing panels are forced
    /// hidden again each frame.
    /// </summary>
    public void LateUpdate()
    {
        if (gunselection == false && levelSelection == false)
        {
            HideTargetGM();
        }

    }
    /// <summary>
    /// Parameterless wrapper, so that Escape on the map can reach startbtnclick2 through Invoke by
    /// name.
    /// </summary>
    public void gunDelay()
    {
        startbtnclick2();
    }
    void Update()
    {
		// A completed level chains to the next mission's briefing on the map. The flag is cleared
		// first so this fires only once. The 0.01 s Invoke runs the parameterless mission handler
		// on a later frame.
		if (UserInterface.level1complete == true && levelSelection == true)
        {
            HideTargetGM();
            UserInterface.level1complete = false;
            Invoke("mission2btnclick", 0.01f);
        }
        if(UserInterface.level2complete == true && levelSelection == true)
        {
            HideTargetGM();
            UserInterface.level2complete = false;
            Invoke("mission3btnclick", 0.01f);
        }
        if (UserInterface.level3complete == true && levelSelection == true)
        {
            HideTargetGM();
            UserInterface.level3complete = false;
            Invoke("mission4btnclick", 0.01f);
        }
        if (UserInterface.level4complete == true && levelSelection == true)
        {
            HideTargetGM();
            UserInterface.level4complete = false;
            Invoke("mission5btnclick", 0.01f);
        }
        if (UserInterface.level5complete == true && levelSelection == true)
        {
            HideTargetGM();
            UserInterface.level5complete = false;
            // Level 5 completion chains to mission6btnclick, which only shows the coming-soon
            // object.
            Invoke("mission6btnclick", 0.01f);
        }
        // Escape routing: an open in-app panel takes priority. Otherwise Escape toggles the quit
        // dialog on the title, closes settings, leaves the shop, goes from the map to the shop
        // after 1 s, or closes a finished briefing. A briefing still typing (animationRun true)
        // ignores Escape.
        if (inAppBool == false)
        {
            if (gunselection == false && levelSelection == false && settingDialog == false && missionDetailDialog == false)
            {
                // quitDialog is not part of this condition, so Escape with the quit dialog open
                // toggles it closed through ExitBtnClick.
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    ExitBtnClick();

                }
            }
            if (gunselection == false && levelSelection == false && settingDialog == true && missionDetailDialog == false)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    settingclosebtnclick();

                }
            }
            if (gunselection == true && levelSelection == false && settingDialog == false && missionDetailDialog == false)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    backtomenu();
                    HideTargetGM();
                }
            }
            if (gunselection == false && levelSelection == true && settingDialog == false && missionDetailDialog == false)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {

                    Invoke("gunDelay", 1f);

                }
            }
            if (gunselection == false && levelSelection == true && settingDialog == false && missionDetailDialog == true && animationRun == false)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    mission1Backbtnclick();
                    // The briefing panels are hidden again 2 seconds later.
                    Invoke("AllDetailHide", 2f);

                }
            }
        }
        else if (inAppBool == true)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                PlusBtnClickClose();

            }
        }








        // The spin is 25 degrees per second scaled by deltaTime, so its speed does not depend on
        // frame rate; at 60 fps that is about 0.42 degrees per frame. For a level above 1, markers
        // 2 up to that level are tinted green.
        if (level1rotatbool == true)
        {
            L1.GetComponent<Image>().color = Color.green;
            L11.GetComponent<Image>().color = Color.green;
            level1rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);



        }

        if (level2rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);

        }
        if (level3rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            L3.GetComponent<Image>().color = Color.green;
            L33.GetComponent<Image>().color = Color.green;
            level3rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 0);
            level3rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);

        }
        if (level4rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            L3.GetComponent<Image>().color = Color.green;
            L33.GetComponent<Image>().color = Color.green;
            level3rotat.GetComponent<Image>().color = Color.green;

            L4.GetComponent<Image>().color = Color.green;
            L44.GetComponent<Image>().color = Color.green;
            level4rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 0);
            level3rotat.transform.Rotate(0, 0, 0);
            level4rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);

        }
        if (level5rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            L3.GetComponent<Image>().color = Color.green;
            L33.GetComponent<Image>().color = Color.green;
            level3rotat.GetComponent<Image>().color = Color.green;

            L4.GetComponent<Image>().color = Color.green;
            L44.GetComponent<Image>().color = Color.green;
            level4rotat.GetComponent<Image>().color = Color.green;

            L5.GetComponent<Image>().color = Color.green;
            L55.GetComponent<Image>().color = Color.green;
            level5rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 0);
            level3rotat.transform.Rotate(0, 0, 0);
            level4rotat.transform.Rotate(0, 0, 0);
            level5rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);

        }
        if (level6rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
            L22.GetComponent<Image>().color = Color.green;
            level2rotat.GetComponent<Image>().color = Color.green;
            L3.GetComponent<Image>().color = Color.green;
            L33.GetComponent<Image>().color = Color.green;
            level3rotat.GetComponent<Image>().color = Color.green;

            L4.GetComponent<Image>().color = Color.green;
            L44.GetComponent<Image>().color = Color.green;
            level4rotat.GetComponent<Image>().color = Color.green;

            L5.GetComponent<Image>().color = Color.green;
            L55.GetComponent<Image>().color = Color.green;
            level5rotat.GetComponent<Image>().color = Color.green;


            L6.GetComponent<Image>().color = Color.green;
            L66.GetComponent<Image>().color = Color.green;
            level6rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0, 0, 0);
            level2rotat.transform.Rotate(0, 0, 0);
            level3rotat.transform.Rotate(0, 0, 0);
            level4rotat.transform.Rotate(0, 0, 0);
            level5rotat.transform.Rotate(0, 0, 0);
            level6rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);

        }

    }

    /// <summary>
    /// Opens the shop in store mode. store is set to true before the checks below, so "purchased"
    /// is shown.
    /// </summary>
    public void startbtnclickStore()
    {
        gunselection = true;
        store = true;
        title.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        menuButtonGm.SetActive(false);

        secondcamera.SetActive(true);

        shopManagerGm.SetActive(true);
        gun1Detail.SetActive(true);
        if (store == false)
        {
            nextbtn0.SetActive(true);
            purchased.SetActive(false);
        }
        if(store==true)
        {
            purchased.SetActive(true);
        }
        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);

        menuCamera.SetActive(false);
        HideTargetGM();
    }
    /// <summary>
    /// Opens the shop from the title with store cleared, so "purchased" is hidden and the first
    /// gun's next button shows. Map music is paused.
    /// </summary>
    public void startbtnclick()
    {

        gunselection = true;
        store = false;
        title.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        menuButtonGm.SetActive(false);
        secondcamera.SetActive(true);

        shopManagerGm.SetActive(true);
        gun1Detail.SetActive(true);
        if (store == false)
        {
            nextbtn0.SetActive(true);
            purchased.SetActive(false);
        }
        if(store==true)
        {
            purchased.SetActive(true);
        }
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        menuCamera.SetActive(false);
        HideTargetGM();
        bg3.Pause();




    }
    /// <summary>
    /// Opens the shop from the map, reached through gunDelay. It resets to the first gun (gunnumber
    /// 0), turns off the map camera and clears levelSelection. Update then treats Escape as a
    /// return to the menu.
    /// </summary>
    public void startbtnclick2()
    {
		comingsoon.SetActive(false);
        bg3.Pause();
		shopbtn.SetActive (true);

		GunHanddle.gunnumber = 0;


        nextbtn0.SetActive(true);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        firstCamera.GetComponent<Camera>().enabled = false;
        gunselection = true;
        levelSelection = false;

        menuButtonGm.SetActive(false);
        secondcamera.SetActive(true);

        shopManagerGm.SetActive(true);



        menuCamera.SetActive(false);

        if(gunselection==true)
        {
            gun1Detail.SetActive(true);
            y1.SetActive(true);
        }
        // levelSelection was cleared above, so every gun panel after the first, its highlight and
        // all purchase and next buttons are reset.
        if (levelSelection == false)
        {
            gun2Detail.SetActive(false);
            gun3Detail.SetActive(false);
            gun4Detail.SetActive(false);
            gun5Detail.SetActive(false);
            gun6Detail.SetActive(false);
            y2.SetActive(false);
            y3.SetActive(false);
            y4.SetActive(false);
            y5.SetActive(false);
            y6.SetActive(false);

            purchasebtn1.SetActive(false);
            purchasebtn2.SetActive(false);
            purchasebtn3.SetActive(false);
            purchasebtn4.SetActive(false);
            purchasebtn5.SetActive(false);

            nextbtn1.SetActive(false);
            nextbtn2.SetActive(false);
            nextbtn3.SetActive(false);
            nextbtn4.SetActive(false);
            nextbtn5.SetActive(false);
        }

        HideTargetGM();




    }
    /// <summary>
    /// Selects the first gun. It needs no purchase, so only nextbtn0 shows.
    /// </summary>
    public void gun1detailbtnclick()
    {
        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        damagePower.fillAmount = .40f;
        rofPower.fillAmount = .52f;
        aPower.fillAmount = .40f;
        GunHanddle.gunnumber = 0;
        gun1Detail.SetActive(true);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);
        nextbtn0.SetActive(true);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);

        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);

    }
    /// <summary>
    /// Gun handlers 2 to 6 share a pattern: panel N sets gunnumber to N-1, and the buttons for that
    /// number come from "unlockgunN-1". A value of 1 shows next, 0 shows purchase, and any other
    /// value shows neither. Every other purchase and next button is hidden.
    /// </summary>
    public void gun2detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(true);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun1") == 1)
        {
            purchasebtn1.SetActive(false);
            nextbtn1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun1") == 0)
        {
            purchasebtn1.SetActive(true);
            nextbtn1.SetActive(false);
        }
 		nextbtn0.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
        damagePower.fillAmount = .60f;
        rofPower.fillAmount = .62f;
        aPower.fillAmount = .50f;
        // Purchasebtnclick reads this number to charge 3000 for this gun.
        GunHanddle.gunnumber = 1;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(true);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);


    }
    public void gun3detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(true);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun2") == 1)
        {
            purchasebtn2.SetActive(false);
            nextbtn2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun2") == 0)
        {
            purchasebtn2.SetActive(true);
            nextbtn2.SetActive(false);
        }
		nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
        damagePower.fillAmount = .70f;
        rofPower.fillAmount = .70f;
        aPower.fillAmount = .60f;
        // Purchasebtnclick charges 7000 for gunnumber 2.
        GunHanddle.gunnumber = 2;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(true);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);


    }
    public void gun4detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(true);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun3") == 1)
        {
            purchasebtn3.SetActive(false);
            nextbtn3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun3") == 0)
        {
            purchasebtn3.SetActive(true);
            nextbtn3.SetActive(false);

        }
		nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);

        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
        damagePower.fillAmount = .80f;
        rofPower.fillAmount = .85f;
        aPower.fillAmount = .66f;
        // Purchasebtnclick charges 12000 for gunnumber 3.
        GunHanddle.gunnumber = 3;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(true);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);


    }
    public void gun5detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(true);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun4") == 1)
        {
            purchasebtn4.SetActive(false);
            nextbtn4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun4") == 0)
        {
            purchasebtn4.SetActive(true);
            nextbtn4.SetActive(false);

        }
		nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn5.SetActive(false);
        damagePower.fillAmount = .90f;
        rofPower.fillAmount = .90f;
        aPower.fillAmount = .86f;
        // Purchasebtnclick charges 22000 for gunnumber 4.
        GunHanddle.gunnumber = 4;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(true);
        gun6Detail.SetActive(false);


    }
    public void gun6detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(true);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun5") == 1)
        {
            purchasebtn5.SetActive(false);
            nextbtn5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun5") == 0)
        {
            purchasebtn5.SetActive(true);
            nextbtn5.SetActive(false);

        }
		nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        damagePower.fillAmount = .92f;
        rofPower.fillAmount = .89f;
        aPower.fillAmount = .95f;
        // Purchasebtnclick charges 35000 for gunnumber 5.
        GunHanddle.gunnumber = 5;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(true);
    }

    /// <summary>
    /// Awake runs before Start, so the volumes and icons are set before any screen is built.
    /// Missing "music" or "sound" keys read as 0, so a first launch starts at zero volume with the
    /// off icons showing.
    /// </summary>
    void Awake()
    {
        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        musicBar.fillAmount = PlayerPrefs.GetFloat("music");
        cam2.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");
        soundBar.fillAmount = PlayerPrefs.GetFloat("sound");
        // Keeps the screen awake while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (cam.GetComponent<AudioSource>().volume == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);
        }
        else
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);

        }
        if (cam2.GetComponent<AudioSource>().volume == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }
        else
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);

        }



        // Scene objects named "BG" and "BG3" must exist, or these lookups throw. bg3 is replaced
        // by the scene lookup here.
        GameObject.Find("BG").GetComponent<AudioSource>().enabled = true;
        bg3 = GameObject.Find("BG3").GetComponent<AudioSource>();
        bg3.enabled = true;



    }
    /// <summary>
    /// The first gun's panel follows gunselection, and the other five are always hidden.
    /// </summary>
    public void GunHide()
    {
        if (!gunselection)
        {
            gun1Detail.SetActive(false);

        }
        else
        {
            gun1Detail.SetActive(true);

        }
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);

    }

    /// <summary>
    /// Opens the level map. It sets levelSelection, shows the markers, resumes the map music bg3
    /// and re-enables the map camera.
    /// </summary>
    public void menustartbtn()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
		shopbtn.SetActive (false);
        bg3.Play();
        firstCamera.GetComponent<Camera>().enabled = true;
        gunselection = false;
        levelSelection = true;
        menuCamera.SetActive(false);
        shopManagerGm.SetActive(false);
        ShowTargetGm();
        secondcamera.SetActive(false);
        menuButtonGm.SetActive(false);
        levelButtonGm.SetActive(true);
        firstCamera.SetActive(true);










    }


    /// <summary>
    /// Raises music by 0.071 per click while the bar is at most 0.929. From 0, thirteen clicks
    /// reach about 0.923 and the fourteenth about 0.994; after that it stops. The value is saved
    /// and applied to both music sources.
    /// </summary>
    public void MusicIncrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (bar.fillAmount <= .929f)
        {
            bar.fillAmount = bar.fillAmount + 0.071f;
        }




        PlayerPrefs.SetFloat("music", bar.fillAmount);

        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");


        if (cam.GetComponent<AudioSource>().volume == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);
        }
        else
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);

        }

    }
    /// <summary>
    /// The music-on icon mutes: bar, both sources and the saved "music" go to 0, and the icons swap
    /// to off.
    /// </summary>
    public void music_on_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        //On music button.
        //Set music btn to off state.
        bar.fillAmount = 0;
        cam.GetComponent<AudioSource>().volume = 0;
        cam3.GetComponent<AudioSource>().volume = 0;

        PlayerPrefs.SetFloat("music", bar.fillAmount);

        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        if (PlayerPrefs.GetFloat("music") == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);
        }

    }
    /// <summary>
    /// The music-off icon restores full volume 1, saves it and swaps the icons to on.
    /// </summary>
    public void music_off_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        bar.fillAmount = 1;
        cam.GetComponent<AudioSource>().volume = 1;
        cam3.GetComponent<AudioSource>().volume = 1;

        PlayerPrefs.SetFloat("music", bar.fillAmount);

        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        if (PlayerPrefs.GetFloat("music") == 1)
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);
        }


    }
    /// <summary>
    /// Lowers music by 0.071 while at least 0.071 remains, so the bar stops near 0. The result is
    /// saved and applied to both music sources.
    /// </summary>
    public void MusicDecrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (bar.fillAmount >= .071f)
        {
            bar.fillAmount = bar.fillAmount - 0.071f;
        }
        PlayerPrefs.SetFloat("music", bar.fillAmount);
        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");

    }
    /// <summary>
    /// Saves "sound" as 0. Effects read that key each time they play, so later clicks are silent.
    /// </summary>
    public void sound_on_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        bar.fillAmount = 0f;

        PlayerPrefs.SetFloat("sound", bar.fillAmount);

        if (PlayerPrefs.GetFloat("sound") == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }

    }
    /// <summary>
    /// Sets effects to full volume 1, both on cam2's source and in the saved key, and swaps the
    /// icons to on.
    /// </summary>
    public void sound_off_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        bar.fillAmount = 1f;
        cam2.GetComponent<AudioSource>().volume = 1;

        PlayerPrefs.SetFloat("sound", bar.fillAmount);

        cam2.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");
        if (PlayerPrefs.GetFloat("sound") == 1)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }


    }
    /// <summary>
    /// Raises effects by the same 0.071 step and 0.929 ceiling as the music control, and shows the
    /// on icon.
    /// </summary>
    public void soundIncrease(Image bar)
    {

        AudioSource.PlayClipAtPoint(click, cam2.transform.position, PlayerPrefs.GetFloat("sound"));
        if (bar.fillAmount <= .929f)
        {
            bar.fillAmount = bar.fillAmount + 0.071f;
        }
        PlayerPrefs.SetFloat("sound", bar.fillAmount);


        soundon.SetActive(true);
        soundoff.SetActive(false);

        PlayerPrefs.GetFloat("sound");





    }
    /// <summary>
    /// Lowers effects by 0.071 while at least 0.071 remains, and saves the result.
    /// </summary>
    public void soundDecrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam2.transform.position, PlayerPrefs.GetFloat("sound"));
        if (bar.fillAmount >= .071f)
        {
            bar.fillAmount = bar.fillAmount - 0.071f;
        }
        PlayerPrefs.SetFloat("sound", bar.fillAmount);



    }
    /// <summary>
    /// Setting settingDialog makes Escape close settings instead of toggling the quit dialog.
    /// </summary>
    public void SettingBtnClick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        settingDialog = true;
        menuButtonGm.SetActive(false);
        title.SetActive(false);
        settingGO.SetActive(true);


    }


    public void settingclosebtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        settingGO.SetActive(false);
        menuButtonGm.SetActive(true);
        title.SetActive(true);
        settingDialog = false;

    }
    /// <summary>
    /// Leaves the shop: clears gunselection, store and the gun number, then reruns Start to rebuild
    /// the title screen. levelSelection is left as it is.
    /// </summary>
    public void backtomenu()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        gunselection = false;
        GunHanddle.gunnumber = 0;
        bg3.Play();
        store = false;
        Start();

    }

    /// <summary>
    /// Toggles the quit dialog. Opening it hides the title, menu buttons, cash and shop button, and
    /// closing it restores them.
    /// </summary>
    public void ExitBtnClick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        quitDialog = !quitDialog;
        if (quitDialog)
        {
            quitGO.SetActive(true);
            menuButtonGm.SetActive(false);
            title.SetActive(false);
            cash.SetActive(false);
			shopbtn.SetActive (false);
        
        }
        else
        {
            quitGO.SetActive(false);
            menuButtonGm.SetActive(true);
            title.SetActive(true);
            cash.SetActive(true);
			shopbtn.SetActive (true);
        }

    
    }
    public void yesbtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        // Application.Quit closes a built player; it has no effect inside the editor.
        Application.Quit();
    }
    /// <summary>
    /// Closes the dialog as ExitBtnClick's closing call does, so the next Escape opens it again.
    /// </summary>
    public void nobtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        quitDialog = false;
        quitGO.SetActive(false);
        menuButtonGm.SetActive(true);
        title.SetActive(true);
        cash.SetActive(true);
		shopbtn.SetActive (true);
    }


    /// <summary>
    /// Opens an external store page with the system handler after the click sound.
    /// </summary>
    public void morebtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
    }
    public void sharebtnclick()
    {


        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.citysniper");
    }
    /// <summary>
    /// Shows all ten markers and the back button. mission1Backbtnclick invokes it 3 seconds after a
    /// briefing closes.
    /// </summary>
    public void ShowTargetGm()
    {
        L1.SetActive(true);
        L2.SetActive(true);
        L3.SetActive(true);
        L4.SetActive(true);
        L5.SetActive(true);
        L6.SetActive(true);
        L7.SetActive(true);
        L8.SetActive(true);
        L9.SetActive(true);
        L10.SetActive(true);
        backToMenu.SetActive(true);
    }
    /// <summary>
    /// Hides the briefing panels as well as the markers, so each mission entry clears the map
    /// before zooming in.
    /// </summary>
    public void HideTargetGM()
    {
        Mission1DetailGM.SetActive(false);
        Mission2DetailGM.SetActive(false);
        Mission3DetailGM.SetActive(false);
        Mission4DetailGM.SetActive(false);
        Mission5DetailGM.SetActive(false);
        Mission6DetailGM.SetActive(false);
        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        backToMenu.SetActive(false);

    }

    /// <summary>
    /// Loads the level chosen by selectedMission, which the mission buttons set from 1 to 5. For any
    /// other value no scene is loaded. The loading overlay is turned on first so it is visible while
    /// the scene loads.
    /// </summary>
    public void PlaybtnClick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
		Loading.SetActive (true);
		
        #region
        if (selectedMission == 1)
        {
			Application.LoadLevel ("Level1");
        }
        if (selectedMission == 2)
        {
			Application.LoadLevel ("Level2");
        }
        if (selectedMission == 3)
        {
			Application.LoadLevel ("Level3");
        }
        if (selectedMission == 4)
        {
			Application.LoadLevel ("Level4");
        }
        if (selectedMission == 5)
        {
			Application.LoadLevel ("Level5");
        }
		#endregion
    }
    /// <summary>
    /// These variants load a fixed scene regardless of selectedMission, with the overlay turned on
    /// first.
    /// </summary>
    public void PlaybtnClicktwo()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
		Loading.SetActive (true);
		Application.LoadLevel("Level2");
    }
    public void PlaybtnClickthree()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
		Loading.SetActive (true);
		Application.LoadLevel("Level3");
    }
    public void PlaybtnClickfour()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
		Loading.SetActive (true);
		Application.LoadLevel("Level4");
    }
    public void PlaybtnClickfive()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
		Loading.SetActive (true);
		Application.LoadLevel("Level5");
    }
    public void PlaybtnClicksix()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
		Loading.SetActive (true);
		Application.LoadLevel("Level6");
    }

    /// <summary>
    /// Invoked by name after a mission button's delay, so the panel appears only after the camera
    /// has moved.
    /// </summary>
    public void Mission1DetailFun()
    {
        Mission1DetailGM.SetActive(true);
    }
    public void Mission2DetailFun()
    {
        Mission2DetailGM.SetActive(true);
    }
    public void Mission3DetailFun()
    {
        Mission3DetailGM.SetActive(true);
    }
    public void Mission4DetailFun()
    {
        Mission4DetailGM.SetActive(true);
    }
    public void Mission5DetailFun()
    {
        Mission5DetailGM.SetActive(true);
    }
    public void Mission6DetailFun()
    {
        Mission6DetailGM.SetActive(true);
    }


    /// <summary>
    /// Opens an external social page.
    /// </summary>
    public void faceBookBtnClick()
    {
        Application.OpenURL("https://www.facebook.com/examplestudio");


    }
    /// <summary>
    /// Opens mission 1's briefing. selectedMission comes from the button's argument and selects both
    /// the briefing text and the level to load. The camera zooms to FOV 50 and follows the scene
    /// object named "SoldierTarget1", which must exist, and the panel appears 3 seconds later.
    /// </summary>
    public void mission1btnclick(int mission)
    {
		comingsoon.SetActive (false);
		shopbtn.SetActive (false);
        selectedMission = mission;

        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        missionDetailDialog = true;
        // animationRun keeps Escape from closing the briefing until TypeText reaches the end of
        // the message.
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        HideTargetGM();

        Invoke("Mission1DetailFun", 3f);
        // Only this entry enables the follow component. The other mission entries swap its target.
        firstCamera.GetComponent<SmoothCameraFollow>().enabled = true;

        enemyTransform = GameObject.Find("SoldierTarget1").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;




    }
    /// <summary>
    /// Invoked 2 seconds after a briefing closes. It clears LoadLevel.levelbool and empties the
    /// typed text a second time.
    /// </summary>
    public void le()
    {
        LoadLevel.levelbool = false;
        AllText.text = string.Empty;
    }
    /// <summary>
    /// Closes a briefing. selectedMission is cleared and an empty message is started so nothing more
    /// is typed. The camera drops its follow target and returns to FOV 65 looking down at 70
    /// degrees, and the map markers return after 3 seconds.
    /// </summary>
    public void mission1Backbtnclick()
    {
		comingsoon.SetActive (false);
        playbtn1.SetActive(false);
        selectedMission = 0;
        // Stops any typing coroutine on this component. Pending Invoke calls are separate and
        // still run.
        StopAllCoroutines();
        AllText.text = string.Empty;
        message = string.Empty;
        // With message empty, this TypeText runs no iterations and ends at once.
        StartCoroutine(TypeText());
        playbtn1.SetActive(false);
        Invoke("le", 2f);

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        missionDetailDialog = false;
        firstCamera.GetComponent<Camera>().fieldOfView = 65;
        Invoke("ShowTargetGm", 3f);
        firstCamera.GetComponent<SmoothCameraFollow>().target = null;
        firstCamera.transform.eulerAngles = new Vector3(70, 0, 0);
        Mission1DetailGM.SetActive(false);
        Mission2DetailGM.SetActive(false);
        Mission3DetailGM.SetActive(false);
        Mission4DetailGM.SetActive(false);
        Mission5DetailGM.SetActive(false);
        Mission6DetailGM.SetActive(false);

    }
    /// <summary>
    /// Entry used by level 1's completion chain. It clears the text first because TypeText's end
    /// check compares the whole text. It zooms to FOV 45, targets "SoldierTarget2" and shows panel
    /// 2 after 3 seconds.
    /// </summary>
    public void mission2btnclick()
    {
        AllText.text = string.Empty;
        message = string.Empty;
        StartCoroutine(TypeText());
		shopbtn.SetActive (false);
		comingsoon.SetActive (false);
        selectedMission = 2;
        animationRun = true;
        missionDetailDialog = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 45;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission2DetailFun", 3f);
        HideTargetGM();
        enemyTransform = GameObject.Find("SoldierTarget2").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;

    }
    /// <summary>
    /// Level 2's chain entry: FOV 40, target "SoldierTarget3", and panel 3 after 3 seconds. AllText
    /// is not cleared here.
    /// </summary>
    public void mission3btnclick()
    {
		shopbtn.SetActive (false);
		comingsoon.SetActive (false);
        selectedMission = 3;
        animationRun = true;
        missionDetailDialog = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 40;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission3DetailFun", 3f);
        HideTargetGM();
        enemyTransform = GameObject.Find("SoldierTarget3").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;

    }
    /// <summary>
    /// Level 3's chain entry: FOV 50, target "SoldierTarget4", and panel 4 after 2 seconds rather
    /// than 3.
    /// </summary>
    public void mission4btnclick()
    {
		shopbtn.SetActive (false);
		comingsoon.SetActive (false);
        selectedMission = 4;
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission4DetailFun", 2f);
        HideTargetGM();
        enemyTransform = GameObject.Find("SoldierTarget4").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;

    }
    /// <summary>
    /// Level 4's chain entry: FOV 50, target "SoldierTarget5", and panel 5 after 3 seconds.
    /// </summary>
    public void mission5btnclick()
    {
		shopbtn.SetActive (false);
		comingsoon.SetActive (false);
        selectedMission = 5;
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission5DetailFun", 3f);
        HideTargetGM();
        enemyTransform = GameObject.Find("SoldierTarget5").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;

    }
    /// <summary>
    /// Level 5's chain entry. It shows only the coming-soon object and sets no mission, dialog flag
    /// or camera target.
    /// </summary>
    public void mission6btnclick()
    {
        comingsoon.SetActive(true);

    }
}
