// Stand-in for the DorbeVan ad service: no ads are shown, each call prints one line.
using UnityEngine;
using UnityEngine.Advertisements;

public class DorbeVan
{
    public enum TeldetixAdPostion { TopBanner, BannerBottom, bottom, BottomRight, BottomBanner, BOTTOM, TopLeft, top }

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        Debug.Log("ad: banner " + position);
    }

    public static void ShowInterstitial()
    {
        Debug.Log("ad: interstitial");
    }

    public static void ShowUnityAd()
    {
        Advertisement.Show();
    }
}
