/*
 * Drives the menu script's volume settings, gun shop, mission map with its typed briefing, and
 * quit dialog. Scene builds the objects the script reads. Each test runs a frame before acting, so
 * start-up has applied the saved prefs and locks. Timed steps such as the camera move to a
 * briefing and the letter-by-letter typing are checked on both sides of their delay.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>Lays out the Menu scene: the music objects, the cameras, image markers and the hidden panels.</summary>
	static menu Scene ()
	{
		Add<AudioSource> ("BG");
		Add<AudioSource> ("BG3");
		var m = Add<menu> ("menu");
		// The cam objects carry the audio sources the volumes go to: cam and cam3 take music, and
		// cam2 takes sound.
		m.cam = Add<AudioSource> ("cam").gameObject;
		m.cam2 = Add<AudioSource> ("cam2").gameObject;
		m.cam3 = Add<AudioSource> ("cam3").gameObject;
		m.firstCamera = Add<Camera> ("firstCamera").gameObject;
		m.firstCamera.AddComponent<SmoothCameraFollow> ();
		Fill (m);
		foreach (var f in typeof (menu).GetFields ())
			if (Regex.IsMatch (f.Name, @"^(L\d+|level\drotat)$"))
				((GameObject)f.GetValue (m)).AddComponent<Image> ();
		m.quitGO.SetActive (false);
		m.settingGO.SetActive (false);
		m.playbtn1.SetActive (false);
		for (int i = 1; i <= 5; i++)
			new GameObject ("SoldierTarget" + i);
		return m;
	}

	static float Volume (GameObject go)
	{
		return go.GetComponent<AudioSource> ().volume;
	}

	[Fact]
	public void SettingsSaveAndApplyVolumesAndEscapeClosesThePanel ()
	{
		PlayerPrefs.SetFloat ("sound", 0.5f);
		menu m = Scene ();
		Host.Frame ();
		// Unsaved music reads as 0, while the saved sound of 0.5 sets both the bar and cam2.
		Assert.Equal (0f, m.musicBar.fillAmount);
		Assert.Equal (0.5f, m.soundBar.fillAmount);
		Assert.Equal (0.5f, Volume (m.cam2));
		Assert.True (m.musicoff.activeSelf && !m.musicon.activeSelf);
		Assert.True (m.soundon.activeSelf && !m.soundoff.activeSelf);

		// One step raises music from 0 to 0.071 and turns the music-on marker on.
		m.MusicIncrease (m.musicBar);
		Assert.Equal (0.071f, PlayerPrefs.GetFloat ("music"));
		Assert.Equal (0.071f, Volume (m.cam));
		Assert.Equal (0.071f, Volume (m.cam3));
		Assert.True (m.musicon.activeSelf && !m.musicoff.activeSelf);

		// music_on_btn_click mutes music, taking the saved volume, the applied volumes and the bar
		// to 0.
		m.music_on_btn_click (m.musicBar);
		Assert.Equal (0f, PlayerPrefs.GetFloat ("music"));
		Assert.Equal (0f, Volume (m.cam) + Volume (m.cam3) + m.musicBar.fillAmount);
		Assert.True (m.musicoff.activeSelf && !m.musicon.activeSelf);

		// sound_off_btn_click sets sound to full, 1.
		m.sound_off_btn_click (m.soundBar);
		Assert.Equal (1f, PlayerPrefs.GetFloat ("sound"));
		Assert.Equal (1f, Volume (m.cam2));

		m.SettingBtnClick ();
		Assert.True (m.settingGO.activeSelf);
		Assert.False (m.title.activeSelf);
		// Escape closes the settings and brings back the title and menu buttons.
		Press ("escape");
		Assert.False (m.settingGO.activeSelf);
		Assert.True (m.title.activeSelf && m.menuButtonGm.activeSelf);
	}

	[Fact]
	public void ShopBuysGunTwoWithSavedCashAndShowsNext ()
	{
		PlayerPrefs.SetInt ("totalcash", 10000);
		menu m = Scene ();
		Host.Frame ();
		Assert.Equal ("10000", m.highscroe.text);
		// startbtnclick opens the shop on gun 1 and hides the title.
		m.startbtnclick ();
		Assert.True (m.shopManagerGm.activeSelf && m.gun1Detail.activeSelf && m.nextbtn0.activeSelf);
		Assert.False (m.title.activeSelf);

		m.gun3detailbtnclick ();
		Assert.True (m.gun3Detail.activeSelf && m.purchasebtn2.activeSelf);
		Assert.Equal (0.7f, m.damagePower.fillAmount);
		// Gun 3 costs 7000, so 10000 leaves 3000. The purchase saves unlockgun2 and swaps its
		// purchase button for the next button.
		m.Purchasebtnclick ();
		Assert.Equal (3000, PlayerPrefs.GetInt ("totalcash"));
		Assert.Equal ("3000", m.highscroe.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockgun2"));
		Assert.True (m.nextbtn2.activeSelf);
		Assert.False (m.purchasebtn2.activeSelf);

		// Escape in the shop goes back to the title, which still knows gun 2 is bought.
		Press ("escape");
		Assert.True (m.title.activeSelf);
		Assert.False (m.shopManagerGm.activeSelf);
		Assert.True (m.nextbtn2.activeSelf);
	}

	[Fact]
	public void TooLittleCashRefusesAndOpensInAppPanelWhileExactPriceBuys ()
	{
		// 6999 is one short of gun 3's price of 7000.
		PlayerPrefs.SetInt ("totalcash", 6999);
		menu m = Scene ();
		Host.Frame ();
		Assert.Equal (0f, m.notenoughmoney.color.a);
		m.startbtnclickStore ();
		Assert.True (m.purchased.activeSelf);
		m.gun3detailbtnclick ();
		// A refused purchase keeps the cash, opens the in-app panel and makes the not-enough-money
		// text fully opaque.
		m.Purchasebtnclick ();
		Assert.Equal (6999, PlayerPrefs.GetInt ("totalcash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("unlockgun2"));
		Assert.Equal ("6999", m.highscroe.text);
		Assert.True (m.inAppGO.activeSelf && m.purchasebtn2.activeSelf);
		Assert.Equal (1f, m.notenoughmoney.color.a);

		// Escape closes only the in-app panel and hides the message.
		Press ("escape");
		Assert.False (m.inAppGO.activeSelf);
		Assert.Equal (0f, m.notenoughmoney.color.a);
		Assert.True (m.shopManagerGm.activeSelf);

		// Cash is read afresh: exactly the price is enough.
		PlayerPrefs.SetInt ("totalcash", 7000);
		m.Purchasebtnclick ();
		Assert.Equal (0, PlayerPrefs.GetInt ("totalcash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockgun2"));
	}

	[Fact]
	public void MissionMapShowsLocksTypesBriefingAndPlaysLevelOne ()
	{
		PlayerPrefs.SetInt ("Level2Lock", 1);
		PlayerPrefs.SetInt ("Level3Lock", 1);
		menu m = Scene ();
		// With message1 set to "Go" and 0.1 seconds per letter, the typed text can be checked
		// after each letter.
		m.message1 = "Go";
		m.letterPause = 0.1f;
		Host.Frame ();
		// Saved locks for missions 2 and 3 open those missions, while 4 to 6 stay locked.
		Assert.True (m.p2.activeSelf && m.p3.activeSelf && !m.lock2.activeSelf && !m.lock3.activeSelf);
		Assert.True (m.lock4.activeSelf && m.lock5.activeSelf && m.lock6.activeSelf);
		Assert.False (m.p4.activeSelf || m.p5.activeSelf || m.p6.activeSelf);

		m.menustartbtn ();
		Assert.True (m.levelButtonGm.activeSelf && m.L1.activeSelf);
		Assert.False (m.menuButtonGm.activeSelf);
		Host.Frame ();
		// A frame later, the unlocked L3 is green and the locked L4 is white.
		Assert.Equal (Color.green, m.L3.GetComponent<Image> ().color);
		Assert.Equal (Color.white, m.L4.GetComponent<Image> ().color);

		// Mission 1 sets the first camera's field of view to 50, and its briefing opens between
		// 2.9 and 3.1 seconds later.
		m.mission1btnclick (1);
		Assert.Equal (50f, m.firstCamera.GetComponent<Camera> ().fieldOfView);
		Assert.False (m.L1.activeSelf);
		Host.Run (2.9f);
		Assert.False (m.Mission1DetailGM.activeSelf);
		Host.Run (0.2f);
		Assert.True (m.Mission1DetailGM.activeSelf);

		m.startwriting ();
		Host.Frame ();
		// One frame types the first letter. By 0.2 seconds the text is complete and the play
		// button shows.
		Assert.Equal ("G", m.AllText.text);
		Assert.False (m.playbtn1.activeSelf);
		Host.Run (0.2f);
		Assert.Equal ("Go", m.AllText.text);
		Assert.True (m.playbtn1.activeSelf);

		m.PlaybtnClick ();
		Assert.True (m.Loading.activeSelf);
		Host.Frame ();
		Assert.Equal ("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void BriefingClosesByEscapeOnlyOnceTypingEnds ()
	{
		menu m = Scene ();
		m.message2 = "Hold";
		m.letterPause = 0.1f;
		Host.Frame ();
		m.menustartbtn ();
		m.mission1btnclick (2);
		Host.Run (3.1f);
		m.startwriting ();
		Host.Frame ();
		// Escape during typing is ignored. Once "Hold" is typed, escape closes the briefing,
		// clears the text, sets the field of view back to 65 and brings back L1 within 3.1
		// seconds.
		Press ("escape");
		Assert.True (m.Mission1DetailGM.activeSelf);
		Host.Run (0.5f);
		Assert.Equal ("Hold", m.AllText.text);
		Press ("escape");
		Assert.False (m.Mission1DetailGM.activeSelf || m.playbtn1.activeSelf);
		Assert.Equal ("", m.AllText.text);
		Assert.Equal (65f, m.firstCamera.GetComponent<Camera> ().fieldOfView);
		Host.Run (3.1f);
		Assert.True (m.L1.activeSelf);
	}

	[Fact]
	public void CompletedLevelOnReturnToMapOpensNextBriefing ()
	{
		// Returning with levelSelection set and Level2 complete opens the map and clears the flag.
		// By 3.1 seconds mission 3's briefing is open with a field of view of 40.
		menu.levelSelection = true;
		UserInterface.level2complete = true;
		menu m = Scene ();
		Host.Frame ();
		Assert.True (m.levelButtonGm.activeSelf);
		Assert.False (UserInterface.level2complete);
		Host.Run (3.1f);
		Assert.True (m.Mission3DetailGM.activeSelf);
		Assert.Equal (3, menu.selectedMission);
		Assert.Equal (40f, m.firstCamera.GetComponent<Camera> ().fieldOfView);
	}

	[Fact]
	public void EscapeOnMapOpensShopOneSecondLater ()
	{
		menu m = Scene ();
		Host.Frame ();
		m.menustartbtn ();
		// Escape on the map opens the shop on gun 1 between 0.9 and 1.1 seconds later. It also
		// switches the selection statics and leaves gun number 0.
		Press ("escape");
		Host.Run (0.9f);
		Assert.False (m.shopManagerGm.activeSelf);
		Host.Run (0.2f);
		Assert.True (m.shopManagerGm.activeSelf && m.gun1Detail.activeSelf);
		Assert.True (menu.gunselection && !menu.levelSelection);
		Assert.Equal (0, GunHanddle.gunnumber);
	}

	[Fact]
	public void EscapeOnTitleTogglesQuitDialogAndYesQuits ()
	{
		menu m = Scene ();
		Host.Frame ();
		// Escape on the title opens the quit dialog in place of cash, title and shop. No brings
		// them back, and Yes prints Application.Quit.
		Press ("escape");
		Assert.True (m.quitGO.activeSelf);
		Assert.False (m.cash.activeSelf || m.title.activeSelf || m.shopbtn.activeSelf);
		m.nobtnclick ();
		Assert.False (m.quitGO.activeSelf);
		Assert.True (m.cash.activeSelf && m.title.activeSelf && m.shopbtn.activeSelf);
		Press ("escape");
		Assert.True (m.quitGO.activeSelf);
		Assert.False (m.cash.activeSelf);
		m.nobtnclick ();
		Assert.True (m.cash.activeSelf && m.menuButtonGm.activeSelf);
		Assert.Contains ("Application.Quit", Printed (m.yesbtnclick));
	}
}
