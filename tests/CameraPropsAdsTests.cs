/*
 * Drives camera, prop, effect and ad scripts through the test host, which steps frames and
 * simulated time, and checks what each script leaves on the scene. Each test builds its own
 * objects with the base class helpers, runs Host.Frame or Host.Run, and then asserts on time
 * scale, transforms, component states or console output. Fingers feeds simulated touches and steps
 * one frame. Tagged makes objects that scripts look up by tag. Turned compares rotations by angle
 * instead of by Euler values.
 */
using UnityEngine;
using Xunit;

public class CameraPropsAdsTests : GameTest
{
	[Fact]
	public void ActionCamSlowsTheShotNearTheEnemyThenPutsTimeAndTheCamerasBack ()
	{
		var bullet = Add<AS_Bullet> ("Bullet");
		// The bullet starts disabled, so the check after 3.1 seconds shows the action camera
		// turning it back on.
		bullet.enabled = false;
		var cam = Add<Camera> ("ActionCam");
		cam.tag = "myActionCam";
		cam.transform.parent = bullet.transform;
		var enemy = cam.gameObject.AddComponent<myActionCam> ().enemy = new GameObject ("Enemy");
		enemy.transform.position = new Vector3 (0, 0, 10);
		var main = Add<Camera> ("Main");
		var listener = main.gameObject.AddComponent<AudioListener> ();
		// This camera is already off before the first frame, and it must still be off when the
		// others are restored at the end.
		var off = Add<Camera> ("Off");
		off.enabled = false;
		Host.Frame ();
		// On the first frame, time slows to 0.01 and the main camera and its listener are switched
		// off in favour of the action camera.
		Assert.Equal (0.01f, Time.timeScale);
		Assert.False (main.enabled || listener.enabled);
		Assert.True (cam.enabled);
		Host.Run (3.1f);
		Assert.True (bullet.enabled);
		Assert.Equal (0.05f, Time.timeScale);
		// After 3.1 seconds, time runs at 0.05 and the bullet has moved from z 0 to about z 2.
		Assert.Equal (2f, bullet.transform.position.z, 0.05f);
		// The bullet's flight (the kit's part) brings it within 4 units of the enemy.
		bullet.transform.position = new Vector3 (0, 0, 7);
		// At z 7 the bullet is 3 units from the enemy at z 10, so the camera leaves the bullet and
		// time moves to 0.07.
		Host.Frame ();
		Assert.Null (cam.transform.parent);
		Assert.Equal (0.07f, Time.timeScale);
		// After another 5.5 seconds, time is back at 1 and the main camera and listener are on
		// again, while the camera that started off stays off.
		Host.Run (5.5f);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (main.enabled && listener.enabled);
		Assert.False (off.enabled);
	}

	[Fact]
	public void NewActionCameraFollowsTheBulletInSlowMotionThenTheTarget ()
	{
		var preset = Add<NewActionCamera> ("Preset");
		var cam = preset.ActionCam = Add<AS_ActionCamera> ("ActionCamera");
		var bullet = Add<AS_Bullet> ("Bullet");
		// The bullet sits 20 units out on z, and the checks below expect the camera one unit short
		// of it, at z 19, with time slowed to 0.03.
		bullet.transform.position = new Vector3 (0, 0, 20);
		var target = Add<AS_BulletHiter> ("Target");
		Host.Frame ();
		preset.FirstDetected (bullet, target, Vector3.zero);
		Host.Frame ();
		Assert.Equal (0.03f, Time.timeScale);
		Assert.Equal (new Vector3 (0, 0, 19), cam.transform.position);
		// Once the target is hit, the camera stops following the bullet and takes the target's
		// object as the one it follows.
		preset.TargetHited (bullet, target, Vector3.zero);
		Assert.False (cam.Follow);
		Assert.Same (target.gameObject, cam.ObjectFollowing);
	}

