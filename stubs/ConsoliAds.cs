// Stand-in for the ConsoliAds ads SDK: no ad network is reached. The calls are logged, and the URLs and
// e-mail are the configuration that the host sets.
using UnityEngine;

public class ConsoliAds
{
	public static readonly ConsoliAds Instance = new ConsoliAds ();

	public string moreFunURL, supportEmail, rateUsURL;

	public void ShowInterstitial (int sceneIndex)
	{
		Debug.Log ("ConsoliAds ShowInterstitial " + sceneIndex);
	}

	public void ShowBanner (int sceneIndex)
	{
		Debug.Log ("ConsoliAds ShowBanner " + sceneIndex);
	}

	public void HideBanner ()
	{
		Debug.Log ("ConsoliAds HideBanner");
	}

	public string MoreFunURL ()
	{
		return moreFunURL;
	}

	public string SupportEmail ()
	{
		return supportEmail;
	}

	public string RateUsURL ()
	{
		return rateUsURL;
	}
}
