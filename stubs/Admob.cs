// Stand-in for the Admob ad plug-in: no ad service is reached; a request to show an ad is only logged.
using UnityEngine;

public class Admob
{
	public static readonly Admob Instance = new Admob();

	public void ShowInterstitialAd()
	{
		Debug.Log("ad: interstitial requested");
	}
}
