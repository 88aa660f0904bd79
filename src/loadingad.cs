using UnityEngine;

public class loadingad : MonoBehaviour {


	
	// Use this for initialization
	void Start ()
	{
		// Clears every banner and native ad while the loading screen shows.
		AdsScript.RemoveBanner ();
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.RemoveTopRightBanner ();
		AdsScript.RemoveTopLeftNativeAd ();
		AdsScript.RemoveTopRightNativeAd ();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
