/*
 * Pushes the assigned Rigidbody along this object's forward direction by thrust every physics
 * step.
 */
using UnityEngine;

public class AdditionForce : MonoBehaviour {
	
	public float thrust;
    
    public Rigidbody rb;
    
   

	void FixedUpdate ()
    {
        rb.AddForce(transform.forward*thrust);
	}
}
