/*
 * Shows one ad on the first Update: Unity Ads when it is ready, otherwise AdsManager's
 * interstitial. The flag then stops any further attempts.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.Advertisements;

public class completeAd : MonoBehaviour {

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
            }else {
                AdsManager.Instance.ShowInterstitial();
                showAd=false;
            }
        }
    }
}
