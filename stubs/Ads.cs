// Plain stand-ins for the ad services (Unity Ads, Heyzap, AdsManager), which are not rebuilt: none
// is ready or available unless a test sets it so, and each show logs which ad was asked for.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready;

		public static bool IsReady()
		{
			return ready;
		}

		public static void Show()
		{
			Debug.Log("Ad asked for: Unity Ads");
		}
	}
}

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static bool available;

		public static bool IsAvailable()
		{
			return available;
		}

		public static void Show()
		{
			Debug.Log("Ad asked for: Heyzap interstitial");
		}
	}

	public static class HZVideoAd
	{
		public static bool available;

		public static bool IsAvailable()
		{
			return available;
		}

		public static void Show()
		{
			Debug.Log("Ad asked for: Heyzap video");
		}
	}
}

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();

	public void ShowInterstitial()
	{
		Debug.Log("Ad asked for: AdsManager interstitial");
	}
}
