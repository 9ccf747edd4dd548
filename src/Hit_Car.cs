/*
 * Counts bullet hits on a car's Middle part and shows them as n/4. Hits two, three and four
 * activate exp1, exp2 and exp3, and the fourth also calls MissionAccomplished to score. Every hit
 * sets attackoncar and destroys the bullet.
 */
using UnityEngine;
using UnityEngine.UI;
public class Hit_Car : AS_BulletHiter
{
	public UserInterface obj1;
		public GameObject car1;
		public GameObject car2;
		public GameObject car3;
		public GameObject exp1;
		public GameObject exp2;
		public GameObject exp3;
		public int total_Hit;
		public Text total_Kill;
		public static bool attackoncar=false;

 
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
    	if (hit.collider.transform.parent.name=="Front_Back") {
    			
					Invoke ("CallMe", 2f);
    		}

    		if (hit.collider.transform.parent.name=="Middle") {
    		total_Hit++;
    		if (total_Kill) {
    		total_Kill.text=total_Hit.ToString()+"/4";
    					}

    		// Hits past four only update the text, so a fifth hit shows 5/4.
    		if (total_Hit==2) {
    			exp1.SetActive(true);
    				
    		}
    		else if (total_Hit==3) {
    			exp2.SetActive(true);
    		}
    		else if (total_Hit==4) {
    			exp3.SetActive(true);
					Invoke ("MissionAccomplished", 0f);    			
    					}
  			}
		obj1= GameObject.Find ("User Interface").GetComponent<UserInterface> ();
		attackoncar=true;
			base.OnHit(hit, bullet);
		Destroy (bullet.gameObject);
        
	}

	public void CallMe()
	{

	}

	public void MissionAccomplished()
	{
		obj1.scorefun();		
	}

}
