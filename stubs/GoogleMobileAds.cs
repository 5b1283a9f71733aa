// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no network and no real ads.
// It prints when the banner appears or goes, and when a loaded interstitial is shown.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        bool shown;

        public BannerView(string adUnitId, AdSize size, AdPosition position) { }

        public void LoadAd(AdRequest request) { }

        public void Show() => Set(true);

        public void Hide() => Set(false);

        void Set(bool visible)
        {
            if (visible != shown) Engine.Print(visible ? "banner shown" : "banner hidden");
            shown = visible;
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) => loaded = true;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Engine.Print("interstitial shown");
        }
    }
}