	[Fact]
	public void ZoomDialStepsTheChosenGunInAndOutOnlyInsideItsArea ()
	{
		// Gun number 2 makes the dial work on AssaultRifle06, whose ZoomIndex is checked below,
		// while AssaultRifle08's index is never checked.
		GunHanddle.gunnumber = 2;
		var other = Add<Gun> ("AssaultRifle08");
		var gun = Add<Gun> ("AssaultRifle06");
		Add<zoomcontroller> ("Zoom");
		Host.Frame ();
		Assert.False (gun.enabled);
		Assert.True (other.enabled);
		// A drag at x 100 is outside the dial's area and leaves the index at 0. The same drag at x
		// 1000 steps it to 1, and the opposite delta steps it back.
		Fingers (new Vector2 (5, -5), new Vector2 (100, 600));
		Assert.Equal (0, gun.ZoomIndex);
		Fingers (new Vector2 (5, -5), new Vector2 (1000, 600));
		Assert.Equal (1, gun.ZoomIndex);
		Fingers (new Vector2 (-5, 5), new Vector2 (1000, 600));
		Assert.Equal (0, gun.ZoomIndex);
	}

	[Fact]
	public void FollowCamerasTurnTowardTheTargetFrameByFrameAndSettleBehindIt ()
	{
		var target = new GameObject ("Target").transform;
		target.position = new Vector3 (10, 0, 0);
		target.eulerAngles = new Vector3 (0, 90, 0);
		var follow = Add<SmoothCameraFollow> ("Follow");
		var look = Add<smoothlookAtCS> ("Look");
		var behind = Add<SmoothFollowCSharp> ("Behind");
		follow.target = look.target = behind.target = target;
		Host.Frame ();
		// One frame turns the two look-at cameras 10.8 and 1.8 degrees. That is 12% and 2% of the
		// 90 degrees toward a target at (10, 0, 0), so they close in at different rates.
		Assert.Equal (10.8f, follow.transform.eulerAngles.y, 0.05f);
		Assert.Equal (1.8f, look.transform.eulerAngles.y, 0.05f);
		Host.Run (10f);
		Assert.Equal (90f, follow.transform.eulerAngles.y, 0.05f);
		Assert.Equal (90f, look.transform.eulerAngles.y, 0.05f);
		// The target stands at (10, 0, 0) facing +x, so the settled point (0, 5, 0) is 10 units
		// behind it and 5 above.
		Assert.InRange (Vector3.Distance (new Vector3 (0, 5, 0), behind.transform.position), 0f, 0.01f);
	}

	[Fact]
	public void TouchCameraPansByTheDragAndASpreadHalvesTheSize ()
	{
		var cam = Add<Camera> ("Camera");
		cam.orthographic = true;
		cam.gameObject.AddComponent<TouchCamera> ();
		// The first touch gives a start point, and the move from x 600 to 456 is 144 pixels. With
		// the default orthographic size of 5 on a 720 pixel high screen, one unit is 72 pixels, so
		// the camera pans 2 units.
		Fingers (Vector2.zero, new Vector2 (600, 300));
		Fingers (Vector2.zero, new Vector2 (456, 300));
		Assert.Equal (new Vector3 (2, 0, 0), cam.transform.position);
		// Fingers 200 pixels apart and then 400 apart double the spread, which halves the size
		// from 5 to 2.5 without moving the camera.
		Fingers (Vector2.zero, new Vector2 (540, 360), new Vector2 (740, 360));
		Fingers (Vector2.zero, new Vector2 (440, 360), new Vector2 (840, 360));
		Assert.Equal (2.5f, cam.orthographicSize);
		Assert.Equal (new Vector3 (2, 0, 0), cam.transform.position);
	}

