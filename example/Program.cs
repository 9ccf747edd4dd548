// The start: plays Unity's part for the first scene. It lays out what the Splash scene holds for its
// script (a SplashManager with its Slider) as level 0, runs frames until Menu is loaded, and prints
// what the game did.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main ()
	{
		Host.Reset ("Splash");
		var splash = new GameObject ("SplashManager").AddComponent<SplashManager> ();
		splash.slider = new GameObject ("Slider").AddComponent<Slider> ();
		Slider slider = splash.slider;

		while (Application.loadedLevelName != "Menu" && Time.time < 10f)
			Host.Frame (0.02f);

		Console.WriteLine ("Slider value: " + slider.value);
		Console.WriteLine ("Loaded level: " + Application.loadedLevelName + " (index " + Application.loadedLevel + ") after " + Time.time.ToString ("F2") + " s");
	}
}
