/*
 * Drives the mission interface and the level start managers through simulated time and key
 * presses, and checks the panels, saved preferences, sounds, time scale and loaded levels that
 * result. Ui and Character build a level's interface in the hidden state that each test expects.
 * Guns supplies six disabled Gun objects, so a test can tell when a start manager enables them.
 * Heard checks which clips the interface's AudioSource has played.
 */
using SWS;
using UnityEngine;
using Xunit;

public class MissionFlowTests : GameTest
{
	/// <summary>Lays out a level's User Interface as its scene holds it: panels hidden, a boss, the gun.</summary>
	static UserInterface Ui (string level)
	{
		Host.Reset (level);
		var ui = Fill (Add<UserInterface> ("User Interface"));
		ui.gameObject.AddComponent<AudioSource> ();
		ui.boosGO = Character ("Boss", ui).gameObject;
		// Tests expect this tagged object to be gone once a mission completes or fails.
		new GameObject ("Sniper") { tag = "gun" };
		// Hiding every panel first means any panel found active later was turned on by the code
		// under test.
		foreach (GameObject panel in new [] { ui.LevelFailGM, ui.LevelCompleteGM, ui.pauseGM, ui.tip1, ui.tip2, ui.healthEmpty, ui.civiliankilled, ui.blood })
			panel.SetActive (false);
		return ui;
	}

	static Hit_Body Character (string name, UserInterface ui)
	{
		var body = Add<Hit_Body> (name);
		body.obj1 = ui;
		body.splineAnim = body.gameObject.AddComponent<splineMove> ();
		body.EnemyAnim = body.gameObject.AddComponent<Animator> ();
		return body;
	}

