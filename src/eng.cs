/*
 * Keeps this object across scene loads and offers loadlevel2, which loads the scene named Level2.
 */
using UnityEngine;
using DG.Tweening;
public class eng : MonoBehaviour
{
	private void Awake ()
	{
		DontDestroyOnLoad (gameObject);		
	}
	
	public void loadlevel2 ()
	{
		Application.LoadLevel ("Level2");
	}
	
	
}
