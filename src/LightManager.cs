/*
 * Blinks yellowLight in a loop: hidden at start and on after 1 second, then on for 1 second and
 * off for 1.5 seconds, with LightOn and LightOff each scheduling the other.
 */
using UnityEngine;

public class LightManager : MonoBehaviour {

	public GameObject yellowLight;
	
	
	
	// Use this for initialization
	void Start () {

		yellowLight.SetActive(false);
		
		Invoke("LightOn", 1);
	}
	
	void Update () {
		
		
		
		
	}
	
	public void LightOn()
	{
		
		yellowLight.SetActive(true);
		Invoke("LightOff",1);
		
		
		
		
	}
	
	public void LightOff()
	{
		
		
		yellowLight.SetActive(false);
		
		Invoke("LightOn",1.5f);
		
		
	}
}
