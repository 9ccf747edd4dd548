/*
 * Reacts to bullet hits on a character that walks a spline path. Awake schedules EnableScript
 * after time2On seconds, which starts the spline movement unless UserInterface.CautionBool is set
 * or the character is already dead. OnHit sends a hit on a Civilian-tagged object to
 * CivilianKilled, which fails the level. A Head-tagged collider goes to HeadShotFun, and any other
 * hit goes to BodyShotFun. Both shot paths check and set the shared isEnemyDead flag, so they
 * score at most once, and deathint picks the death clip that each path plays.
 */
using UnityEngine;
using SWS;
public class Hit_Body : AS_BulletHiter
{
		public UserInterface obj1;
		public 	bool isEnemyDead;
		public int totalHit;
		public Animator EnemyAnim;
		public 	splineMove splineAnim;
		public 	AudioSource audioSourceGo;
		public	AudioClip[] deathSound;
		public int time2On;
		public int deathint; 
		public static bool civiliankillsound=false;

	void Awake()
	{
		Invoke("EnableScript",time2On);
	}
 void Start ()
	{
		// Random.Range with int bounds excludes the upper one, so deathint is 0 or 1 and selects
		// one of the first two deathSound clips.
		deathint=Random.Range(0,2);
		isEnemyDead = false;
		totalHit = 0;
		// Each reference is re-fetched from the object assigned in the Inspector, so obj1,
		// splineAnim and EnemyAnim must already be set there.
		obj1 = obj1.GetComponent<UserInterface> ();
		if (GetComponent<AudioSource> ()) {
						audioSourceGo = gameObject.GetComponent<AudioSource> ();
						audioSourceGo.volume = PlayerPrefs.GetFloat ("sound");
				}
	 	splineAnim = splineAnim.GetComponent<splineMove> ();
		EnemyAnim = EnemyAnim.GetComponent<Animator>();
	}

	public void EnableScript()
	{
		if (UserInterface.CautionBool)
			return;

		if (EnemyAnim && !isEnemyDead && splineAnim) {
						splineAnim.enabled = true;
						splineAnim.ChangeSpeed (1);
				}
	}

	public void CivilianKilled()
	{
		isEnemyDead = true;
		civiliankillsound=true;
		audioSourceGo.PlayOneShot(deathSound[deathint]);
		EnemyAnim.SetFloat("Speed",3.1f);
		obj1.LevelFailDelayFuntwo();
	}

	public void HeadShotFun()

		{
		if (!isEnemyDead)
				{
			if (EnemyAnim) {
								EnemyAnim.enabled = true;
						}
			isEnemyDead = true;
			
			Gun.totalkillenemy++;
			splineAnim.Pause (0f);
			EnemyAnim.SetFloat ("Speed", 3.1f);
			audioSourceGo.PlayOneShot (deathSound[deathint]);

		// If an action camera exists and this root has a child named Bip001, the camera's look-at
		// target switches to that child.
		if (GameObject.FindGameObjectWithTag ("myActionCam") != null) {
                Transform player = GameObject.FindGameObjectWithTag ("myActionCam").transform; 
                player = player.GetComponent<smoothlookAtCS> ().target;
                           if (gameObject.transform.root.FindChild ("Bip001")) {
                           		GameObject.FindGameObjectWithTag ("myActionCam").GetComponent<smoothlookAtCS> ().target = gameObject.transform.root.FindChild ("Bip001"); 
                           }
        	}
                
			obj1.scorefun ();

			}
	}

  public void BodyShotFun()
		{
		if(!isEnemyDead)
			{
			if(EnemyAnim)
			{
			EnemyAnim.enabled  = true;
			}
			isEnemyDead = true;
			totalHit++;
			splineAnim.Pause(0f);
			EnemyAnim.SetFloat("Speed",3.1f);
			obj1.scorefun();
			audioSourceGo.PlayOneShot(deathSound[deathint]);
			}
		
		}

 
	/// <summary>
	/// The bullet's hit: a civilian dies and fails the level, a Head collider is a head shot, any
	/// other collider a body shot.
	/// </summary>
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		if (gameObject.tag == "Civilian") {
			CivilianKilled ();
		} else if (hit.collider.tag == "Head") {
			HeadShotFun ();
		} else {
			BodyShotFun ();
		}
		base.OnHit (hit, bullet);
	}

  public void CivilianShotFun()
		{
         if(gameObject.tag=="Civilian")
             {
             civiliankillsound=true;
               obj1.LevelFailDelayFun();
             }

		}

}
