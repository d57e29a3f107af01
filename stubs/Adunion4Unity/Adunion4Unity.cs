// Stand-in for the Adunion4Unity ad service: it shows nothing and prints what it would show.
public class Adunion4Unity
{
    public static readonly Adunion4Unity Instance = new Adunion4Unity();

    static void Say(string what) { System.Console.WriteLine("[ad] " + what); }

    public void showInterstitialAd(string place) { Say("interstitial " + place); }

    public void showBannerAd(int position) { Say("banner " + position); }

    public void destroy() { Say("destroyed"); }

    public void linkTo(string target) { Say("link " + target); }
}
