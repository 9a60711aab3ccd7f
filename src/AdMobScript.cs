/*
 * Keeps a Google Mobile Ads interstitial loaded across scene loads. ShowInit shows it only while
 * MenuManager.isGameFinish is set, and clears that flag whether or not an ad was loaded.
 */
using UnityEngine; 
using GoogleMobileAds.Api;

public class AdMobScript : MonoBehaviour{ 

	BannerView bannerView;
	InterstitialAd interstitial;
	private static AdMobScript Instance {get; set;}

	void Start()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
		RequestInterstitial ();
	}

	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
		
		// Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd(adUnitId);
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		
		// Load the interstitial with the request.
		this.interstitial.LoadAd(request);
		
	}
	
	public void ShowInit()
	{
		if (MenuManager.isGameFinish) {
						if (this.interstitial.IsLoaded ()) {
								this.interstitial.Show ();
								MenuManager.isGameFinish = false;
								// Creates and loads a new interstitial so that one is ready for
								// the next game finish.
								RequestInterstitial ();
						} else {
								MenuManager.isGameFinish = false;
						}
				}
		
	}
	

	}
