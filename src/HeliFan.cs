/*
 * Spins this object about its local Z axis at 350 degrees per second in physics steps.
 */
using UnityEngine;

public class HeliFan : MonoBehaviour {



	void Start () {
	
	}

	void FixedUpdate()
	{

		transform.Rotate (0 ,0 ,350* Time.deltaTime);

	}
}
