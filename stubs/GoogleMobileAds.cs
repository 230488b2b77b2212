// Stand-in for the Google Mobile Ads (AdMob) SDK. There is no ad network here: no ad ever loads,
// and each load raises AdFailedToLoad with a message.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Bottom
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd(AdRequest request) => UnityEngine.Debug.Log("AdMob: no banner to load");
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public InterstitialAd(string adUnitId)
		{
		}

		public bool IsLoaded() => false;

		public void Show()
		{
		}

		public void LoadAd(AdRequest request) =>
			AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad network" });
	}
}
