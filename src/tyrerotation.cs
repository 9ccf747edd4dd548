/*
 * Spins tagged tyres found once at Start. Each physics step turns right tyres -20° and left tyres
 * 12° about local X, but only while timeScale is exactly 1.
 */
using UnityEngine;

public class tyrerotation : MonoBehaviour {
	public GameObject[] tyregmRight;
	public GameObject[] tyregmLeft;

	// Use this for initialization
	void Start () {
		tyregmRight = GameObject.FindGameObjectsWithTag ("RightTyre");
		tyregmLeft = GameObject.FindGameObjectsWithTag ("LeftTyre");
	}
	
	void FixedUpdate () {
		 if (Time.timeScale != 1f) {
			return;
		}

				for (int i=0; i<tyregmRight.Length; i++) {
			tyregmRight [i].transform.Rotate (-20.0f, 0.0f, 0.0f);
				} 
				for (int i=0; i<tyregmLeft.Length; i++) {
			tyregmLeft [i].transform.Rotate (12.0f, 0.0f, 0.0f);
				}
	}
}
