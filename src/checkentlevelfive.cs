/*
 * On the first collision with an object whose root is tagged Boss, enables the sound and the
 * explosion effect. Three seconds later it reports level failure to UserInterface and mutes the
 * sound.
 */
using UnityEngine;

public class checkentlevelfive : MonoBehaviour {

    AudioSource audiosource;
    /// <summary>
    /// Static, so one hit disables the check on every instance until a Start resets the flag.
    /// </summary>
    public static bool touchbody = false;
	public GameObject ExplosionEffects;
	public GameObject Player;
	
	// Use this for initialization
	void Start () {
		audiosource = this.gameObject.GetComponent<AudioSource>();
		touchbody = false;
	}
	
	void OnCollisionEnter (Collision collision) {
		if(!touchbody) 
		if (collision.collider.transform.root.tag == "Boss") 
		{
			touchbody = true;
			audiosource.enabled = true;
			ExplosionEffects.SetActive(true);
			Invoke ("levelfailcall", 3);
			print ("Here Enter : " + collision.collider.transform.root.tag);
				
		}
	}

	public void levelfailcall()
	{
        UserInterface.instance.LevelFailfun();
        audiosource.enabled = false;
		Invoke ("playerHide", 1.5f);

	}

	public void playerHide()
	{
	}
}
