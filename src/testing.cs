using UnityEngine;

/// <summary>
/// Empty component with no behaviour.
/// </summary>
public class testing : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

}
