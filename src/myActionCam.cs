/*
 * Runs a slow-motion bullet camera. Start disables every other camera and all audio listeners,
 * slows time, pushes the root forward briefly, then hands movement to AS_Bullet. Once the enemy is
 * within 4 units, Update detaches the camera and starts a chain of Invoke calls. That chain raises
 * timeScale in steps and finally restores the time settings and the saved camera states.
 * CameraActive must run before CameraRestore, because the restore reads the arrays it fills.
 */
using UnityEngine;


public class myActionCam : MonoBehaviour {
	
	public GameObject enemy;
	public float distance;
	
	private bool once;
	private bool onceagain ;

	private bool startBool;

	private bool[] cameraEnabledTemp;

	private bool[] audiolistenerEnabledTemp;
	

	public Camera[] cams;
	
	void Start () {

		Time.maximumDeltaTime = 0.33333f;

		once = false;

		onceagain = false;

		startBool = false;

		CameraActive();

		distance = 50.0f;

		// Invoke delays below count in scaled time, so at 0.01 the 0.01 s delay lasts about one
		// real second and the 0.03 s delay about three.
		Time.timeScale = 0.01f;

		Time.fixedDeltaTime = 0.001f;

		Invoke ("bulletShow", 0.01f);


		Invoke ("timescaleFunc",0.03f);

	}
	
	void bulletShow()
	{
		startBool = true;
	}

	void timescaleFunc()
	{
		transform.root.gameObject.GetComponent<AS_Bullet>().enabled = true;
		startBool = false;
		Time.fixedDeltaTime = 0.001f;

		Time.timeScale = 0.05f;
	}

	void timescaleFunc1(){

		Time.timeScale =  0.07f;

		Time.fixedDeltaTime = 0.001f;

		Invoke("timescaleFunc2", 0.03f);

	}

	void timescaleFunc2(){
		Time.timeScale =  0.7f;

		Time.fixedDeltaTime = 0.001f;

		Invoke("setTimeBack", 1.0f);
	}

	void Update () {
	
		if (startBool) {
			// The root moves 100 units per scaled second only between bulletShow and
			// timescaleFunc.
			transform.root.Translate (Vector3.forward * Time.deltaTime * 100f);
		}
		if (enemy != null) {
			distance = Vector3.Distance (transform.position, enemy.transform.position);
		}

		// Animation speed falls as the target gets farther away: at distance 50 it is 0.6, and at
		// 10 it is 3.
		if( Gun.isBullet1 == true )
			GetComponent<Animation>()["actionCamAnim"].speed = 30.0f / ( distance );


		// The once flag keeps the impact sequence from restarting on later frames.
		if ((distance <= 4.0f) && ( once == false ) ) {
			if( gameObject.GetComponent<Animation>() != null )
				gameObject.GetComponent<Animation>().enabled=false;
			gameObject.transform.parent = null;
			timescaleFunc1();
			once = true;
		}
		
		if (onceagain) {
				}
	
	}

	void setTimeBack()
	{
		 Time.fixedDeltaTime =  0.03f;
		Invoke ("normalGamePlay", 2.0f);
	}

	void normalGamePlay()
	{
		CameraRestore ();
	
	}

	public void CameraActive()
	{
		// Snapshots enabled states before disabling, so CameraRestore can put them back.
		cams=(Camera[])FindObjectsOfType(typeof(Camera));
		
		audiolistenerEnabledTemp = new bool[ cams.Length];
		
		cameraEnabledTemp = new bool[ cams.Length];
		
		for(int i = 0; i < cams.Length; i++)
		{
			cameraEnabledTemp[i] = cams[i].enabled;
			
			if(cams[i].gameObject.GetComponent<AudioListener>())
				
				audiolistenerEnabledTemp[i] = cams[i].gameObject.GetComponent<AudioListener>().enabled;
			
			if(cams[i].tag != "myActionCam")
				
				cams[i].enabled=false;
			
			if(cams[i].gameObject.GetComponent<AudioListener>())
				
				cams[i].gameObject.GetComponent<AudioListener>().enabled=false;
		}
	}
	
	public void CameraRestore()
	{
		Time.timeScale = 1.0f;
		Time.fixedDeltaTime = 0.03f;

		Time.maximumDeltaTime = 0.44444f;

		for(int i = 0; i < cams.Length; i++)
		{
			if(cams[i] == null)
				continue;

			cams[i].enabled = cameraEnabledTemp[i];

			if(cams[i].gameObject.GetComponent<AudioListener>())

				cams[i].gameObject.GetComponent<AudioListener>().enabled = audiolistenerEnabledTemp[i];
		}
	}
}
