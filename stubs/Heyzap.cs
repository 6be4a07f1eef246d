// Stand-in for the Heyzap ads SDK: no network and no ads; it prints what it would show.
using System;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	internal static bool started;
	public static void start(string publisherId, int flags) { started = true; }
}

public static class HZInterstitialAd {
	public static bool isAvailable(string tag) { return HeyzapAds.started; }
	public static void show(string tag) { Console.WriteLine("interstitial ad " + tag); }
}

public static class HZBannerAd {
	public const string POSITION_BOTTOM = "bottom";
	public static void show(string position) { Console.WriteLine("banner ad " + position); }
}
