/*
 * Starts a level in one of two ways, chosen by the static help flag. With help set, Start clears
 * the flag and hides the play button, pause and panel. timecall then reshows the panel and, half a
 * second later, types message into AllText letter by letter with a click per letter, showing the
 * play button at the end. Otherwise GamePlayActive pauses the audio, shows the play objects, and
 * enables the six Gun components and canvas2 one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class startmangaerlevelfive : MonoBehaviour {
	public static bool help=false;
	public GameObject gamePlay;


	public GameObject player;
	
	public GameObject playBtn;

	

	public GameObject gun1;

	public GameObject gun2;

	public GameObject gun3;

	public GameObject gun4;

	public GameObject gun5;

	public GameObject gun6;

	public GameObject pause;

	public GameObject cam;

	public GameObject canvas2;

	public GameObject panel;

	public Text AllText;
	
	
	public string message;
	
	/////this are for audio
	public AudioClip typingSound;

	public AudioSource soundController;
	
	public float letterPause = 2.0f;


	public void Awake(){
		soundController = GameObject.Find ("soundController").GetComponent<AudioSource>();
		// Volume comes from the saved sound setting; PlayerPrefs returns 0 when the key is absent.
		soundController.volume = PlayerPrefs.GetFloat ("sound");
	}
	
	void Start(){
		if (help) {
			help=false;
						playBtn.SetActive(false);
						Invoke ("timecall", 0.0f);
						pause.SetActive(false);
			panel.SetActive(false);
				} else {
						GamePlayActive ();
				}
		
		
	}

	IEnumerator TypeText() {


				foreach( char alphabet in message.ToCharArray()) {

						AllText.text += alphabet;
			AudioSource.PlayClipAtPoint(typingSound,cam.transform.position,PlayerPrefs.GetFloat ("sound"));

						// This match happens after the last letter only if AllText started empty.
						if (AllText.text == message) {
								playBtn.SetActive (true);
				soundController.Play();
						}

						// WaitForSeconds runs in scaled time, so the default 2.0 gives two seconds
						// per letter.
						yield return new WaitForSeconds (letterPause) ;

			
				}
		
		}


	public void typingstart()
	{
		StartCoroutine(TypeText ());
	}
	public void timecall()
	{
		panel.SetActive (true);
		Invoke("typingstart",0.5f);
	}



	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	
	
	public void GamePlayActive(){
		soundController.Pause ();
				panel.SetActive (false);
			Invoke("avd",1.0f);
			 
		pause.SetActive(true);
		gamePlay.SetActive(true);
		player.SetActive(true);
	}

	public void avd(){
			gun1.GetComponent<Gun>().enabled = true;

			gun2.GetComponent<Gun>().enabled = true;
			
			gun3.GetComponent<Gun>().enabled = true;
			
			gun4.GetComponent<Gun>().enabled = true;

			gun5.GetComponent<Gun>().enabled = true;
			
			gun6.GetComponent<Gun>().enabled = true;			
			canvas2.SetActive(true);

	}
	
}
