/*
 * Runs a timed shot at a civilian. Start sets both animators' Speed, caches each character's
 * Hit_Body and this object's AudioSource, and schedules attackFun at 12 seconds, which calls
 * attackfunction one second later. While neither character is dead, attackfunction shows the flash
 * and blood, plays the fire clip, slows the civilian and queues flashFalse. flashFalse then plays
 * the death clip once and, 0.4 s later, calls UserInterface.Caution.
 */
using UnityEngine;

public class AttackOnCivilian : MonoBehaviour {

	public Animator bossAnimGO;
	public Animator civilianAnimGO;
	public static AttackOnCivilian instance;
	public Hit_Body hitScript;
	public Hit_Body hitScript2;

	public GameObject muzzleFlash;
	public GameObject blood;
	public AudioSource audioSourceGo;
	public AudioClip fire;
	public AudioClip death;
	/// <summary>
	/// Set by flashFalse on the first shot, so the death clip plays only once and attackfunction
	/// skips the flash branch afterwards.
	/// </summary>
	public bool deadbool;

	void Start () {
		instance = this;
		deadbool = false;

			bossAnimGO = bossAnimGO.gameObject.GetComponent<Animator> ();			
			civilianAnimGO = civilianAnimGO.gameObject.GetComponent<Animator> ();
			bossAnimGO.SetFloat ("Speed", 4.5f);
			civilianAnimGO.SetFloat ("Speed", 5.5f);

			hitScript=bossAnimGO.gameObject.GetComponent<Hit_Body>();
			hitScript2=civilianAnimGO.gameObject.GetComponent<Hit_Body>();


		audioSourceGo=gameObject.GetComponent<AudioSource>();		
		// PlayerPrefs.GetFloat returns 0 when no "sound" key is saved, which makes this source
		// silent.
		audioSourceGo.volume=PlayerPrefs.GetFloat ("sound");

		Invoke ("attackFun",12);
	}

	public void attackFun(){
		Invoke ("attackfunction",1);
	}

	public void attackfunction(){
		if (!hitScript.isEnemyDead) {

				if (!hitScript2.isEnemyDead && !deadbool) {

					muzzleFlash.SetActive (true);
					blood.SetActive (true);
					// Detaching blood means later movement of its former parent no longer carries
					// it along.
					blood.transform.parent = null;
				

				Invoke ("flashFalse", 0.2f);
				audioSourceGo.PlayOneShot (fire);
				
				civilianAnimGO.SetFloat ("Speed", 3.5f);

		
				
				}

		}
		else
		{
			// When the boss is already dead, the civilian speeds up instead of being shot.
			civilianAnimGO.SetFloat ("Speed",6.5f);
			print ("Aniamtion");
		}
	}

	public void flashFalse(){	
		muzzleFlash.SetActive (false);

		if(!deadbool && !hitScript2.isEnemyDead)
		{
			deadbool=true;
			audioSourceGo.PlayOneShot (death);
		}

		
	
		Invoke ("cautionCall",0.4f);
	}

	public void cautionCall(){
		UserInterface.instance.Caution ();
	}
}
