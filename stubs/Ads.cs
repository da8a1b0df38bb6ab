// Stand-in for the ad plug-ins (AdMob through AdManager, HeyZap through HeyZapAdscCall). No ad
// network here: each call counts its request, where a run can read it, and prints one line.
using System;

public class AdManager {
	public static readonly AdManager Instance = new AdManager ();

	public int bannerRequests;
	public int interstitialRequests;

	public void ShowAdMobBanner () {
		bannerRequests++;
		Console.WriteLine ("ad: AdMob banner requested");
	}

	public void ShowAdMobInterstitial () {
		interstitialRequests++;
		Console.WriteLine ("ad: AdMob interstitial requested");
	}
}

public class HeyZapAdscCall {
	public static readonly HeyZapAdscCall Instance = new HeyZapAdscCall ();

	public int interstitialRequests;

	public void ShowHeyzapInterstitialAd () {
		interstitialRequests++;
		Console.WriteLine ("ad: HeyZap interstitial requested");
	}
}
