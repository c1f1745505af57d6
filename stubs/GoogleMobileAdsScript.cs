// Stand-in for the ad plug-in's GoogleMobileAdsScript, an ad service: an interstitial is only logged.
using UnityEngine;

public class GoogleMobileAdsScript : MonoBehaviour
{
	public void ShowInterstitial()
	{
		Debug.Log("Interstitial shown");
	}
}
