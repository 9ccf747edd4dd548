/*
 * Starts level six either with a typed intro or straight into play. With the static help flag set,
 * Start clears it and hides play, pause and panel. timecall then shows the panel and types message
 * half a second later, and startshow reveals playBtn at 6.5 s whether or not typing has finished.
 * Otherwise GamePlayActive pauses the music and shows gameplay, player and pause, and after one
 * second avd enables the six Gun components and canvas2. Awake finds soundController before Start
 * runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartManagerLevelSix : MonoBehaviour {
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
	public GameObject panel;
	public Text AllText;
	public string message;
	public AudioClip typingSound;
	/// <summary>
	/// The wait follows each letter, so at 2 seconds a 10-character message shows its last letter
	/// at 18 seconds.
	/// </summary>
	public float letterPause = 2f;
	
	public GameObject pause;
	
	public AudioSource soundController;

	public void Awake () {
		soundController = GameObject.Find ("soundController").GetComponent<AudioSource> ();

		soundController.volume = PlayerPrefs.GetFloat ("sound");


	}

	/// <summary>
	/// Static, so it keeps its value across scene loads; Start clears it after use, so the intro
	/// runs once per setting.
	/// </summary>
	public static bool help=false;

		public void startshow(){
				playBtn.SetActive(true);
		}

	void Start () {
		if (help) {
						help=false;					
									playBtn.SetActive(false);
						Invoke ("timecall",0);
						Invoke ("startshow",6.5f);

						
						pause.SetActive(false);
						panel.SetActive(false);
				}	
		else
		{
			GamePlayActive();
		}
	}
	IEnumerator TypeText ()
	{
		foreach (char alphabet in message.ToCharArray()) {
			AllText.text += alphabet;
			AudioSource.PlayClipAtPoint (typingSound, cam.transform.position, PlayerPrefs.GetFloat ("sound"));
			// Matches only when AllText held nothing before typing began; otherwise the button and
			// music are never triggered here.
			if (AllText.text == message) {
				playBtn.SetActive (true);
				soundController.Play();
			}
			yield return new WaitForSeconds (letterPause);
		}
	}

	public void typingstart(){
		StartCoroutine (TypeText ());
	}
	
	public void timecall(){
		panel.SetActive (true);
		Invoke ("typingstart",0.5f);
	}
	
	public void GamePlayActive ()
	{

		soundController.Pause();
		panel.SetActive (false);
		gamePlay.SetActive (true);
		player.SetActive (true);


		Invoke("avd",1f);
			
	

		pause.SetActive (true);
	}

		public void avd(){
		gun1.GetComponent<Gun> ().enabled = true;
		gun2.GetComponent<Gun> ().enabled = true;
		gun3.GetComponent<Gun> ().enabled = true;
		gun4.GetComponent<Gun> ().enabled = true;
		gun5.GetComponent<Gun> ().enabled = true;
		gun6.GetComponent<Gun> ().enabled = true;
		canvas2.SetActive (true);
		}
}
