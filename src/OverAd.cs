/*
 * Shows one ad on the first Update after Start, trying Unity Ads, then a Heyzap interstitial, then
 * AdsManager's interstitial.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.Advertisements;
public class OverAd : MonoBehaviour {

    bool showAd;



    void Start()
    {
        showAd=true;
    }
    void Update()
    {
        if(showAd)
        {
            if(Advertisement.IsReady()){
                Advertisement.Show();
                showAd=false;
            }else if (HZInterstitialAd.IsAvailable()){
                Heyzap.HZInterstitialAd.Show ();
                showAd=false;
            }else{
                // This fallback is taken without a readiness check, and every branch clears the
                // flag.
                AdsManager.Instance.ShowInterstitial();
                showAd=false;
            }

        }
    }
}
