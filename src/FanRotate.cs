/*
 * Spins this object about its local Y axis at 300 degrees per second, after the frame's other
 * updates.
 */
using UnityEngine;

public class FanRotate : MonoBehaviour {
public GameObject fan;


	void LateUpdate () {
		gameObject.transform.Rotate (0, 300 * Time.deltaTime, 0);
	
	}
}
