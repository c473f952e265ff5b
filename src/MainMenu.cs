/*
 * Sets up the main menu. It starts looping pulse tweens on three buttons and a rocking rotation on
 * the title. It shows an interstitial and a banner unless the saved "removeads" flag is 1. The
 * button handlers load scene 2, open the more-apps URL from the ad library, or buy the store good
 * at index 11.
 */
using UnityEngine;
using Soomla.Store;

public class MainMenu : MonoBehaviour
{
	public GameObject playbtn1;
	public GameObject moreapps1;
	public GameObject title1;
	public GameObject removeads1;

	// Use this for initialization
	void Start ()
	{

		iTween.ScaleTo(playbtn1,iTween.Hash("x",1.2f,"y",1.2f,"time",0.7f,"loopType",iTween.LoopType.pingPong,"easeType",iTween.EaseType.linear));

		iTween.ScaleTo(moreapps1,iTween.Hash("x",1.2f,"y",1.2f,"time",0.7f,"loopType",iTween.LoopType.pingPong,"easeType",iTween.EaseType.linear));

		iTween.RotateTo(title1,iTween.Hash("x",1.2f,"y",1.2f,"z",30f,"time",1f,"loopType",iTween.LoopType.pingPong,"easeType",iTween.EaseType.linear));

		iTween.ScaleTo(removeads1,iTween.Hash("x",1.2f,"y",1.2f,"time",0.7f,"loopType",iTween.LoopType.pingPong,"easeType",iTween.EaseType.linear));

		// Any value other than 1, including the default 0 when the key is unset, shows ads.
		if (PlayerPrefs.GetInt ("removeads") != 1) {
			ConsoliAds.Instance.ShowInterstitial (2);
			ConsoliAds.Instance.ShowBanner (0);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void playbtn()
	{
		print("playButton");				
		Application.LoadLevel(2);
	}
	public void restorebtn()
	{
		print ("Restore");
	}

	public void morebtn()
	{
		Application.OpenURL (ConsoliAds.Instance.MoreFunURL());
	}

	void removeAdsf()
	{
		StoreInventory.BuyItem (Soomla.SoomlaCore.goods [11].ItemId);

	}
}
