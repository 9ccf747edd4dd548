/*
 * Deals triple bullet damage to the root's Status on a head hit and destroys a Bullet-tagged
 * object. Outside the Level3 scene, it also starts the delayed level fail.
 */
using UnityEngine;
public class Hit_Head : AS_BulletHiter
{
	public UserInterface obj1;
		public static bool civiliankillsound=false;

		 void Start ()
		{
		}
		public override void  OnHit (RaycastHit hit, AS_Bullet bullet)
		{
            civiliankillsound=true;
				if (RootObject.GetComponent<Status> ()) {
						RootObject.GetComponent<Status> ().ApplyDamage (bullet.Damage * 3, bullet.transform.forward * bullet.HitForce, 0);
				}
				base.OnHit (hit, bullet);
				Destroy (GameObject.FindWithTag ("Bullet"));
                if (!Application.loadedLevelName.Equals("Level3")) {
                    obj1.LevelFailDelayFuntwo();
                }
		}
}
