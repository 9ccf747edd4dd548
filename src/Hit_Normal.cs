/*
 * Any hit on this object sets attackoncar, destroys a Bullet-tagged object and starts the delayed
 * level fail through the User Interface object.
 */
using UnityEngine;
public class Hit_Normal : AS_BulletHiter
{
      public UserInterface obj1;
		public static bool attackoncar=false;

 
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
		obj1= GameObject.Find ("User Interface").GetComponent<UserInterface> ();
		attackoncar=true;
		base.OnHit(hit, bullet);
		Destroy (GameObject.FindWithTag ("Bullet"));
        obj1.LevelFailDelayFuntwo();
	}
}
