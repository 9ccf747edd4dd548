/*
 * Drives an enemy gunman. After timeAttack seconds, fire turns it toward the Player-tagged object
 * and calls FireFun every FireFunRate seconds; FireFun plays the shooting animation and, fireRate
 * seconds later, bulletInstantiate spawns a bullet with sound and a muzzle flash that off hides
 * after MuzzleOffRate. Each step stops once Gun.enemyDeathConform is set or this object's Hit_Body
 * reports it dead. Without an object named Point it plays Idle2 instead of shooting.
 */
using UnityEngine;

public class EnemyAttack : MonoBehaviour {

	public  GameObject Bullets;
	public float fireRate = 0.5f;
	public float MuzzleOffRate = 0.2f;
	public float FireFunRate = 0.4f;
	public Transform fireposition;
	public int timeAttack;
    public AudioClip SoundGunFire;
    private AudioSource audiosource;
	public Animation anim;

	public GameObject MFlash;

	/// <summary>
	/// If this is already true at Start, Start does not begin the timed attack loop.
	/// </summary>
	public bool Attack=false;
	public void Start () {
		audiosource = gameObject.GetComponent<AudioSource>();
		audiosource.volume = PlayerPrefs.GetFloat("sound");

		if(!Attack)
		{
			
			Invoke("fire",timeAttack);
			
		}

		anim = gameObject.GetComponent<Animation>();
		MFlash.SetActive(false);
		if(Application.loadedLevelName.Equals("Level4"))
		{
			if(!this.gameObject.GetComponent<Hit_Body>().isEnemyDead)
			{
				idleAnim();
			}
		}
		
	}


	public void lookhere()
	{

		if(!this.gameObject.GetComponent<Hit_Body>().isEnemyDead)
		{
			// Plays Die0 backwards at half speed from its last frame, then switches to Idle1 half
			// a second later.
			anim["Die0"].speed = - 0.5f;
			GetComponent<Animation>()["Die0"].time = GetComponent<Animation>()["Die0"].length;
			anim.Play("Die0");
			Invoke("idleAnim",0.5f);
		}

	}


	public void idleAnim()
	{
		anim["Idle1"].speed = 2.5f;
		GetComponent<Animation>()["Idle1"].time =GetComponent<Animation>()["Idle1"].length;
		
		
		anim.Play("Idle1");
	}
	

	public void fire()
	{
		Attack=true;

		if(!Gun.enemyDeathConform)
		{
		if(!this.gameObject.GetComponent<Hit_Body>().isEnemyDead)
		{
		FireFun();   

			if(GameObject.FindGameObjectWithTag("Player")!=null)
			{
				transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform);
			}
			// Rescheduled only while alive, so death or Gun.enemyDeathConform ends the loop for
			// good.
			Invoke("fire",FireFunRate);

		}
		}
	}
	
	public void FireFun()
	{

		if(!Gun.enemyDeathConform)
		{
		if(!this.gameObject.GetComponent<Hit_Body>().isEnemyDead)
		{
		if(GameObject.Find("Point"))
		{
			if(GameObject.FindGameObjectWithTag("Player")!=null)
			{
				transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform);
			}
			// Bullets lag their animation: with the defaults, FireFun at 0, 0.4 and 0.8 seconds
			// gives bullets at 0.5, 0.9 and 1.3 seconds.
			Invoke("bulletInstantiate",fireRate);
			anim.CrossFade("ShotPistol");
		}
		else
		{	anim.CrossFade("Idle2");
						}
		
		}
		}
	}

	public void bulletInstantiate()
	{
		if(!Gun.enemyDeathConform)
		{
		if(!this.gameObject.GetComponent<Hit_Body>().isEnemyDead)
		{

		//muzzle flash
		MFlash.SetActive(true);
        audiosource.PlayOneShot(SoundGunFire);
		Instantiate (Bullets,fireposition.position,fireposition.rotation );

		Invoke("off",MuzzleOffRate);
		}
		}
	}

	public void off()
	{
		MFlash.SetActive(false);
	}
}
