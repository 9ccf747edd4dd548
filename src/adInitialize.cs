/*
 * Holds ad network IDs and native ad sizes set in the Inspector, and passes them to the AdsManager
 * singleton on the first Awake. Its public no-argument methods each forward to a single AdsManager
 * call, so UI events can bind to them. A static flag is cleared after the first pass, so instances
 * in later scene loads skip initialization and only forward calls.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using AdColony;

public class adInitialize : MonoBehaviour {

    [SerializeField]
    private string BannerId;
    [SerializeField]
    private string InterstitialId;
    [SerializeField]
    private string unityid;
    [SerializeField]
    private string heyzappid;
    [SerializeField]
    private string admobRewardedVideo;
    [SerializeField]
    private string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";

    public string adcolonyZoneID;
    public string adcolonyAppID;

    /// <summary>
    /// Static, so every instance shares it and it survives scene loads. Because it is public, other
    /// code can set it back to true to force another initialization pass.
    /// </summary>
    public static bool initializeOnce = true;

    public string smallNativeID;
    public string mediumNativeID;
    public string largeNativeID;

    public AdPosition smallNativePosition;
    public AdPosition mediumNativePosition;
    public AdPosition largeNativePosition;

    /// <summary>
    /// Native ad sizes go to the init calls as width then height; the small ad, for example, gets
    /// 280 by 80.
    /// </summary>
    public int smallheight = 80;
    public int smallwidth = 280;

    public int mediumheight = 132;
    public int mediumwidth = 280;

    public int largeheight = 250;
    public int largewidth = 280;


    private void Awake()
    {
        // Resets game speed to normal on every Awake, whether or not initialization runs.
        Time.timeScale = 1;
        AdsManager adsMngr = AdsManager.Instance;

        if (initializeOnce)
        {
            AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
            AdsManager.Instance.InitUnityadd(unityid);
            AdsManager.Instance.InitHeyzap(heyzappid);
            AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
            AdsManager.Instance.LoadAppLovin();
            AdsManager.Instance.initAdcolonyAds(adcolonyZoneID, adcolonyAppID);
            AdsManager.Instance.initSmallNativeAd(smallNativeID, smallwidth, smallheight, smallNativePosition);
            AdsManager.Instance.initMediumNativeAd(mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
            AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);
            AdsManager.Instance.LoadApLovinRewardedVideo();

            // Cleared only after every call above returns; if one throws, the flag stays true and
            // the next Awake repeats the whole sequence.
            initializeOnce = false;
        }
    }

    public void adcolonyShow()
    {
        AdsManager.Instance.showAdcolonyAD();
    }

    /// <summary>
    /// Requesting and showing the AdMob rewarded video are separate calls, and the request uses the
    /// Inspector field admobRewardedVideo.
    /// </summary>
    public void requestAdmobRewarded()
    {
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }
    public void showAdmobRewarded()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }
 

    public void showSmallNativeAd()
    {
        // The native ad is chosen by a string key; the three show methods pass "small", "medium"
        // and "large".
        AdsManager.Instance.showNativeAds("small");
    }
    public void showmediumNativeAd()
    {
        AdsManager.Instance.showNativeAds("medium");
    }
    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");
    }

    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }
    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }
    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }
    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
    }
    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();
    }
    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }

    public void showUnityAD()
    {
        AdsManager.Instance.ShowUnityADS();
    }

    public void showApplovin()
    {
        AdsManager.Instance.ShowAppLovin();
    }
    /// <summary>
    /// Lets code load another AppLovin ad after startup, since Awake loads one only on the first
    /// pass.
    /// </summary>
    public void loadApplovin()
    {
        AdsManager.Instance.LoadAppLovin();
    }

    public void showRewardedApplovin()
    {
        AdsManager.Instance.ShowApLovinRewardedVideo();
    }

    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }

    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }   
}
