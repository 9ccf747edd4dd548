/*
 * Spins every object tagged Tyre by -4 degrees about its local X axis on each physics step.
 */
using UnityEngine;

public class MenuTyre : MonoBehaviour {
	
	public GameObject[] tyregm;
	public int j;
	
	void Start () {

	tyregm=GameObject.FindGameObjectsWithTag("Tyre");


	}
	
	void FixedUpdate () 
	{

	
	for(int j=0;j<tyregm.Length;j++){	
		tyregm[j].transform.Rotate(-4, 0, 0);
	}



}
}
