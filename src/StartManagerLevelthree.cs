/*
 * Starts level three with an optional typed intro. With the static help flag set, Start clears it,
 * hides playBtn and pause, and after half a second types message into AllText, showing playBtn and
 * starting the music once the text is complete. Otherwise GamePlayActive pauses the music, shows
 * gameplay, player and pause, and deactivates this object. avd, scheduled one second later,
 * enables the six Gun components and canvas2. Pressing Escape at any time removes Environment and
 * loads the Menu scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartManagerLevelthree : MonoBehaviour {
	public GameObject boss;
	public GameObject gamePlay;
	public GameObject player;
	public GameObject playBtn;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	public GameObject gun4;
	public GameObject gun5;
	public GameObject gun6;
	public GameObject cam;
	public GameObject canvas2;
	public Text AllText;
	public string message;
	public AudioClip typingSound;
	/// <summary>
	/// At 0.2 seconds between letters, a 20-character message shows its last letter at 3.8 seconds.
	/// </summary>
	public float letterPause = 0.2f;
	
	public GameObject pause;
	
	public AudioSource soundController;

	public void Awake () {
		soundController = GameObject.Find ("soundController").GetComponent<AudioSource> ();
		
		soundController.volume = PlayerPrefs.GetFloat ("sound");
		
		
	}
	
	public static bool help=false;

	
	void Start () {
		if (help) {
			help=false;					
			playBtn.SetActive(false);
			Invoke ("timecall",0);
			pause.SetActive(false);
			

			
		}	
		else
		{
			GamePlayActive();
		}
	}
	
	public void typingstart(){
		StartCoroutine (TypeText ());
	}
	
	IEnumerator TypeText ()
	{
		foreach (char alphabet in message.ToCharArray()) {
			AllText.text += alphabet;
			AudioSource.PlayClipAtPoint (typingSound, cam.transform.position, PlayerPrefs.GetFloat ("sound"));
			
			
			// Becomes true only on the last letter, provided AllText started empty.
			if (AllText.text == message) {
				
				playBtn.SetActive (true);
				soundController.Play();
			}
			
			yield return new WaitForSeconds (letterPause);
		}
	}

	void Update(){

		

			if (Input.GetKeyDown ("escape")) {
			
					// Environment is looked up by name; when no such object exists, only the scene
					// load happens.
					if(GameObject.Find("Environment")!=null){
						Destroy (GameObject.Find ("Environment"), 0);
		
					}

					Application.LoadLevel ("Menu");
			}

	}
	
	public void timecall(){
		Invoke ("typingstart",0.5f);
	}
	
	public void GamePlayActive ()
	{
		soundController.Pause();

		gamePlay.SetActive (true);
		player.SetActive (true);
		Invoke("avd",1);
		
		
		
		pause.SetActive (true);
		
		// Deactivating this object also stops Update, so Escape handling ends once play begins.
		this.gameObject.SetActive(false);
	}
	
	public void avd(){
		gun1.GetComponent<Gun> ().enabled = true;
		gun2.GetComponent<Gun> ().enabled = true;
		gun3.GetComponent<Gun> ().enabled = true;
		gun4.GetComponent<Gun> ().enabled = true;
		gun5.GetComponent<Gun> ().enabled = true;
		gun6.GetComponent<Gun> ().enabled = true;
		canvas2.SetActive (true);
		this.gameObject.SetActive(false);
	}
}
