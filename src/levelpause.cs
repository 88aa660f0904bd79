/*
 * While enabled, two corner native ads replace the banner; disabling swaps them back for the
 * top-right banner.
 */
using UnityEngine;

public class levelpause : MonoBehaviour {




	void OnEnable ()
	{
		AdsScript.ShowTopRightNativeAd ();
		AdsScript.ShowBottomRightNativeAd ();
		AdsScript.RemoveBanner ();
	}
	
	void OnDisable (){

		AdsScript.RemoveTopRightNativeAd ();
		AdsScript.RemoveBottomRightNativeAd ();
		AdsScript.ShowTopRightBanner ();

	}
}
