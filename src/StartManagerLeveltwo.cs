/*
 * Plays a camera intro for level two. Start marks Menu_Manager's mission_After, clears
 * missionSelectionBool and sets help. It then shows camerea, hides the player, and schedules
 * carcome, which has an empty body, at 3 s and GamePlayActive at 8 s. GamePlayActive swaps back to
 * the player and shows gameplay and pause. One second later avd enables the six Gun components and
 * canvas2 and destroys this manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartManagerLeveltwo : MonoBehaviour {
	public GameObject camerea;
	public GameObject gamePlay;
	public GameObject player;
	public GameObject playBtn;
	public GameObject panel;
	public GameObject cash;
	public GameObject pause;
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
	public float letterPause = 0.2f;
	public AudioSource soundController;

		public GameObject car;

	public static bool help=false;
	
	public void Awake () 
	{
		// Awake runs before Start, so the volume is set before any scheduled call.
		soundController = GameObject.Find ("soundController").GetComponent<AudioSource> ();
		
		soundController.volume = PlayerPrefs.GetFloat ("sound");
	}
			public void carcome(){
		}
	void Start () {
		Menu_Manager.mission_After = true;
		Menu_Manager.missionSelectionBool = false;
		help = true;
		if (help) {
		
						camerea.SetActive (true);						
						player.SetActive (false);

			Invoke ("carcome",3);
			Invoke ("GamePlayActive",8);

		} else {
			GamePlayActive ();		
		}
	}
	
	
	
	public void GamePlayActive ()
	{
		gamePlay.SetActive (true);
		player.SetActive (true);
		// Hiding camerea hands the view back to the player after the intro.
		camerea.SetActive (false);
		Invoke ("avd", 1);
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
		Destroy (gameObject);

	}
}
