using GoogleMobileAds.Api;
using UnityEngine;

public class InterBanner : MonoBehaviour
{
    private BannerView bannerView;
    private InterstitialAd interstitial;

    // Use this for initialization
    private void Start()
    {
        // Create interstitial at the start
        interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");

        // Create banner at top of the screen
        bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Top);

        // Show Banner
        AdRequest request = new AdRequest.Builder().Build();
        // The same request object loads both the banner and the interstitial.
        bannerView.LoadAd(request);

        // But load Interstitial, ready to be shown
        interstitial.LoadAd(request);
    }

    // Update is called once per frame
    private void Update()
    {
        // The interstitial shows on the first frame after it loads, while the banner stays at the
        // top.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
