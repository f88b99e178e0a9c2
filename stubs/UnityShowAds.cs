// Stand-in for the game's bridge to its ad services, the object named "UnityShowAds" that the
// scripts send their ad requests to. Plain: each request is printed; no ad is shown.
using System;
using UnityEngine;

[Serializable]
public class UnityShowAds : MonoBehaviour
{
	public virtual void showAds()
	{
		Debug.Log("ad: showAds");
	}

	public virtual void showAdsAdmob()
	{
		Debug.Log("ad: showAdsAdmob");
	}

	public virtual void showBanner()
	{
		Debug.Log("ad: showBanner");
	}

	public virtual void hideBanner()
	{
		Debug.Log("ad: hideBanner");
	}
}
