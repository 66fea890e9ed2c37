// Stand-in for the ConsoliAds ad SDK: no ads are served here; it prints where an interstitial
// would show and gives the store page of the app id it is set up with.
public class ConsoliAds
{
    public static ConsoliAds Instance = new ConsoliAds();
    public string appId;

    public void ShowInterstitial(int placeIndex) { System.Console.WriteLine("ad: interstitial " + placeIndex); }

    public string RateUsURL() { return "https://play.google.com/store/apps/details?id=" + appId; }
}
