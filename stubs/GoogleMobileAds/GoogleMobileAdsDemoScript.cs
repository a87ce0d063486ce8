// Stand-in for the Google Mobile Ads plug-in's interstitial script: no network and no ad content,
// it only keeps whether an interstitial is loaded and prints each call.
using UnityEngine;

public class GoogleMobileAdsDemoScript
{
    bool loaded;

    public void RequestInterstitial()
    {
        loaded = true;
        Debug.Log("ads: interstitial loaded");
    }

    public void ShowInterstitial()
    {
        Debug.Log(loaded ? "ads: interstitial shown" : "ads: no interstitial loaded");
        loaded = false;
    }
}
