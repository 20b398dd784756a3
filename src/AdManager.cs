using UnityEngine;
using GoogleMobileAds.Api;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{

	[Header("Environment")]
	public GameMode gameMode;

	InterstitialAd interstitial;

	BannerView bannerTop;
	BannerView bannerLeft;
	BannerView bannerRight;

	BannerView nativeLeft;
	BannerView nativeRight;

	bool startAppBannerShown = false;
	List<string> testDevices = new List<string>();
	public static AdManager Instance = null;

	[Header("----------------------------------------------------------------")]
	[Header("Admob")]
	[Space(1)]
	[Header("----------------------------------------------------------------")]
	[Header("Android")]

	public string bannerLeftAndroid = "BannerLeftAndriod";
	public string bannerRightAndroid = "BannerRightAndriod";
	public string nativeLeftAndriod = "NativeLeftAndriod";
	public string nativeRightAndriod = "NativeRightAndriod";

	[Header("iOS")]
	public string bannerIOS = "BannerIOS";
	public string nativeLeftIOS = "NativeLeftIOS";
	public string nativeRightIOS = "NativeRightIOS";

	[Header("Interstitial")]
	public string adUnitIdInterstitial = "AdmobInterstitial";


	[Header("----------------------------------------------------------------")]
	[Header("Unity3D")]
	[Space(1)]
	public string unityAdId = "UnityId";
	string placementId = "rewardedVideo";


	void Awake ()
	{
		AddTestDevices ();
		SetupTestIds ();

		InitInstance ();
		InitAds ();

		ShowBanner ();
		LoadAll ();

		InitStartApp ();
	}

	void InitStartApp ()
	{

		StartApp.StartAppWrapper.showSplash ();

	}

	void InitInstance ()
	{
		if (Instance == null) {
			Instance = this;
		}
	}

	void AddTestDevices ()
	{
		testDevices = new List<string> {
			
			"056D0F2F7293E7B6413C75587DC66F84",
			"AA5368BACE4D3FEBE1C13093411C8B00",
			"35834AA66EBA4E79A0D662D5B721E0C7"			
		};
	}

	void SetupTestIds ()
	{
		if (gameMode == GameMode.Testing) {
			bannerLeftAndroid = "ca-app-pub-3940256099942544/6300978111";
			bannerRightAndroid = "ca-app-pub-3940256099942544/6300978111";
			nativeLeftAndriod = "ca-app-pub-3940256099942544/6300978111";
			nativeRightAndriod = "ca-app-pub-3940256099942544/6300978111";

			bannerIOS = "ca-app-pub-3940256099942544/2934735716";
			nativeLeftIOS = "ca-app-pub-3940256099942544/2934735716";
			nativeRightIOS = "ca-app-pub-3940256099942544/2934735716";

			adUnitIdInterstitial = "ca-app-pub-3940256099942544/1033173712";
		}
	}

	void InitAds ()
	{
		InitBannerTop ();
		InitBannerLeft ();
		InitBannerRight ();
	}


	AdRequest GetRequest ()
	{
		AdRequest.Builder request = new AdRequest.Builder ()
			.AddKeyword ("game")
			.SetGender (Gender.Male)
			.SetBirthday (new System.DateTime (1985, 1, 1))
			.TagForChildDirectedTreatment (false)
			.AddExtra ("color_bg", "9B30FF");

		return AddTestDevicesToBuilder (request);
	}

	AdRequest AddTestDevicesToBuilder (AdRequest.Builder builder)
	{
		if (testDevices != null && testDevices.Count > 0) {

			builder = builder.AddTestDevice (AdRequest.TestDeviceSimulator);

			foreach (string device in testDevices) {
				builder = builder.AddTestDevice (device);
			}
		}

		return builder.Build ();
	}

	void InitBannerTop ()
	{
		#if !UNITY_ANDROID
		Debug.Log ("Banner Top For IOS");
		bannerTop = new BannerView (bannerIOS, AdSize.Banner, AdPosition.Top);

		AdRequest request = GetRequest ();

		bannerTop.LoadAd (request);
		#endif
	}

	void InitBannerLeft ()
	{
		string bannerId = bannerIOS;

		#if UNITY_ANDROID
		Debug.Log ("Banner Left For Andriod");
		bannerId = bannerLeftAndroid;
		#endif

		bannerLeft = new BannerView (bannerId, AdSize.Banner, AdPosition.TopLeft);

		AdRequest request = GetRequest ();
		bannerLeft.LoadAd (request);

		bannerLeft.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
	}

	void InitBannerRight ()
	{
		string bannerId = bannerIOS;

		#if UNITY_ANDROID
		Debug.Log ("Banner Right For Andriod");
		bannerId = bannerRightAndroid;
		#endif

		bannerRight = new BannerView (bannerId, AdSize.Banner, AdPosition.TopRight);

		AdRequest request = GetRequest ();

		bannerRight.LoadAd (request);
	}

	void InitNativeLeft ()
	{
		if (nativeLeft == null) {
			string bannerId = nativeLeftIOS;

			#if UNITY_ANDROID
			Debug.Log ("Native Left For Andriod");
			bannerId = nativeLeftAndriod;
			#endif

			nativeLeft = new BannerView (bannerId, AdSize.MediumRectangle, AdPosition.BottomLeft);

			AdRequest request = GetRequest ();

			nativeLeft.LoadAd (request);
		}
	}

	void InitNativeRight ()
	{
		if (nativeRight == null) {
			string bannerId = nativeRightIOS;

			#if UNITY_ANDROID
			bannerId = nativeRightAndriod;
			Debug.Log ("Native Right For Andriod");
			#endif

			nativeRight = new BannerView (bannerId, AdSize.MediumRectangle, AdPosition.BottomRight);

			AdRequest request = GetRequest ();

			nativeRight.LoadAd (request);
		}
	}

	public void ShowBanner ()
	{

		if (bannerTop != null) {
			Debug.Log ("Banner Top Show for IOS");
			bannerTop.Show ();
		}

		if (bannerLeft != null) {
			Debug.Log ("Banner Left Show for Andriod");
			bannerLeft.Show ();
		}


		if (bannerRight != null) {
			Debug.Log ("Banner Right Show for Andriod");
			bannerRight.Show ();
		}

		Debug.Log ("Show Banner called");


	}

	public void ShowNativeleft ()
	{
		InitNativeLeft ();

		if (nativeLeft != null) {
			nativeLeft.Show ();
		}
	}


	public void ShowNativeRight ()
	{
		InitNativeRight ();

		if (nativeRight != null) {
			nativeRight.Show ();
		}
	}


	public void HideNativeleft ()
	{
		if (nativeLeft != null) {
			nativeLeft.Hide ();
		}
	}


	public void HideNativeRight ()
	{
		if (nativeRight != null) {
			nativeRight.Hide ();
		}
	}

	public void LoadAll ()
	{
		LoadInterstitialAdmob ();
		InitializeUnityAd ();



	}

	public void LoadInterstitialAdmob ()
	{

		interstitial = new InterstitialAd (adUnitIdInterstitial);
		AdRequest request = GetRequest ();

		interstitial.LoadAd (request);
		Debug.Log ("LoadInterstitialAdmob called");
	}

	public void ShowInterstitialAdmob ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
		Debug.Log ("ShowInterstitialAdmob called");
	}

	public bool IsAdmobAvailable ()
	{
		return interstitial.IsLoaded ();
	}


	void InitializeUnityAd ()
	{
		Debug.Log ("InitializeUnityAd Called.");
		Advertisement.Initialize (unityAdId, gameMode == GameMode.Testing);
	}

	public bool IsRewardedAvailable ()
	{
		return Advertisement.IsReady (placementId);
	}

	public void ShowInterstitialUnity ()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}

    public void ShowInterstital()
    {
        if (IsAdmobAvailable())
        {
            ShowInterstitialAdmob();
        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            ShowAndriodStartAppInterstitial();
        }
    }

	void ShowAndriodStartAppInterstitial ()
	{
	
		StartApp.StartAppWrapper.showAd ();
		StartApp.StartAppWrapper.loadAd ();

	}


	public void ShowUnityRewardedVideo ()
	{
		Debug.Log("In ShowRewardedVideo ad");
		ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(Instance.placementId, options);
		
	}
 
         void HandleShowResult(ShowResult result)
         {
             if (result == ShowResult.Finished)
             {
                 Debug.Log("Video completed -");
             }
             else if(result == ShowResult.Skipped)
             {
                 Debug.LogWarning("Video was skipped - Do NOT reward the player");
             }
             else if(result == ShowResult.Failed)
             {
                 Debug.LogError("Video failed to show");
             }
         }

	public void HandleOnAdFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log ("Admob banner not available");
		if (! startAppBannerShown) {
			StartApp.StartAppWrapper.init ();
			StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.TOP);
			startAppBannerShown = true;
		}
	}
}
