// Stand-in for Unity Ads, which is not rebuilt: it shows no ad, it counts requests.
public class AdManager {
	public static int adsShown;

	public static void showUnityAd () {
		adsShown++;
	}
}
