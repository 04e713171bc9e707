// Stand-in for the ad network: fetches no ads, and reports the interstitial loaded to "Splash" as the network's plug-in does.
using System;
using UnityEngine;

public class AdsManager {
	public static void InitAds() { GameObject.Find("Splash").SendMessage("OnInterstitialLoaded"); }
	public static void InGameInterstitEvent() { Console.WriteLine("Interstitial shown"); }
}