	[Fact]
	public void MouseDragDrawsALineFromPressToReleaseAtDepthZero ()
	{
		var cam = Add<Camera> ("Main Camera");
		cam.tag = "MainCamera";
		cam.orthographic = true;
		// The press at (640, 360) is the screen centre and maps to the camera's x and y. The
		// release at (1280, 0) is the bottom right corner, which at orthographic size 5 lies 5
		// below the centre and 5 × 16/9 = 80/9 to the right, all at z 0.
		cam.transform.position = new Vector3 (1, 2, -10);
		Add<DrawLine> ("DrawLine");
		foreach (var at in new [] { new Vector3 (640, 360), new Vector3 (1280, 720) }) {
			Host.SetMouse (at, true);
			Host.Frame ();
		}
		Host.SetMouse (new Vector3 (1280, 0), false);
		Host.Frame ();
		// The line's end comes from the release point, not from the held position at (1280, 720).
		var line = GameObject.Find ("Line0").GetComponent<LineRenderer> ();
		Assert.Equal (new Vector3 (1, 2, 0), line.GetPosition (0));
		Assert.Equal (new Vector3 (1 + 80 / 9f, -3, 0), line.GetPosition (1));
	}

	[Fact]
	public void PropsTurnAndPushAtTheirRatesAndStopWhilePausedOrSlowed ()
	{
		var fan = Add<FanRotate> ("Fan").transform;
		var heli = Add<HeliFan> ("Heli").transform;
		Add<tyrerotation> ("Car");
		Add<MenuTyre> ("MenuCar");
		Transform right = Tagged ("RightTyre"), left = Tagged ("LeftTyre"), tyre = Tagged ("Tyre");
		var gun = Fill (Add<NewBehaviourScript> ("Showcase")).gun1.transform;
		var bullet = Add<rotatebullet> ("Bullet").transform;
		var push = Add<AdditionForce> ("Rocket");
		// With a thrust of 2 and the rocket turned 90 degrees about y, the velocity after one
		// second is (100, 0, 0), along world +x.
		push.thrust = 2;
		push.rb = push.gameObject.AddComponent<Rigidbody> ();
		push.transform.eulerAngles = new Vector3 (0, 90, 0);
		Host.Run (1f);
		Turned (fan, 0, 300, 0);
		Turned (heli, 0, 0, 350);
		// Each rate is the degrees turned in one simulated second. Because Turned compares by
		// angle, -1000 is met by the same orientation as 80 degrees.
		Turned (right, -1000, 0, 0);
		Turned (left, 600, 0, 0);
		Turned (tyre, -200, 0, 0);
		Turned (gun, 0, 25, 0);
		Turned (bullet, 0, 0, 500);
		Assert.Equal (new Vector3 (100, 0, 0), push.rb.velocity);
		// With the game paused and time at half speed, a further second leaves the bullet and the
		// right tyre where they were.
		UserInterface.pauseBool = true;
		Time.timeScale = 0.5f;
		Host.Run (1f);
		Turned (bullet, 0, 0, 500);
		Turned (right, -1000, 0, 0);
	}

	[Fact]
	public void PingPongTurnsBackAndTheLightBlinksOneSecondOnAndOneAndAHalfOff ()
	{
		var pong = Add<transform_ping_pong> ("Plane").transform;
		var light = Fill (Add<LightManager> ("Lights")).yellowLight;
		// The checks bracket the light's switch times: off at 0.5 s, on by 1.1 s, off by 2.1 s,
		// still off at 3.4 s and on again by 3.6 s.
		Host.Run (0.5f);
		Assert.Equal (-82.5f, pong.position.x, 0.1f);
		Assert.False (light.activeSelf);
		Host.Run (0.6f);
		Assert.Equal (9.9f, pong.position.x, 0.1f);
		Assert.True (light.activeSelf);
		Host.Run (1f);
		Assert.False (light.activeSelf);
		Host.Run (1.3f);
		Assert.False (light.activeSelf);
		Host.Run (0.2f);
		Assert.True (light.activeSelf);
	}

