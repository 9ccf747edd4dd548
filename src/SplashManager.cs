/*
 * Splash screen that waits five seconds, then starts loading the Menu scene asynchronously. Until
 * the load finishes, each frame copies the load's progress into the slider.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashManager : MonoBehaviour {

	public Slider slider;

	private AsyncOperation asyncOp;

	// Use this for initialization
	void Start () {
		Invoke ("load_level", 5);
	}
	public void adsshow()
	{
		AdsManager.Instance.ShowInterstitail ();
	}
	void load_level()
	{
		StartCoroutine("LoadLevel");
	}
	IEnumerator LoadLevel()
	{
		asyncOp = Application.LoadLevelAsync ("Menu");
		return null;
	}

		
	// Update is called once per frame
	void Update () {

		// asyncOp is null for the first five seconds, and this check keeps Update from reading it
		// before loading starts.
		if (asyncOp != null && !asyncOp.isDone) {
			slider.value = asyncOp.progress;
		}
	}
}
