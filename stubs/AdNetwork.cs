// Stand-in for the ad network that MainManager hands on to (the code names none): it prints the
// interstitial shown and keeps whether the banner is visible.
public static class AdNetwork
{
	public static bool bannerVisible;

	public static void ShowInterstitial(int id)
	{
		System.Console.WriteLine("[ad] interstitial " + id);
	}

	public static void SetBannerVisibility(bool visible)
	{
		bannerVisible = visible;
	}
}