	[Fact]
	public void SmallPartsActOnTimeAndTheKeptOnesOutliveTheLoadOfLevelTwo ()
	{
		var emitter = Add<destroyme> ("Smoke").gameObject.AddComponent<ParticleEmitter> ();
		var projector = Add<Projector> ("Shadow");
		projector.enabled = false;
		projector.transform.parent = Add<activateMe> ("Blast").transform;
		var death = Add<deathspeed> ("Corpse");
		death.death = new AnimationClip { name = "die" };
		var anim = death.gameObject.AddComponent<Animation> ();
		var part = Add<nullparent> ("Part").transform;
		part.parent = new GameObject ("Wreck").transform;
		var kept = Add<dont> ("Kept");
		var loader = Add<eng> ("Eng");
		PlayerPrefs.SetFloat ("sound", 0.4f);
		var heli = Add<AudioSource> ("Heli");
		heli.gameObject.AddComponent<helisound> ();
		// By 0.4 seconds the projector is still off, the part has left its parent, the death clip
		// plays once at half speed, and the helicopter sound uses the saved 0.4.
		Host.Run (0.4f);
		Assert.False (projector.enabled);
		Assert.Null (part.parent);
		Assert.True (anim.IsPlaying ("die"));
		Assert.Equal (WrapMode.Once, anim ["die"].wrapMode);
		Assert.Equal (0.5f, anim ["die"].speed);
		Assert.Equal (0.4f, heli.volume);
		Host.Run (0.2f);
		Assert.True (projector.enabled);
		// The emitter is still emitting at 1.5 seconds and has stopped by 1.6.
		Host.Run (0.9f);
		Assert.True (emitter.emit);
		Host.Run (0.1f);
		Assert.False (emitter.emit);
		loader.loadlevel2 ();
		Host.Frame ();
		Assert.Equal ("Level2", Application.loadedLevelName);
		// Unity objects test false once destroyed, so these checks show the kept and loader
		// objects surviving the load of Level2 while the smoke object does not.
		Assert.True (kept && loader);
		Assert.False (emitter);
	}

	[Fact]
	public void AdsAreSetUpOnceWhileEveryInstanceSetsNormalTime ()
	{
		Time.timeScale = 0.5f;
		var ads = Add<adInitialize> ("Ads");
		ads.adcolonyZoneID = "zone";
		ads.adcolonyAppID = "app";
		// Printed captures console output, which is where the ad calls show up. The first instance
		// prints each set-up call and resets the 0.5 time scale to 1.
		string first = Printed (() => Host.Frame ());
		foreach (string call in new [] { "initAdmobBanner", "initAdmobInterstitial", "InitUnityadd", "InitHeyzap", "InitAppLovin YOUR", "LoadAppLovin",
			"initAdcolonyAds zone app", "280x80", "280x132", "280x250", "LoadApLovinRewardedVideo" })
			Assert.Contains (call, first);
		Assert.True (AdsManager.BannerAtLeft);
		Assert.Equal (1f, Time.timeScale);
		Time.timeScale = 0.5f;
		// A second instance prints nothing from AdsManager, so the set-up ran once, yet this
		// instance still puts time back to 1.
		Add<adInitialize> ("Ads2");
		Assert.DoesNotContain ("AdsManager", Printed (() => Host.Frame ()));
		Assert.Equal (1f, Time.timeScale);
		Assert.Contains ("ShowInterstitail", Printed (ads.showAdmobInterstitial));
	}

	static void Fingers (Vector2 delta, params Vector2[] at)
	{
		// Every finger gets the same delta and the Moved phase, and its index is its fingerId.
		var touches = new Touch[at.Length];
		for (int i = 0; i < at.Length; i++)
			touches [i] = new Touch { fingerId = i, position = at [i], deltaPosition = delta, phase = TouchPhase.Moved };
		Host.SetTouches (touches);
		Host.Frame ();
	}

	static Transform Tagged (string tag)
	{
		// Named and tagged alike, for scripts that find their parts by tag.
		var go = new GameObject (tag);
		go.tag = tag;
		return go.transform;
	}

	static void Turned (Transform t, float x, float y, float z)
	{
		// Comparing by angle lets equivalent Euler triples pass, within half a degree.
		Assert.InRange (Quaternion.Angle (t.rotation, Quaternion.Euler (x, y, z)), 0f, 0.5f);
	}
}
