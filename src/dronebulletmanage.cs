/*
 * Fires a drone bullet toward the object named Point when a Player exists, spreads bullets with a
 * static z offset, and destroys each after 2 seconds. When it hits Player while
 * Gun.enemyDeathConform is false, it takes a per-level amount of health if no myActionCam exists.
 * If health is then below 1, it sets dronebulletkilled, spawns sparkbullet and asks UserInterface
 * to fail the level unless it is already complete. Any collision destroys the bullet.
 */
using UnityEngine;

public class dronebulletmanage : MonoBehaviour {
				
	public GameObject sparkbullet;
				
	public float projectileSpeed = 100f;
				
	/// <summary>
	/// Static, so the value carries over between bullets; UserInterface.Start clears it for each mission.
	/// </summary>
	public static bool  dronebulletkilled;
	/// <summary>
	/// Starts at -1, so the first bullet gets offset 0. With the defaults the offsets then cycle 0,
	/// 1, -1: 1 plus 1 gives 2, which maps to a_c_val_r, and -1 plus 1 returns to 0.
	/// </summary>
	public static float anglechange = -1f;
				
	public float a_c_val_l = 1f;
	public float a_c_val_r = -1f;
				
	void  Start () {
				
		if (GameObject.Find ("Player")) {
						

			anglechange++;
		
			if (anglechange > 2) {
				anglechange = 0;
			}
		
			if (anglechange == 0) {			
				anglechange = 0;
			}
		
			// The checks run in order, so an a_c_val_l of 2 would be replaced by a_c_val_r in the
			// same pass.
			if (anglechange == 1) {			
				anglechange = a_c_val_l;
			}
		
			if (anglechange == 2) {					
				anglechange = a_c_val_r;
			}
		
			Vector3 dir = GameObject.Find ("Point").transform.position;
			// Only z is shifted, so force.z is reduced by the offset. The force is not normalised,
			// so a farther Point gives a stronger push.
			Vector3 pos = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + anglechange);					
			
			Vector3 force = (dir - pos);					
			gameObject.GetComponent<Rigidbody>().AddForce(force * projectileSpeed);					
			Destroy (gameObject, 2);
								
			}			
	}

	void  OnCollisionEnter ( Collision col  ){	
				
		if (col.gameObject.name == "Player") {					
			if (!Gun.enemyDeathConform) {						
				if (GameObject.FindGameObjectWithTag ("myActionCam") == null) {									
					// Damage per scene: Level1 3, Level2 1, Level3 3, Level4 2, Level5 2. Any
					// other scene takes no health here.
					if (Application.loadedLevelName.Equals ("Level1")) { 										
						UserInterface.healthOfPlayer -= 3; 
						DisableBlood.blood = true;
					}
					if (Application.loadedLevelName.Equals ("Level2")) { 														
						UserInterface.healthOfPlayer--;
						DisableBlood.blood = true;
					}	
					if (Application.loadedLevelName.Equals ("Level3")) { 															
						UserInterface.healthOfPlayer -= 3;
						DisableBlood.blood = true;
					}	
					if (Application.loadedLevelName.Equals ("Level4")) { 															
						UserInterface.healthOfPlayer -= 2;	
						DisableBlood.blood = true;
					}	
					if (Application.loadedLevelName.Equals ("Level5")) { 															
						UserInterface.healthOfPlayer -= 2;			
						DisableBlood.blood = true;
					}
				}							
				// Checked even when the action camera exists, so earlier damage can still end the
				// level on this hit.
				if (UserInterface.healthOfPlayer < 1) {									
					dronebulletkilled = true;	
					Instantiate (sparkbullet, gameObject.transform.position, Quaternion.identity);									
					if (!UserInterface.levelCompBool) {					
						GameObject.Find ("User Interface").GetComponent<UserInterface>().LevelFailDelayFun ();								
					}
				}
							
			}					
			Destroy (gameObject);	
		}					
		Destroy (gameObject);
				
	}
}
