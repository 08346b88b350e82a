// Stand-in for TsAdsManager, the ads and store pages (not rebuilt): each call prints one line and
// is recorded for the host.
using System;
using System.Collections.Generic;

public static class TsAdsManager
{
	public static readonly List<string> Calls = new List<string>();

	static void Record(string call)
	{
		Calls.Add(call);
		Console.WriteLine("ads: " + call);
	}

	public static void ShowAdmobInterstitial() { Record("ShowAdmobInterstitial"); }
	public static void ShowUnityAd() { Record("ShowUnityAd"); }
	public static void ShowChartboost() { Record("ShowChartboost"); }
	public static void RateUs() { Record("RateUs"); }
	public static void LoadMoreFun() { Record("LoadMoreFun"); }
}
