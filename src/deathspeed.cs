/*
 * Plays the assigned death clip once at half speed when the object starts, using this object's
 * Animation component.
 */
using UnityEngine;

public class deathspeed : MonoBehaviour {

	public AnimationClip death;
	// Use this for initialization
	void Start () {

		GetComponent<Animation> () [death.name].wrapMode = WrapMode.Once;

		GetComponent<Animation> () [death.name].speed = 0.5f;
	
		GetComponent<Animation>().Play(death.name);
	}

	
}
