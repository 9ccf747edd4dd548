/*
 * Checks that the splash screen stays on its scene, then switches to the menu about five seconds
 * in.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SplashTests : GameTest
{
	public SplashTests () : base ("Splash")
	{
	}

	[Fact]
	public void SplashLoadsMenuFiveSecondsIn ()
	{
		var splash = Add<SplashManager> ("SplashManager");
		Slider slider = splash.slider = Add<Slider> ("Slider");
		Host.Run (4.9f);
		Assert.Equal ("Splash", Application.loadedLevelName);
		Host.Run (0.3f);
		Assert.Equal ("Menu", Application.loadedLevelName);
		// The slider is expected to read 0.9 when the menu loads.
		Assert.Equal (0.9f, slider.value);
	}
}
