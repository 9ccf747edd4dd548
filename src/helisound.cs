/*
 * Sets this object's AudioSource volume from the saved sound setting when it starts.
 */
using UnityEngine;

public class helisound : MonoBehaviour {
				
				
	AudioSource audiosource;
				
	void Start () {
	audiosource=gameObject.GetComponent<AudioSource>();		
	audiosource.volume=PlayerPrefs.GetFloat ("sound");

	}
}
