// Stand-in for the Android ads plugin (AdMob, Leadbolt, Heyzap), not part of the game: each call
// prints the ad it would show. No network, no ad ids, nothing that pays.
using System;

public static class AdsManager
{
	public static BannerView bannerView = new BannerView ();

	public static void ShowBanner ()
	{
		Console.WriteLine ("AdsManager: banner");
	}

	public static void ShowAdmobInterstitial ()
	{
		Console.WriteLine ("AdsManager: AdMob interstitial");
	}

	public static void ShowLeadboltInterstial ()
	{
		Console.WriteLine ("AdsManager: Leadbolt interstitial");
	}

	public static void ShowHeyzapInterstitial ()
	{
		Console.WriteLine ("AdsManager: Heyzap interstitial");
	}
}

public class BannerView
{
	public void Hide ()
	{
		Console.WriteLine ("AdsManager: banner hidden");
	}
}
