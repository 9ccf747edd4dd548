// Stand-in for the ad plug-ins (the ad manager and the ad SDKs): only the members the game's
// scripts call. Not rebuilt: every call prints what was asked and nothing is fetched or shown.
using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The one ad manager, made on first use. Each call only prints its name and arguments.
/// </summary>
public class AdsManager
{
	private static AdsManager instance;

	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
				instance = new AdsManager();
			return instance;
		}
	}

	public static bool BannerAtLeft;

	private static void Asked(string what)
	{
		Debug.Log("AdsManager: " + what);
	}

	public void initAdmobBanner(string id) { Asked("initAdmobBanner " + id); }
	public void initAdmobInterstitial(string id) { Asked("initAdmobInterstitial " + id); }
	public void InitUnityadd(string id) { Asked("InitUnityadd " + id); }
	public void InitHeyzap(string id) { Asked("InitHeyzap " + id); }
	public void InitAppLovin(string key) { Asked("InitAppLovin " + key); }
	public void LoadAppLovin() { Asked("LoadAppLovin"); }
	public void initAdcolonyAds(string zoneId, string appId) { Asked("initAdcolonyAds " + zoneId + " " + appId); }

	public void initSmallNativeAd(string id, int width, int height, AdPosition position)
	{
		Asked("initSmallNativeAd " + id + " " + width + "x" + height + " " + position);
	}

	public void initMediumNativeAd(string id, int width, int height, AdPosition position)
	{
		Asked("initMediumNativeAd " + id + " " + width + "x" + height + " " + position);
	}

	public void initLargeNativeAd(string id, int width, int height, AdPosition position)
	{
		Asked("initLargeNativeAd " + id + " " + width + "x" + height + " " + position);
	}

	public void LoadApLovinRewardedVideo() { Asked("LoadApLovinRewardedVideo"); }
	public void RequestRewardBasedVideo(string id) { Asked("RequestRewardBasedVideo " + id); }
	public void ShowRewardBasedVideo() { Asked("ShowRewardBasedVideo"); }
	public void showAdcolonyAD() { Asked("showAdcolonyAD"); }
	public void showNativeAds(string size) { Asked("showNativeAds " + size); }
	public void hideSmallNativeAd() { Asked("hideSmallNativeAd"); }
	public void hideMediumNativeAd() { Asked("hideMediumNativeAd"); }
	public void hideLargeNativeAd() { Asked("hideLargeNativeAd"); }
	public void showBanner() { Asked("showBanner"); }
	public void hideBanner() { Asked("hideBanner"); }
	public void ShowInterstitail() { Asked("ShowInterstitail"); }
	public void ShowUnityADS() { Asked("ShowUnityADS"); }
	public void ShowAppLovin() { Asked("ShowAppLovin"); }
	public void ShowApLovinRewardedVideo() { Asked("ShowApLovinRewardedVideo"); }
	public void heyzapShow() { Asked("heyzapShow"); }
	public void showTestSuite() { Asked("showTestSuite"); }
	public void showHeyzapUnityApplovin() { Asked("showHeyzapUnityApplovin"); }
	public void showUnityApplovinAdmob() { Asked("showUnityApplovinAdmob"); }
	public void showUnityHeyzapApplovin() { Asked("showUnityHeyzapApplovin"); }
}

namespace GoogleMobileAds.Api
{
	/// <summary>Where an ad is placed on screen.</summary>
	public enum AdPosition
	{
		Top = 0,
		Bottom = 1
	}

	/// <summary>A request for an ad.</summary>
	public class AdRequest
	{
	}

	/// <summary>An ad's size.</summary>
	public class AdSize
	{
	}

	/// <summary>Passed when an ad fails to load.</summary>
	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	/// <summary>Passed when a custom native ad has loaded.</summary>
	public class CustomNativeEventArgs : EventArgs
	{
	}
}

namespace UnityEngine.Advertisements
{
	// The scripts only import this namespace; a namespace exists only through a type in it.
	internal static class NamespacePlaceholder
	{
	}
}
