/*
 * Shows this object's UI Image for half a second, half a second after another script sets the
 * static blood flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableBlood : MonoBehaviour {
	public static bool blood;
	public static bool blood2=true;
	void Start () {
		
	}
	void Update () {
		if(blood)
		{
			blood=false;
 
			// blood2 stays false until diaable runs, so triggers that arrive during a pending or
			// visible flash are dropped.
			if(blood2){
				blood2=false;
			Invoke("DisableMe",0.5f);
                
			}
		}
	}

	public  void DisableMe()
	{
		gameObject.GetComponent<Image>().enabled=true;
		Invoke("diaable",0.5f);
	}
	public void diaable()
	{
		blood2=true;

		gameObject.GetComponent<Image>().enabled=false;
	}
}
