using UnityEngine;

public class activateMe : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("av",0.5f);
	}

	public void av()
	{
		// GetComponentInChildren also checks this object itself, so its own Projector is enabled
		// first if it has one.
		GetComponentInChildren<Projector>().enabled = true;
		

	}
	
}
