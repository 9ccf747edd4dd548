/*
 * Fades the overlay imgColor, then starts play. From 2 seconds on, qwee runs every 0.05 s and
 * lowers alpha by 0.01 until it is at or below 0.35. It then calls GamePlayActive, which shows
 * gameplay and player, enables Gun on gun[0] to gun[5], and destroys this manager. Background
 * music volume comes from the saved music setting.
 */
using UnityEngine;
using UnityEngine.UI;
public class StartManagerLevelone : MonoBehaviour {
public GameObject gamePlay;
	public GameObject player;
	public Image imgColor;
	public Color clrww ;
	public GameObject[] gun;
	public AudioSource bgmusic;

	public void qwee(){
		// From alpha 1 this takes about 65 ticks, roughly 3.25 s after the 2 s delay.
		if (clrww.a > 0f) {
			if (clrww.a > 0.35f) {
					clrww.a = clrww.a - 0.01f;
			} else {
					GamePlayActive ();
			}	
			imgColor.color = clrww;
		}
	}

	void Start () {
			imgColor = imgColor.GetComponent<Image> ();
			clrww = imgColor.color;
			InvokeRepeating ("qwee", 2, 0.05f);
			if (GameObject.Find ("BG")) {
					bgmusic=GameObject.Find("BG").GetComponent<AudioSource>();
					bgmusic.volume=PlayerPrefs.GetFloat ("music");
			}
	}

	public void GamePlayActive ()
{
		gamePlay.SetActive (true);
		// gun must hold at least six entries.
		for (int i=0; i<6; i++) {
			gun [i].GetComponent<Gun> ().enabled = true;
			player.SetActive (true);
			Destroy (this.gameObject);
		}
}
}
