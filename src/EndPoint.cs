/*
 * Fails the level when the current scene's fleeing target comes near this object. Start clears the
 * shared enemyescape flag and, two seconds later, start1 looks up the UserInterface. Update then
 * checks the distance each frame against a target chosen by scene name. Level1 fails at once
 * through ui.LevelFailfun, while the other levels schedule missionFail, which calls
 * ui.LevelFailDelayFun.
 */
using UnityEngine;

public class EndPoint : MonoBehaviour
{
	public UserInterface ui;
	/// <summary>
	/// Static, so other scripts can read whether the target escaped; Start resets it to false.
	/// </summary>
	public static bool enemyescape;


	public void start1()
	{

		// If no "User Interface" object exists at this point, ui keeps its inspector value.
		if(GameObject.Find("User Interface")!=null)
		{

			ui=GameObject.Find("User Interface").GetComponent<UserInterface>();

		}
	}
	void Start()
	{
		enemyescape=false;
		// Until start1 runs, Update uses whatever ui already holds.
		Invoke("start1",2f);
	}

	// Update is called once per frame
	void Update()
	{
		// This condition is always true, so only levelFailBool and a pending missionFail control
		// the check.
		if(UserInterface.levelCompBool || !UserInterface.levelCompBool)
		{
		
		if(!UserInterface.levelFailBool && !IsInvoking("missionFail"))
		{

			if(Application.loadedLevelName.Equals("Level1"))
			{
		if (GameObject.Find ("Soldier") != null) {
			// Level1 uses a 2-unit escape radius; the other levels use 1 unit.
			if (Vector3.Distance (this.gameObject.transform.position, GameObject.Find ("Soldier").transform.position) < 2f) {
				enemyescape = true;

          

				ui.LevelFailfun ();


				// Setting levelFailBool stops the check on later frames, and destroying the
				// Soldier keeps it from being found again.
				UserInterface.levelFailBool = true;
				print ("enemyescape");

							Destroy (GameObject.Find ("Soldier"));
			}


					}


		
			}else if(Application.loadedLevelName.Equals("Level2"))
			{

				if(GameObject.Find("Driver")!=null)
				{
					if(Vector3.Distance(this.gameObject.transform.position,GameObject.Find("Driver").transform.position)<1f)
					{
						enemyescape=true;
						
						
						// In the other levels the fail is delayed; while one missionFail is pending
						// the check waits, and it schedules again if that one was held back.
						Invoke("missionFail",2f);
						
					
					}
					
					
					
				}
			}else if(Application.loadedLevelName.Equals("Level3"))
			{
				
				if(GameObject.Find("Driver")!=null)
				{
					if(Vector3.Distance(this.gameObject.transform.position,GameObject.Find("Driver").transform.position)<1f)
					{
						enemyescape=true;
						
						
						Invoke("missionFail",2f);
						
						
					}
					
					
					
				}
			}else if(Application.loadedLevelName.Equals("Level4"))
			{
				// Either of the two targets can trigger the fail; if both are near in the same
				// frame, two missionFail calls are scheduled.
				if(GameObject.Find("AatankWadi_1")!=null)
				{
					if(Vector3.Distance(this.gameObject.transform.position,GameObject.Find("AatankWadi_1").transform.position)<1f)
					{
						enemyescape=true;
						
						
						Invoke("missionFail",2f);
						
						
					}
					
					
					
				}
				
				
				if(GameObject.Find("AatankWadi_2")!=null)
				{
					if(Vector3.Distance(this.gameObject.transform.position,GameObject.Find("AatankWadi_2").transform.position)<1f)
					{
						enemyescape=true;
						
						
						Invoke("missionFail",2f);
						
						
					}
					
					
					
				}
			}else if(Application.loadedLevelName.Equals("Level5"))
			{
				if(GameObject.Find("Front_Back")!=null)
				{
					if(Vector3.Distance(this.gameObject.transform.position,GameObject.Find("Front_Back").transform.position)<1f)
					{
						enemyescape=true;
						
						
						Invoke("missionFail",2f);
						
						
					}
					
					
					
				}
				
				
				
			}else if(Application.loadedLevelName.Equals("Level6"))
			{
				
				if(GameObject.Find("Lv6_Officer")!=null)
				{
					if(Vector3.Distance(this.gameObject.transform.position,GameObject.Find("Lv6_Officer").transform.position)<1f)
					{
						enemyescape=true;

						// Level6 hides the officer at once, and also Soldier1 unless its Hit_Body
						// reports it dead; the delay here is 1 second instead of 2.
						GameObject.Find("Lv6_Officer").SetActive(false);

						if(!GameObject.Find("Soldier1").GetComponent<Hit_Body>().isEnemyDead)
						{
						GameObject.Find("Soldier1").SetActive(false);
						}

						Invoke("missionFail",1f);
						
						
					}
					
					
					
				}
				
				
				
			}

		}



	}
	}
	/// <summary>
	/// Reached only through the delayed Invoke calls in Update.
	/// </summary>
	public void missionFail()
	{

		ui.LevelFailDelayFun();
	
	}


}
