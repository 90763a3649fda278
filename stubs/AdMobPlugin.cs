// Stand-in for the ads plug-in (AdMobPlugin): no ad is fetched. It prints and records the banner
// view and the requests, and says so when a request comes with no banner view.
using System;

public static class AdMobPlugin
{
	public enum AdSize
	{
		Banner
	}

	public static string BannerView;
	public static int Requests;

	public static void CreateBannerView(string publisherId, AdSize adSize, bool positionAtTop)
	{
		BannerView = publisherId + " " + adSize + (positionAtTop ? " top" : " bottom");
		Console.WriteLine("AdMobPlugin: banner view " + BannerView);
	}

	public static void RequestBannerAd(bool isTesting)
	{
		if (BannerView == null)
		{
			Console.WriteLine("AdMobPlugin: no banner view to request an ad for");
			return;
		}
		Requests++;
		Console.WriteLine("AdMobPlugin: banner ad requested for " + BannerView + ", none fetched");
	}
}
