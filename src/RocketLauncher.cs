/*
 * Launches this rigidbody at the object named hummerchild. Start enables the child camera and
 * finds Level4Attack's AttackOnCar and the object vam, and one second later attack sets the static
 * attackBool, enables the audio and pushes forward. Entering a trigger tagged Eng stops the sound,
 * detaches vam, and runs sparkFunction after 0.2 s and fail after 2 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class RocketLauncher : MonoBehaviour {
		public Camera cam;
			public AttackOnCar at;
			public GameObject vam;
			public AudioSource audiosource;
			public static bool attackBool=false;
			void Start () {
		cam = gameObject.GetComponentInChildren<Camera> ();
		gameObject.GetComponentInChildren<Camera> ().enabled = true;
		Invoke ("attack",1f);
					
					at = GameObject.Find ("Level4Attack").GetComponent<AttackOnCar> ();
					vam= GameObject.Find("vam");
					
					audiosource=gameObject.GetComponent<AudioSource>();		
					audiosource.volume=PlayerPrefs.GetFloat ("sound");	
			}
			
			void Update () {

			}

			public void attack(){
				
					attackBool=true;

					gameObject.GetComponent<AudioSource>().enabled=true;

				transform.LookAt (GameObject.Find ("hummerchild").transform);
				// LookAt runs first so transform.forward points at hummerchild. The default
				// ForceMode.Force then applies the 25000 push along that line.
				gameObject.GetComponent<Rigidbody>().AddForce(transform.forward *25000);
			}

			public void sparkAoC(){					
				at.sparkFunction();
			}

		public void failll(){

				at.fail();
		
		}
			void OnTriggerEnter(Collider other){
			print ("other.name");

			if (other.tag == "Eng") {


					gameObject.GetComponent<AudioSource>().enabled=false;
		
					Invoke("sparkAoC",0.2f);
					Invoke("failll",2f);

		
					// Unparenting vam keeps it from following this object after the hit.
					vam.transform.parent=null;
			}

		}
}
