/*
 * Keeps UserData.isLoadInterstitial in step with the "infinitestairs_interstitial" ad: true on
 * load, false on close or failure. After a close it immediately prepares the same ad again with
 * this handler's name.
 */
using UnityEngine;

public class TnkHandlerInterstitial : TnkAd.EventHandler
{
    public override void onLoad()
    {
        Singleton<UserData>.Instance.isLoadInterstitial = true;
        Debug.Log("TNK INTERSTITIAL ON LOAD");
    }
    
    public override void onClose(int type)
    {
        Singleton<UserData>.Instance.isLoadInterstitial = false;
        
        // Preparing right after close means a new ad is loading before the next show request.
        TnkAd.Plugin.Instance.prepareInterstitialAd("infinitestairs_interstitial", "tnkhandler_interstitial");
    }
    
    public override void onFailure(int errCode)
    {
		Debug.Log("TNK INTERSTITIAL ADS FAILED = " + errCode);
        Singleton<UserData>.Instance.isLoadInterstitial = false;
    }
}