	/// <summary>Six guns, disabled until play starts, also set as the manager's gun1…gun6 if it has them.</summary>
	static GameObject[] Guns (object manager)
	{
		var guns = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			var gun = Add<Gun> ("Gun" + i);
			gun.enabled = false;
			guns [i] = gun.gameObject;
			// The null-conditional skips managers that have no matching gunN field, so the same
			// helper serves every start manager.
			manager.GetType ().GetField ("gun" + (i + 1))?.SetValue (manager, guns [i]);
		}
		return guns;
	}

	static bool Heard (AudioClip clip)
	{
		// Looks the interface up by name, so it relies on Ui having named it "User Interface".
		return GameObject.Find ("User Interface").GetComponent<AudioSource> ().oneShots.Contains (clip);
	}

	[Fact]
	public void LevelOneFadesInThenStartsPlayWithSixGuns ()
	{
		Add<AudioSource> ("soundController");
		var start = Fill (Add<StartManagerLevelone> ("StartManager"));
		start.gun = Guns (start);
		start.gamePlay.SetActive (false);
		start.player.SetActive (false);
		// At 5.1 s the player is still inactive and the fade image is less than half opaque. By
		// 5.5 s play has started.
		Host.Run (5.1f);
		Assert.False (start.player.activeSelf);
		Assert.True (start.imgColor.color.a < 0.5f);
		Host.Run (0.4f);
		Assert.True (start.gamePlay.activeSelf && start.player.activeSelf);
		Assert.All (start.gun, g => Assert.True (g.GetComponent<Gun> ().enabled));
		// Unity's overloaded equality reports a destroyed object as null, so this checks that the
		// start manager removed itself.
		Assert.True (start == null);
	}

	[Fact]
	public void BriefingsTypeTheirMessageOrStartPlayAtOnce ()
	{
		Add<AudioSource> ("soundController");
		var two = Fill (Add<StartManagerLeveltwo> ("Two"));
		GameObject[] twoGuns = Guns (two);
		two.camerea.SetActive (false);
		Host.Run (7.9f);
		Assert.True (two.camerea.activeSelf);
		Assert.False (two.player.activeSelf);
		Host.Run (0.2f);
		Assert.True (two.player.activeSelf);
		// The player is active at 8.1 s but the guns are not yet enabled. They are enabled by 9.1
		// s.
		Assert.False (twoGuns [5].GetComponent<Gun> ().enabled);
		Host.Run (1f);
		Assert.True (twoGuns [5].GetComponent<Gun> ().enabled);

		StartMangarLevelFour.help = true;
		var four = Fill (Add<StartMangarLevelFour> ("Four"));
		four.message = "Go";
		Guns (four);
		var typer = Fill (Add<TyperEffectLevel3> ("Typer"));
		typer.message = "Hit";
		// Three letters at 0.1 s each finish well within the 0.9 s run, so the full text is
		// checked.
		typer.letterPause = 0.1f;
		Host.Run (0.6f);
		Assert.False (four.playBtn.activeSelf);
		Assert.True (four.panel.activeSelf);
		Host.Run (0.3f);
		Assert.Equal ("Go", four.AllText.text);
		Assert.True (four.playBtn.activeSelf);
		Assert.Equal ("Hit", typer.AllText.text);

		var played = Fill (Add<StartMangarLevelFour> ("Four again"));
		Guns (played);
		Host.Frame ();
		// This second level-four manager is expected to skip the briefing panel and start play in
		// the very next frame.
		Assert.True (played.player.activeSelf && played.pause.activeSelf);
		Assert.False (played.panel.activeSelf);
		Host.Run (1f);
		Assert.True (played.gun6.GetComponent<Gun> ().enabled);
	}

	[Fact]
	public void ScoringOnLevelTwoSavesCashUnlocksAndRollsTheCounter ()
	{
		UserInterface ui = Ui ("Level2");
		PlayerPrefs.SetInt ("totalcash", 500);
		Host.Run (0.6f);
		ui.scorefun ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Level3Lock"));
		Assert.True (Heard (ui.missioncompsound));
		Host.Run (0.9f);
		Assert.False (ui.LevelCompleteGM.activeSelf);
		Host.Run (0.2f);
		// 500 saved before scoring plus 1000 for one score gives 1500. The panel appears between
		// 0.9 s and 1.1 s after scoring.
		Assert.Equal (1500, PlayerPrefs.GetInt ("totalcash"));
		Assert.True (ui.LevelCompleteGM.activeSelf);
		Assert.Null (GameObject.FindWithTag ("gun"));
		Host.Run (1f);
		// The counter has rolled up to the 1000 earned, not to the 1500 saved total.
		Assert.Equal ("1000", ui.textShow.text);
	}

	[Fact]
	public void LevelSixCompletesOnlyAtTheFifthScoreAndLevelOneWaitsThreeSeconds ()
	{
		UserInterface ui = Ui ("Level6");
		Host.Run (0.6f);
		for (int i = 0; i < 4; i++)
			ui.scorefun ();
		Host.Run (1.5f);
		// Four scores are not enough on Level6. The fifth completes it, and the cash saved is 5 ×
		// 1000 = 5000.
		Assert.False (ui.LevelCompleteGM.activeSelf);
		ui.scorefun ();
		Host.Run (2.2f);
		Assert.Equal (5000, PlayerPrefs.GetInt ("totalcash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level7Lock"));
		Assert.Equal ("5000", ui.textShow.text);

		ui = Ui ("Level1");
		Host.Run (0.6f);
		ui.scorefun ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Level2Lock"));
		Host.Run (3.9f);
		// On Level1 the panel is still hidden 3.9 s after scoring and shows by 4.1 s.
		Assert.False (ui.LevelCompleteGM.activeSelf);
		Host.Run (0.2f);
		Assert.True (ui.LevelCompleteGM.activeSelf);
	}

	[Fact]
	public void FailShowsThePanelATenthOfASecondLaterWithOneTip ()
	{
		UserInterface ui = Ui ("Level2");
		Host.Frame ();
		ui.LevelFailDelayFun ();
		Host.Frame ();
		Assert.False (ui.LevelFailGM.activeSelf);
		Host.Run (0.1f);
		Assert.True (ui.LevelFailGM.activeSelf && ui.civiliankilled.activeSelf);
		// Exactly one of the two tips is shown.
		Assert.NotEqual (ui.tip1.activeSelf, ui.tip2.activeSelf);
		Assert.True (Heard (ui.missionfailsound));
		Assert.False (ui.pausebtn.activeSelf);
		Assert.Null (GameObject.FindWithTag ("gun"));
	}

	[Fact]
	public void DroneKillFailShowsHealthEmptyUntilTheNextMission ()
	{
		UserInterface ui = Ui ("Level2");
		Host.Frame ();
		UserInterface.healthOfPlayer = 0;
		// Both statics are set to stage a drone kill. The second mission, which sets neither,
		// expects the civilian panel and not the health panel.
		dronebulletmanage.dronebulletkilled = true;
		ui.LevelFailfun ();
		Assert.True (ui.healthEmpty.activeSelf && ui.blood.activeSelf);

		ui = Ui ("Level2");
		Host.Frame ();
		ui.LevelFailfun ();
		Assert.True (ui.civiliankilled.activeSelf && !ui.healthEmpty.activeSelf);
	}

	[Fact]
	public void AfterAFailOrACompletionFailAndPauseChangeNothing ()
	{
		UserInterface ui = Ui ("Level2");
		Host.Frame ();
		ui.LevelFailfun ();
		// After this count is taken, a repeated fail and an escape press must add no sound and
		// must not reopen the tips or the pause panel.
		int sounds = GameObject.Find ("User Interface").GetComponent<AudioSource> ().oneShots.Count;
		ui.tip1.SetActive (false);
		ui.tip2.SetActive (false);
		ui.LevelFailfun ();
		Press ("escape");
		Assert.False (ui.tip1.activeSelf || ui.tip2.activeSelf || ui.pauseGM.activeSelf);
		Assert.Equal (sounds, GameObject.Find ("User Interface").GetComponent<AudioSource> ().oneShots.Count);
		Assert.Equal (1f, Time.timeScale);

		ui = Ui ("Level2");
		Host.Run (0.6f);
		ui.scorefun ();
		// A fail requested after a completion must not show the fail panel.
		ui.LevelFailDelayFun ();
		Host.Run (1.2f);
		Assert.False (ui.LevelFailGM.activeSelf);
		Assert.True (ui.LevelCompleteGM.activeSelf);
	}

	[Fact]
	public void EscapePausesAndResumesAndButtonsLoadLevels ()
	{
		UserInterface ui = Ui ("Level2");
		Host.Frame ();
		Press ("escape");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (ui.pauseGM.activeSelf);
		Assert.False (ui.GunViewCamera.activeSelf);
		Press ("escape");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (ui.pauseGM.activeSelf);
		Assert.True (ui.GunViewCamera.activeSelf);

		// Restart is pressed while paused. The interface still exists after 0.2 s and is gone by
		// 0.4 s, with Level2 reloaded.
		Press ("escape");
		ui.restart ();
		Host.Run (0.2f);
		Assert.False (ui == null);
		Host.Run (0.2f);
		Assert.True (ui == null);
		Assert.Equal ("Level2", Application.loadedLevelName);

		ui = Ui ("Level2");
		Host.Frame ();
		ui.nextbtnclick ();
		Host.Frame ();
		Assert.Equal ("Level3", Application.loadedLevelName);

		ui = Ui ("Level3");
		Host.Frame ();
		ui.menubtnclick ();
		Host.Frame ();
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void CautionSendsTheBossAndLivingCiviliansRunningOnce ()
	{
		UserInterface ui = Ui ("Level2");
		Hit_Body living = Character ("Walker", ui), dead = Character ("Victim", ui);
		living.tag = dead.tag = "Civilian";
		Host.Run (0.6f);
		// A dead civilian must keep speed 1 while the boss and living civilians run at 2.5.
		dead.isEnemyDead = true;
		Press ("m");
		splineMove boss = ui.boosGO.GetComponent<splineMove> ();
		Assert.Equal (2.5f, boss.speed);
		Assert.Equal (2.5f, ui.boosGO.GetComponent<Animator> ().GetFloat ("Speed"));
		Assert.Equal (2.5f, living.splineAnim.speed);
		Assert.Equal (2.5f, living.EnemyAnim.GetFloat ("Speed"));
		Assert.Equal (1f, dead.splineAnim.speed);
		boss.speed = 1f;
		// The boss is reset by hand, so an unchanged speed after a second press shows that the
		// caution fires only once.
		Press ("m");
		Assert.Equal (1f, boss.speed);
	}
}
