/*
 * Fires bullets from fireposition with a gunshot sound, first after timeAttack seconds and then
 * every 0.35 seconds, plus on each press of the A key. A shot happens only while an object named
 * Player exists.
 */
using UnityEngine;

public class DroneAttack : MonoBehaviour {
	
	
	public  GameObject Bullets;   
	public Transform fireposition;
	public int timeAttack;
    public AudioClip SoundGunFire;
    private AudioSource audiosource;
	void Start () {
        audiosource = gameObject.GetComponent<AudioSource>();
        audiosource.volume = PlayerPrefs.GetFloat("sound");
		
			Invoke("fire",timeAttack);
		
	}
	
	public void fire()
	{
		FireFun();
		// The timer reschedules itself even when no Player exists, so firing resumes if one
		// appears.
		Invoke("fire",0.35f);
	}
	
	void Update () {
		//fire
		if(Input.GetKeyDown("a"))
		{
			FireFun();
		}
	}
	
	public void FireFun()
	{
		if(GameObject.Find("Player"))
		{
        audiosource.PlayOneShot(SoundGunFire);
		Instantiate (Bullets,fireposition.position,fireposition.rotation );
		}
	}
}
