/*
 * Plays out the level scripts' mission logic: enemies walking and dying, bosses and drones firing,
 * cars and rockets, and the ways a level is completed or failed. Tests start on Level1 unless they
 * reset to another level. Most begin with Ui, which builds the UserInterface that hit scripts
 * report to and hides its panels, so each test can check which panel a script turns on. Body
 * builds a killable enemy, Shoot passes a 10-damage hit straight to OnHit, and Part makes a tagged
 * collider. Timed checks sit just before and just after each delay, so they bracket when the
 * script acts.
 */
using SWS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests : GameTest
{
	/// <summary>
	/// Set by Ui and read by Body, so Ui has to run before any Body call.
	/// </summary>
	UserInterface ui;
	Hit_Body boss;

	/// <summary>
	/// Every test starts on Level1 with cleared prefs and statics, unless it resets to another
	/// level.
	/// </summary>
	public EnemyTests () : base ("Level1")
	{
	}

	// The mission's User Interface with its panels hidden, a gun, and a boss the caution can send running.
	void Ui ()
	{
		ui = Add<UserInterface> ("User Interface");
		ui.gameObject.AddComponent<AudioSource> ();
		new GameObject ("Gun").tag = "gun";
		// ui is set on the line above so Body can hand it to the boss as obj1. The boss is then
		// skipped when panels are hidden, so it stays active.
		ui.boosGO = (boss = Body ("Boss")).gameObject;
		Fill (ui);
		// Only public GameObject fields are hidden, after Fill has created any that were unset.
		foreach (var f in typeof (UserInterface).GetFields ())
			if (f.GetValue (ui) is GameObject g && g != ui.boosGO)
				g.SetActive (false);
	}

	Hit_Body Body (string name, string tag = "Untagged")
	{
		var b = Add<Hit_Body> (name);
		b.tag = tag;
		b.obj1 = ui;
		b.EnemyAnim = b.gameObject.AddComponent<Animator> ();
		b.splineAnim = b.gameObject.AddComponent<splineMove> ();
		// The spline mover starts disabled, so a test can see when the body's script switches it
		// on.
		b.splineAnim.enabled = false;
		b.gameObject.AddComponent<AudioSource> ();
		b.deathSound = new [] { new AudioClip (), new AudioClip () };
		return b;
	}

	// What the bullet plug-in does on a hit: OnHit with the collider struck.
	static void Shoot (AS_BulletHiter target, string tag = "Untagged", Transform parent = null)
	{
		var c = new GameObject ("Collider").AddComponent<Collider> ();
		c.tag = tag;
		c.transform.parent = parent;
		var bullet = Add<AS_Bullet> ("Bullet");
		// The numbers below build on this damage of 10, for example the head hit that leaves the
		// root at 70.
		bullet.Damage = 10;
		target.OnHit (new RaycastHit { collider = c }, bullet);
	}

	static Collider Part (string name, string tag = "Untagged")
	{
		var c = new GameObject (name).AddComponent<Collider> ();
		c.tag = tag;
		return c;
	}

	[Fact]
	public void EnemyWalksAfterItsDelayAndHeadAndBodyHitsKillScoreAndCompleteLevelOne ()
	{
		// The 500 saved cash becomes 2500 once the level completes, adding the 2000 scored by the
		// two kills.
		PlayerPrefs.SetInt ("totalcash", 500);
		Ui ();
		Hit_Body enemy = Body ("Enemy"), other = Body ("Other");
		enemy.time2On = 2;
		enemy.splineAnim.waypoints = new [] { new GameObject ("Far").transform };
		enemy.splineAnim.waypoints [0].position = new Vector3 (0, 0, 100);
		// With time2On at 2, the walker is still off at 1.9 seconds and on by 2.1.
		Host.Run (1.9f);
		Assert.False (enemy.splineAnim.enabled);
		Host.Run (0.2f);
		Assert.True (enemy.splineAnim.enabled);
		// A head hit stops the walk at once and kills, giving 1000 points, one kill and Level2's
		// unlock.
		Shoot (enemy, "Head");
		Vector3 stop = enemy.transform.position;
		Host.Run (0.5f);
		Assert.Equal (stop, enemy.transform.position);
		Assert.True (enemy.isEnemyDead);
		Assert.Equal (1000, UserInterface.score);
		Assert.Equal (1, Gun.totalkillenemy);
		Assert.Equal (1, PlayerPrefs.GetInt ("Level2Lock"));
		// An untagged body hit on a second enemy also kills, brings the score to 2000 and plays
		// one sound.
		Shoot (other);
		Assert.True (other.isEnemyDead);
		Assert.Equal (2000, UserInterface.score);
		Assert.Single (other.audioSourceGo.oneShots);
		Host.Run (3.6f);
		Assert.True (ui.LevelCompleteGM.activeSelf);
		Assert.Equal (2500, PlayerPrefs.GetInt ("totalcash"));
	}

	[Fact]
	public void DeadEnemyHitAgainScoresNothingAndCivilianHitFailsTheLevel ()
	{
		Ui ();
		Hit_Body enemy = Body ("Enemy"), civilian = Body ("Civilian", "Civilian");
		Host.Run (1);
		// A body hit kills and scores 1000 but leaves the kill count at 0. The head hit that
		// follows lands on a dead enemy and adds no score, kill or sound.
		Shoot (enemy);
		Shoot (enemy, "Head");
		Assert.Equal (1000, UserInterface.score);
		Assert.Equal (0, Gun.totalkillenemy);
		Assert.Single (enemy.audioSourceGo.oneShots);
		Shoot (civilian);
		Assert.True (civilian.isEnemyDead);
		// The civilian's death fails the level between 1.4 and 1.6 seconds later, shows the
		// civilian-killed panel and leaves the static civiliankillsound false.
		Host.Run (1.4f);
		Assert.False (ui.LevelFailGM.activeSelf);
		Host.Run (0.2f);
		Assert.True (ui.LevelFailGM.activeSelf && ui.civiliankilled.activeSelf);
		Assert.False (Hit_Body.civiliankillsound);
	}

	[Fact]
	public void EnemyDoesNotStartWalkingOnceTheCautionIsUp ()
	{
		Ui ();
		Hit_Body enemy = Body ("Enemy");
		enemy.time2On = 2;
		Host.Run (1);
		// Pressing m before the 2 second delay ends raises the caution by 2.5 seconds, and the
		// walker is never started.
		Host.PressKey ("m");
		Host.Run (1.5f);
		Assert.True (UserInterface.CautionBool);
		Assert.False (enemy.splineAnim.enabled);
	}

	[Fact]
	public void HeadHitTriplesTheDamageOnTheRootAndFailsExceptOnLevelThree ()
	{
		// Host.Reset and Ui rebuild the scene for each level, and the test's fields are simply
		// overwritten.
		foreach (string level in new [] { "Level1", "Level3" }) {
			Host.Reset (level);
			Ui ();
			var root = Add<Status> ("Root");
			var head = Add<Hit_Head> ("Head");
			head.transform.parent = root.transform;
			head.RootObject = root.gameObject;
			head.obj1 = ui;
			Host.Run (1);
			// The 10 damage is tripled to 30 and taken from the root's health, which ends at 70.
			// Only Level1 fails on it.
			Shoot (head);
			Host.Run (2);
			Assert.Equal (70f, root.health);
			Assert.Equal (level == "Level1", ui.LevelFailGM.activeSelf);
		}
	}

	[Fact]
	public void NormalHitFailsTheLevelWithAttackOnCar ()
	{
		Ui ();
		var car = Add<Hit_Normal> ("Car");
		Host.Run (1);
		Shoot (car);
		// The fail and the attack-on-car panel are up 1.6 seconds after the hit.
		Host.Run (1.6f);
		Assert.True (ui.attackoncarGO.activeSelf && ui.LevelFailGM.activeSelf);
	}

	[Fact]
	public void FourMiddleHitsOnTheCarCountBlastAndCompleteLevelFive ()
	{
		Host.Reset ("Level5");
		Ui ();
		var car = Fill (Add<Hit_Car> ("Car"));
		GameObject[] blasts = { car.exp1, car.exp2, car.exp3 };
		foreach (var b in blasts)
			b.SetActive (false);
		// Each hit's collider is parented under an object named Middle.
		Transform middle = new GameObject ("Middle").transform;
		Host.Run (1);
		for (int n = 1; n <= 4; n++) {
			Shoot (car, parent: middle);
			Host.Frame ();
			Assert.Equal (n + "/4", car.total_Kill.text);
			// Blast i shows once n ≥ i + 2, so the first, second and third blasts appear on hits
			// 2, 3 and 4.
			for (int i = 0; i < 3; i++)
				Assert.Equal (n >= i + 2, blasts [i].activeSelf);
			// Integer division makes n / 4 equal 0 for hits 1 to 3 and 1 on the fourth, when
			// Level6 unlocks.
			Assert.Equal (n / 4, PlayerPrefs.GetInt ("Level6Lock"));
		}
		Host.Run (1.1f);
		Assert.True (ui.LevelCompleteGM.activeSelf);
	}

	[Fact]
	public void EnemyShootsAtThePlayerEveryFireRateUntilItIsDead ()
	{
		Ui ();
		new GameObject ("Player").tag = "Player";
		new GameObject ("Point");
		Hit_Body enemy = Body ("Enemy");
		enemy.gameObject.AddComponent<Animation> ();
		var attack = enemy.gameObject.AddComponent<EnemyAttack> ();
		attack.fireposition = attack.transform;
		// The bullet template stays inactive, and FindGameObjectsWithTag returns only active
		// objects, so the counts below are of fired copies.
		Fill (attack).Bullets.SetActive (false);
		attack.Bullets.tag = "EnemyBullet";
		// The flash is on at 0.56 seconds and off by 0.76. By 1.16 seconds two bullets have been
		// fired, with one fire sound each.
		Host.Run (0.56f);
		Assert.True (attack.MFlash.activeSelf);
		Host.Run (0.2f);
		Assert.False (attack.MFlash.activeSelf);
		Host.Run (0.4f);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("EnemyBullet").Length);
		Assert.Equal (new [] { attack.SoundGunFire, attack.SoundGunFire }, enemy.audioSourceGo.oneShots);
		Shoot (enemy, "Head");
		Host.Run (2);
		// After the head kill, two more seconds add no bullet.
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("EnemyBullet").Length);
	}

	[Fact]
	public void DroneFiresAtThePlayerAndItsBulletsDrainHealthUntilTheLevelFails ()
	{
		Host.Reset ("Level2");
		Ui ();
		Image blood = Add<Image> ("Blood");
		blood.gameObject.AddComponent<DisableBlood> ();
		blood.enabled = false;
		// The first bullet's positive z speed below points toward this Point, 10 units out on z.
		new GameObject ("Point").transform.position = new Vector3 (0, 0, 10);
		var drone = Add<DroneAttack> ("Drone");
		drone.gameObject.AddComponent<AudioSource> ();
		drone.fireposition = drone.transform;
		drone.Bullets = Fill (Add<dronebulletmanage> ("DroneBullet")).gameObject;
		drone.Bullets.AddComponent<Rigidbody> ();
		drone.Bullets.SetActive (false);
		Fill (drone);
		Host.Run (1);
		Collider player = Part ("Player");
		Host.Run (0.7f);
		// FindObjectsOfType skips inactive objects, so the inactive template is not among the two.
		var bullets = (dronebulletmanage[])Object.FindObjectsOfType (typeof (dronebulletmanage));
		Assert.Equal (2, bullets.Length);
		Assert.Equal (2, drone.GetComponent<AudioSource> ().oneShots.Count);
		Assert.True (bullets [0].GetComponent<Rigidbody> ().velocity.z > 0);
		bullets [0].SendMessage ("OnCollisionEnter", new Collision { collider = player });
		// One bullet hit takes 1 from the player's health, so once health is set to 1 the next hit
		// empties it.
		Assert.Equal (99, UserInterface.healthOfPlayer);
		UserInterface.healthOfPlayer = 1;
		bullets [1].SendMessage ("OnCollisionEnter", new Collision { collider = player });
		Host.Run (0.6f);
		// Within 0.6 seconds of the fatal hit, the blood image appears along with the fail and
		// health-empty panels. The blood goes off again 0.5 seconds later.
		Assert.True (blood.enabled);
		Assert.True (ui.LevelFailGM.activeSelf && ui.healthEmpty.activeSelf);
		Host.Run (0.5f);
		Assert.False (blood.enabled);
	}

	[Fact]
	public void EscapingCharacterReachingTheEndPointFailsTheMission ()
	{
		Ui ();
		Add<EndPoint> ("EndPoint");
		var soldier = new GameObject ("Soldier");
		soldier.transform.position = new Vector3 (0, 0, 2.1f);
		// A soldier 2.1 units from the end point does nothing. At 1.9 units the level fails with
		// target-escape, the soldier is destroyed and the civilian panel stays hidden.
		Host.Run (2.1f);
		Assert.False (ui.LevelFailGM.activeSelf);
		soldier.transform.position = new Vector3 (0, 0, 1.9f);
		Host.Frame ();
		Assert.True (ui.LevelFailGM.activeSelf && ui.targetEscape.activeSelf);
		Assert.False (soldier || ui.civiliankilled.activeSelf);

		Host.Reset ("Level2");
		Ui ();
		Add<EndPoint> ("EndPoint");
		var driver = new GameObject ("Driver");
		driver.transform.position = new Vector3 (0, 0, 5);
		Host.Run (2.1f);
		driver.transform.position = new Vector3 (0, 0, 0.9f);
		// On Level2, the driver moved within 0.9 units fails the level between 1.9 and 2.3 seconds
		// later. This plays one mission-fail sound and the enemy-escape sound.
		Host.Run (1.9f);
		Assert.False (ui.LevelFailGM.activeSelf);
		Host.Run (0.4f);
		Assert.True (ui.LevelFailGM.activeSelf);
		Assert.Single (ui.sound.oneShots.FindAll (c => c == ui.missionfailsound));
		Assert.Contains (ui.enemyescapesound, ui.sound.oneShots);
	}

	AttackOnCivilian Civilian ()
	{
		// Each call resets to Level3 and rebuilds the scene, so the boss field then holds the new
		// boss used below.
		Host.Reset ("Level3");
		Ui ();
		var attack = Add<AttackOnCivilian> ("Attack");
		attack.gameObject.AddComponent<AudioSource> ();
		attack.bossAnimGO = boss.EnemyAnim;
		attack.civilianAnimGO = Body ("Civilian", "Civilian").EnemyAnim;
		Fill (attack).muzzleFlash.SetActive (false);
		attack.blood.SetActive (false);
		// The blood starts under the civilian, so the test can see it detached when the shot
		// lands.
		attack.blood.transform.parent = attack.civilianAnimGO.transform;
		return attack;
	}

	[Fact]
	public void BossShootsTheCivilianThirteenSecondsInUnlessDead ()
	{
		AttackOnCivilian attack = Civilian ();
		// The shot lands between 12.9 and 13.1 seconds, with flash and blood on and the blood
		// unparented. By 13.3 the flash is off, the civilian is dead, and the fire and death
		// sounds have played in that order.
		Host.Run (12.9f);
		Assert.False (attack.muzzleFlash.activeSelf);
		Host.Run (0.2f);
		Assert.True (attack.muzzleFlash.activeSelf && attack.blood.activeSelf);
		Assert.Null (attack.blood.transform.parent);
		Host.Run (0.2f);
		Assert.False (attack.muzzleFlash.activeSelf);
		Assert.True (attack.deadbool);
		Assert.Equal (new [] { attack.fire, attack.death }, attack.audioSourceGo.oneShots);
		Host.Run (0.2f);
		Assert.False (UserInterface.CautionBool);
		// The caution rises between 13.5 and 13.7 seconds, and the boss's spline speed becomes
		// 2.5.
		Host.Run (0.2f);
		Assert.True (UserInterface.CautionBool);
		Assert.Equal (2.5f, boss.splineAnim.speed);

		attack = Civilian ();
		Host.Run (1);
		// Killing the boss first leaves the civilian alive. By 14 seconds its Speed parameter is
		// 6.5 and no sound has played.
		Shoot (boss, "Head");
		Host.Run (13);
		Assert.Equal (6.5f, attack.civilianAnimGO.GetFloat ("Speed"));
		Assert.Empty (attack.audioSourceGo.oneShots);
		Assert.False (attack.deadbool);
	}

	[Fact]
	public void RocketFliesAtTheHummerAndAnEngineHitSparksAndFailsLevelFour ()
	{
		Host.Reset ("Level4");
		Ui ();
		var car = Fill (Add<AttackOnCar> ("Level4Attack"));
		car.spark.SetActive (false);
		new GameObject ("hummerchild").transform.position = new Vector3 (10, 0, 0);
		var rocket = Add<RocketLauncher> ("Rocket");
		var audio = rocket.gameObject.AddComponent<AudioSource> ();
		audio.enabled = false;
		var body = rocket.gameObject.AddComponent<Rigidbody> ();
		new GameObject ("RocketCam").AddComponent<Camera> ().transform.parent = rocket.transform;
		var vam = new GameObject ("vam");
		vam.transform.parent = rocket.transform;
		// The rocket launches between 0.9 and 1.1 seconds, heading along +x toward hummerchild at
		// about 25000 units per second.
		Host.Run (0.9f);
		Assert.Equal (Vector3.zero, body.velocity);
		Host.Run (0.2f);
		Assert.True (audio.enabled);
		Assert.True (body.velocity.x > 0 && body.velocity.normalized == Vector3.right);
		Assert.Equal (25000f, body.velocity.magnitude, 1f);
		// A trigger on a collider tagged Eng stops the sound and unparents vam at once.
		rocket.SendMessage ("OnTriggerEnter", Part ("Engine", "Eng"));
		Assert.False (audio.enabled);
		Assert.Null (vam.transform.parent);
		// The spark shows between 0.1 and 0.3 seconds after the hit. The fail and the
		// attack-on-car panel follow by 2.1 seconds.
		Host.Run (0.1f);
		Assert.False (car.spark.activeSelf);
		Host.Run (0.2f);
		Assert.True (car.spark.activeSelf);
		Assert.False (ui.LevelFailGM.activeSelf);
		Host.Run (1.8f);
		Assert.True (ui.LevelFailGM.activeSelf && ui.attackoncarGO.activeSelf);
	}

	[Fact]
	public void BossTouchingTheCheckExplodesAndFailsLevelFiveWithTargetEscape ()
	{
		Host.Reset ("Level5");
		Ui ();
		var check = Fill (Add<checkentlevelfive> ("Check"));
		var audio = check.gameObject.AddComponent<AudioSource> ();
		audio.enabled = false;
		check.ExplosionEffects.SetActive (false);
		var root = new GameObject ("BossCar");
		Collider door = Part ("Door");
		door.transform.parent = root.transform;
		Host.Run (1);
		// The door itself stays untagged, and only its root's tag changes between the two touches.
		// With BossCar untagged nothing happens, and tagged Boss the next touch explodes.
		check.SendMessage ("OnCollisionEnter", new Collision { collider = door });
		Assert.False (check.ExplosionEffects.activeSelf);
		root.tag = "Boss";
		check.SendMessage ("OnCollisionEnter", new Collision { collider = door });
		Assert.True (check.ExplosionEffects.activeSelf && audio.enabled);
		// The fail with target-escape follows between 2.9 and 3.1 seconds, by which time the
		// explosion sound is off again.
		Host.Run (2.9f);
		Assert.False (ui.LevelFailGM.activeSelf);
		Host.Run (0.2f);
		Assert.True (ui.LevelFailGM.activeSelf && ui.targetEscape.activeSelf);
		Assert.False (ui.civiliankilled.activeSelf || audio.enabled);
	}
}
