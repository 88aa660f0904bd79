/*
 * Shows and hides AdMob banner and native ad views by screen position, and starts Unity Ads
 * full-screen ads by placement name. Each kind keeps one view per position in its own dictionary.
 * The first Show creates and loads that view, and later Shows only show it again. Remove only
 * hides it, so an entry once made is never recreated.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine.Advertisements;

public static class AdsScript
{
	const string BannerId = "ADMOB_BANNER_ID";
	const string NativeAdId = "ADMOB_NATIVE_AD_ID";
	static readonly AdSize NativeAdSize = new AdSize(320, 150);
	/// <summary>
	/// Being static, these views outlive scene loads for the whole process, since nothing removes
	/// an entry.
	/// </summary>
	static Dictionary<AdPosition, IBannerClient> banners = new Dictionary<AdPosition, IBannerClient>();
	static Dictionary<AdPosition, IBannerClient> nativeAds = new Dictionary<AdPosition, IBannerClient>();

	public static void ShowAdmob() { Show(banners, BannerId, AdSize.Banner, AdPosition.Bottom); }
	public static void RemoveBanner() { Remove(banners, AdPosition.Bottom); }
	public static void ShowTopRightBanner() { Show(banners, BannerId, AdSize.Banner, AdPosition.TopRight); }
	public static void RemoveTopRightBanner() { Remove(banners, AdPosition.TopRight); }
	public static void RemoveTopLeftBanner() { Remove(banners, AdPosition.TopLeft); }

	public static void ShowTopRightNativeAd() { Show(nativeAds, NativeAdId, NativeAdSize, AdPosition.TopRight); }
	public static void RemoveTopRightNativeAd() { Remove(nativeAds, AdPosition.TopRight); }
	public static void ShowBottomRightNativeAd() { Show(nativeAds, NativeAdId, NativeAdSize, AdPosition.BottomRight); }
	public static void RemoveBottomRightNativeAd() { Remove(nativeAds, AdPosition.BottomRight); }
	public static void RemoveTopLeftNativeAd() { Remove(nativeAds, AdPosition.TopLeft); }
	public static void RemoveCenterNativeAd() { Remove(nativeAds, AdPosition.Center); }

	public static void ShowAdOnLevelCompleteOrPause() { Advertisement.Show("levelCompleteOrPause"); }
	public static void ShowAdOnLevelFail() { Advertisement.Show("levelFail"); }

	/// <summary>
	/// A second Show at the same position skips creation and loading; for example, a repeated
	/// ShowAdmob logs only "shown".
	/// </summary>
	static void Show(Dictionary<AdPosition, IBannerClient> views, string adUnitId, AdSize size, AdPosition position)
	{
		if (!views.ContainsKey(position))
		{
			views[position] = new BannerClient();
			views[position].CreateBannerView(adUnitId, size, position);
			views[position].LoadAd(new AdRequest());
		}
		views[position].ShowBannerView();
	}

	static void Remove(Dictionary<AdPosition, IBannerClient> views, AdPosition position)
	{
		// A position never shown is skipped, so a Remove before any Show does nothing.
		if (views.ContainsKey(position))
			views[position].HideBannerView();
	}
}
