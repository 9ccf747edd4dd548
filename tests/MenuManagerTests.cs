/*
 * Drives Menu_Manager's volume toggles, gun store, mission picker and back and quit flow by
 * calling its handlers and giving simulated input. Menu builds the scene before each test and runs
 * one frame, so the script's start-up has read the saved prefs. Tests that need a different start
 * set prefs or statics before calling Menu. Delayed effects are checked on both sides of their
 * delay, and text printed by ad or application calls is caught with Printed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuManagerTests : GameTest
{
	/// <summary>
	/// Kept as fields so tests can check the volumes the script sets on them.
	/// </summary>
	AudioSource music, sound;

	// The Menu scene: the two sources the script finds by name, the main camera, and the manager.
	Menu_Manager Menu ()
	{
		music = Add<AudioSource> ("BG");
		sound = Add<AudioSource> ("BG_Sound");
		Add<Camera> ("Main Camera").gameObject.tag = "MainCamera";
		Menu_Manager menu = Fill (Add<Menu_Manager> ("Menu_Manager"));
		// The buy tests click this Button through onClick, so whatever listener the script adds is
		// what buys.
		menu.gun_Status_Buy.AddComponent<Button> ();
		foreach (GameObject card in new [] { menu.lvl_1_Detail, menu.lvl_2_Detail, menu.lvl_3_Detail, menu.lvl_4_Detail, menu.lvl_5_Detail, menu.lvl_6_Detail })
			card.AddComponent<Image> ();
		menu.quit_GO.SetActive (false);
		menu.loadingScreen.SetActive (false);
		// One frame lets the script's start-up run before the test acts.
		Host.Frame ();
		return menu;
	}

	[Fact]
	public void FirstLaunchSavesDefaultVolumesAndTheTogglesMute ()
	{
		Menu_Manager menu = Menu ();
		// With no saved prefs, the first launch stores music 0.3 and sound 0.8 and applies them.
		Assert.Equal (0.3f, PlayerPrefs.GetFloat ("music"));
		Assert.Equal (0.8f, PlayerPrefs.GetFloat ("sound"));
		Assert.Equal (0.3f, music.volume);
		Assert.Equal (0.8f, sound.volume);
		Assert.Same (menu.musicOnSprite, menu.musicImage.sprite);
		menu.musicbtnclick ();
		Assert.Equal (0f, PlayerPrefs.GetFloat ("music"));
		Assert.Equal (0f, music.volume);
		Assert.Same (menu.musicOffSprite, menu.musicImage.sprite);
		menu.sound_on_btn_click ();
		// The sound toggle takes effect between 0.06 and 0.12 seconds after the click.
		Host.Run (0.06f);
		Assert.Equal (0.8f, PlayerPrefs.GetFloat ("sound"));
		Host.Run (0.06f);
		Assert.Equal (0f, PlayerPrefs.GetFloat ("sound"));
		Assert.Same (menu.soundOFfSprite, menu.soundImage.sprite);
	}

	[Fact]
	public void LaterLaunchKeepsSavedMutesAndTheTogglesTurnThemBackOn ()
	{
		// The once keys mark an earlier launch, so the unsaved music and sound prefs read as 0 and
		// both start muted.
		PlayerPrefs.SetFloat ("once", 0.5f);
		PlayerPrefs.SetFloat ("oncesound", 0.8f);
		Menu_Manager menu = Menu ();
		Assert.Equal (0f, music.volume);
		Assert.Equal (0f, sound.volume);
		Assert.Same (menu.musicOffSprite, menu.musicImage.sprite);
		Assert.Same (menu.soundOFfSprite, menu.soundImage.sprite);
		menu.musicbtnclick ();
		menu.sound_on_btn_click ();
		Host.Run (0.12f);
		// Toggling from mute sets full volume, 1.
		Assert.Equal (1f, music.volume);
		Assert.Same (menu.musicOnSprite, menu.musicImage.sprite);
		Assert.Equal (1f, PlayerPrefs.GetFloat ("sound"));
		Assert.Same (menu.soundOnSprite, menu.soundImage.sprite);
	}

	[Fact]
	public void StoreBuysTheSecondGunWithSavedCash ()
	{
		PlayerPrefs.SetInt ("totalcash", 2500);
		Menu_Manager menu = Menu ();
		menu.storeBtnClick ();
		// The store panel is up after a second.
		Host.Run (1f);
		Assert.True (menu.panel_Go.activeSelf);
		menu.gun2detailbtnclick ();
		Assert.True (menu.gun2_Img_GO.activeSelf);
		Assert.Equal (0.6f, menu.damage_Img.fillAmount);
		Assert.True (menu.gun_Status_Buy.activeSelf);
		// Buying gun 2 with 2500 leaves 500, so its price is 2000. The purchase saves unlockgun1
		// and selects gun number 1.
		menu.gun_Status_Buy.GetComponent<Button> ().onClick.Invoke ();
		Assert.Equal (500, PlayerPrefs.GetInt ("totalcash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockgun1"));
		Assert.Equal (1, GunHanddle.gunnumber);
		Assert.Equal ("500", menu.totalCAsh.text);
		Assert.False (menu.gun_Status_Buy.activeSelf);
		Assert.False (menu.cash2.gameObject.activeSelf);
	}

	[Fact]
	public void BuyButtonBuysOnlyTheGunShownLastAndRefusesWithoutTheFullPrice ()
	{
		PlayerPrefs.SetInt ("totalcash", 4000);
		Menu_Manager menu = Menu ();
		Button buy = menu.gun_Status_Buy.GetComponent<Button> ();
		// Gun 3 is shown last, so the buy is for it. 4000 is short, and with 6000 the buy costs
		// 5000, leaving 1000, unlocking gun 2 and keeping gun 1 locked.
		menu.gun2detailbtnclick ();
		menu.gun3detailbtnclick ();
		buy.onClick.Invoke ();
		Assert.Equal (4000, PlayerPrefs.GetInt ("totalcash"));
		Assert.True (menu.gun_Status_Buy.activeSelf);
		PlayerPrefs.SetInt ("totalcash", 6000);
		buy.onClick.Invoke ();
		Assert.Equal (1000, PlayerPrefs.GetInt ("totalcash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("unlockgun1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockgun2"));
		Assert.Equal (2, GunHanddle.gunnumber);
	}

	[Fact]
	public void MissionPickerWipesInSwipesThroughLocksAndLoadsTheLevel ()
	{
		Menu_Manager menu = Menu ();
		menu.missionBtnClick ();
		Assert.True (menu.loadingScreen.activeSelf);
		// The interstitial is printed within 4.9 seconds, and the loading screen and menu close
		// between 4.9 and 5.1.
		Assert.Contains ("ShowInterstitail", Printed (() => Host.Run (4.9f)));
		Assert.True (menu.MenuGO.activeSelf);
		Host.Run (0.2f);
		Assert.False (menu.loadingScreen.activeSelf);
		Assert.False (menu.MenuGO.activeSelf);
		Host.Run (1f);
		Assert.Equal (1f, menu.bG_Image.fillAmount);
		Assert.True (menu.lvls_Detail.activeSelf);
		Assert.True (menu.lvl_1_Detail.activeSelf);
		Assert.False (menu.leftArrow.activeSelf);
		// Swiping left shows mission 2 locked, with its message. Once Level2Lock is saved, going
		// right and back shows it playable with an empty message.
		menu.OnSwipeLeft ();
		Assert.True (menu.lvl_2_Detail.activeSelf);
		Assert.True (menu.lockM2.activeSelf);
		Assert.False (menu.startM2.activeSelf);
		Assert.Equal ("Complete previous mission to play this.", menu.unLockMsg.text);
		PlayerPrefs.SetInt ("Level2Lock", 1);
		menu.OnSwipeRight ();
		menu.OnSwipeLeft ();
		Assert.True (menu.startM2.activeSelf);
		Assert.False (menu.lockM2.activeSelf);
		Assert.Equal ("", menu.unLockMsg.text);
		// load_Level with "3" loads Level3 on the next frame.
		Assert.DoesNotContain ("couldn't be called", Printed (() => menu.load_Level ("3")));
		Host.Frame ();
		Assert.Equal ("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void ReturningFromACompletedLevelOpensThePickerOnTheNextMission ()
	{
		// Statics set before Menu make start-up act as a return from a finished Level2. The picker
		// opens on mission 3 and the flag is cleared.
		Menu_Manager.home_ScreenBool = false;
		Menu_Manager.mission_After = true;
		UserInterface.level2complete = true;
		Menu_Manager menu = Menu ();
		Host.Run (6f);
		Assert.True (menu.lvl_3_Detail.activeSelf);
		Assert.False (menu.lvl_1_Detail.activeSelf);
		Assert.False (UserInterface.level2complete);
	}

	[Fact]
	public void MouseSwipesMoveThePickerBackClosesItAndTheDelayedLoadUsesTheSavedLevel ()
	{
		Menu_Manager menu = Menu ();
		menu.missionss ();
		Host.Run (1f);
		Assert.True (menu.lvl_1_Detail.activeSelf);
		// Pressing at x 800 and releasing at 400 is a leftward drag that moves to mission 2, and
		// the reverse drag goes back to mission 1.
		Host.SetMouse (new Vector3 (800, 300), true);
		Host.Frame ();
		Host.SetMouse (new Vector3 (400, 300), false);
		Host.Frame ();
		Assert.True (menu.lvl_2_Detail.activeSelf);
		Host.SetMouse (new Vector3 (400, 300), true);
		Host.Frame ();
		Host.SetMouse (new Vector3 (800, 300), false);
		Host.Frame ();
		Assert.True (menu.lvl_1_Detail.activeSelf);
		Assert.False (menu.soundImage.gameObject.activeSelf);
		// Escape from the picker brings back the menu and its sound and music buttons.
		Press ("escape");
		Assert.True (menu.MenuGO.activeSelf);
		Assert.True (menu.soundImage.gameObject.activeSelf && menu.musicImage.gameObject.activeSelf);
		// The delayed load takes its level from qwe, so "5" loads Level5.
		menu.qwe = "5";
		menu.delaylevelLoad ();
		Host.Frame ();
		Assert.Equal ("Level5", Application.loadedLevelName);
	}

	[Fact]
	public void BackLeavesTheStoreThenTogglesTheQuitDialogAndYesQuits ()
	{
		Menu_Manager menu = Menu ();
		menu.storeBtnClick ();
		Host.Run (1f);
		Host.PressKey ("escape");
		// Within 0.04 seconds, escape in the store returns to the menu, hides panel, models and
		// background, and resets the fill to 0.
		Host.Run (0.04f);
		Assert.True (menu.MenuGO.activeSelf);
		Assert.False (menu.panel_Go.activeSelf);
		Assert.False (menu.guns_Model_All.activeSelf);
		Assert.False (menu.bG_Image.gameObject.activeSelf);
		Assert.Equal (0f, menu.bG_Image.fillAmount);
		Assert.False (menu.quit_GO.activeSelf);
		// EscapeFuncition opens the quit dialog in place of the menu, and quitFunction closes it
		// again.
		menu.EscapeFuncition ();
		Assert.True (menu.quit_GO.activeSelf);
		Assert.False (menu.MenuGO.activeSelf);
		menu.quitFunction ();
		Assert.False (menu.quit_GO.activeSelf);
		Assert.True (menu.MenuGO.activeSelf);
		Assert.Contains ("Application.Quit", Printed (menu.Yes_Btn_Click));
		Assert.Contains ("Application.OpenURL", Printed (menu.more_BtnClick));
	}
}
