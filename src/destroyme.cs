/*
 * Stops this object's legacy ParticleEmitter from emitting new particles 1.5 seconds after it
 * starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class destroyme : MonoBehaviour {
	void Start () {
	Invoke ("EmitME1",1.5f);

	}


	public void EmitME1 () {
	gameObject.GetComponent<ParticleEmitter>().emit = false;
	}
}
