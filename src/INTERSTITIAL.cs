/*
 * Loads an interstitial ad in Start and displays it as soon as it reports being loaded.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class INTERSTITIAL : MonoBehaviour
{
    private InterstitialAd interstitial;

    private void Start()
    {
        interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    private void Update()
    {
        // Checked each frame, so Show is called on every frame where IsLoaded is true.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
