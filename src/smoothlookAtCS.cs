/*
 * Turns this object toward target after other updates each frame, easing in with Slerp, or
 * snapping with LookAt when smooth is false.
 */
using UnityEngine;

public class smoothlookAtCS : MonoBehaviour {
	
	public Transform target;
	private float damping = 1.0f;
	private bool smooth = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void LateUpdate ()
	{
		if (target) 
		{
			if (smooth)
			{
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
				
				// Each frame closes about deltaTime × damping of the remaining angle.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				transform.LookAt(target);
			}
		}
	}
}
