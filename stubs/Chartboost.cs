// Stand-in for the Chartboost ad SDK (the SDK's CBClickError and CBLevelType stay in src/). There is
// no ad here: showing or caching an interstitial raises didFailToLoadInterstitial for its location.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation MainMenu = new CBLocation("MainMenu");
		public static readonly CBLocation GameScreen = new CBLocation("GameScreen");
		public static readonly CBLocation GameOver = new CBLocation("GameOver");
		public static readonly CBLocation Quit = new CBLocation("Quit");

		readonly string name;

		CBLocation(string name) => this.name = name;

		public override string ToString() => name;
	}

	public enum CBImpressionError
	{
		NoAdFound
	}

	public static class Chartboost
	{
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didCloseInterstitial, didClickInterstitial, didCacheInterstitial;

		public static void setAutoCacheAds(bool autoCacheAds)
		{
		}

		public static void showInterstitial(CBLocation location) => NoAd("show", location);
		public static void cacheInterstitial(CBLocation location) => NoAd("cache", location);

		static void NoAd(string asked, CBLocation location)
		{
			UnityEngine.Debug.Log("Chartboost: no interstitial to " + asked + " at " + location);
			didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
		}
	}
}
