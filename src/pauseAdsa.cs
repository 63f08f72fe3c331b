/*
 * Shows one ad on the first Update, preferring Unity Ads, then a Heyzap video ad, then
 * AdsManager's interstitial.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.Advertisements;
public class pauseAdsa : MonoBehaviour {

    /// <summary>
    /// Start sets this only once per component, so each instance makes a single attempt.
    /// </summary>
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
            }else if (HZVideoAd.IsAvailable ()) {
                Heyzap.HZVideoAd.Show ();
                showAd=false;
            }else{
                AdsManager.Instance.ShowInterstitial();
               showAd=false;
            }
        }
    }
}
