// Stand-in for the Google Mobile Ads plug-in's API, with no network: an ad loads at once, and the player
// sees it shown as one output line. See README.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => this.position = position;

        public void LoadAd(AdRequest request) => Debug.Log("banner shown at " + position);
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        /// <summary>Not loaded again until the next LoadAd.</summary>
        public void Show()
        {
            loaded = false;
            Debug.Log("interstitial shown");
        }
    }
}
