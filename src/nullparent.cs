using UnityEngine;

/// <summary>
/// Detaches this object from its parent on start so it keeps its own world position.
/// </summary>
public class nullparent : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.transform.parent = null;
	}

}
