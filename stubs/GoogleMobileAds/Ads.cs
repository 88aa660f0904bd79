// Stand-in for the Google Mobile Ads SDK: ad views that log what they are asked instead of showing ads.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public int Width, Height;

		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}

namespace GoogleMobileAds.Common
{
	internal class BannerClient : IBannerClient
	{
		string adUnitId;
		AdPosition position;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		void Log(string what) => Debug.Log($"AdMob: {adUnitId} at {position} {what}");

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
			Log($"created {adSize.Width}x{adSize.Height}");
		}

		public void LoadAd(AdRequest request) => Log("loaded");
		public void ShowBannerView() => Log("shown");
		public void HideBannerView() => Log("hidden");

		/// <summary>
		/// Does nothing in this stub, whereas the SDK destroys the banner view and frees its
		/// resources.
		/// </summary>
		public void DestroyBannerView()
		{
		}
	}
}
