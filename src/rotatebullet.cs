using UnityEngine;

public class rotatebullet : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 10 degrees per frame, so the speed depends on frame rate.
		if( !UserInterface.pauseBool )
			gameObject.transform.Rotate(0.0f, 0.0f, 10.0f);
	}
}
