// Stand-in for the AdMob plug-in: shows no ad and prints each call; an interstitial is ready once one was requested.
using System;

public enum AdMobBanner { SMART_BANNER }

public enum AdMobLocation { BOTTOM_CENTER }

public static class AdMob
{
	static bool requested;

	public static void init(string id1, string id2) { Console.WriteLine("AdMob.init " + id1 + " " + id2); }
	public static void createBanner(AdMobBanner banner, AdMobLocation location) { Console.WriteLine("AdMob.createBanner " + banner + " " + location); }

	public static void requestInterstital(string id1, string id2)
	{
		requested = true;
		Console.WriteLine("AdMob.requestInterstital " + id1 + " " + id2);
	}

	public static bool isInterstitalReady() { return requested; }
}
