/*
 * Manages Google Mobile Ads. At start it requests a top banner and an interstitial, and it
 * requests a new interstitial after every level load. The banner shows only in the menu scene. The
 * interstitial is shown once each time the saved adcount reaches a multiple of three.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class ads : Singleton <ads>
{

    public BannerView bannerView;
    public InterstitialAd interstitial;

    bool shown;

    void OnLevelWasLoaded()
    {
        RequestInterstitial();
    }


    void Start()
    {
        shown = false;
        RequestBanner();
        RequestInterstitial();
    }

    public void RequestBanner() 
    {
        string adUnitId = "BANNER_AD_UNIT_ID";
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }
		
    public void RequestInterstitial() 
    {
        string adUnitId = "INTERSTITIAL_AD_UNIT_ID";

        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }

    void Update()
    {

        if (Application.loadedLevelName == "menu")
        {
            bannerView.Show();

        }
        else
        {
            bannerView.Hide();

        }

        // Clearing shown whenever the count is off a multiple re-arms the check. For example,
        // adcount values 3, 4 and 6 show the ad at 3 and again at 6.
        if (PlayerPrefs.GetInt("adcount") % 3 != 0)
        {
            shown = false;

        }

        // This check also matches a count of 0, before any death has been recorded.
        if (PlayerPrefs.GetInt("adcount")%3 == 0 && shown == false)
        {
            interstitial.Show();


            shown = true;

        }

       
    }
}
