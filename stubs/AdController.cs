// Stand-in for the ad network's Unity plug-in: it shows no ad, it prints which ad it would show.
using System;

public static class AdController {
	public const int TYPE_DISPLAY = 1;
	static string sectionId;
	static int adType;

	public static void initAdWithSectionId (string id, int type) {
		sectionId = id;
		adType = type;
	}

	public static void loadAd () {
		Console.WriteLine ("ad " + (adType == TYPE_DISPLAY ? "display" : "type " + adType) + ", section " + sectionId);
	}
}
