/*
 * Handles the "infinitestairs_close" interstitial. Load sets isLoadInterstitial, close type 2
 * quits the application, and any other close or a failure clears the flag and retries loading 10
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class TnkHandlerInterstitialClose : TnkAd.EventHandler
{
    /// <summary>
    /// Adds Time.deltaTime after each fixed-update wait until fTime is reached. It then prepares
    /// the ad only if nothing set isLoadInterstitial in the meantime, so the retry is skipped when
    /// another ad has loaded.
    /// </summary>
    private IEnumerator WaitRequest(float fTime)
    {
        float nowTime = 0;
        while(true) {
            if(nowTime >= fTime) {
                if(false == Singleton<UserData>.Instance.isLoadInterstitial) {
                    TnkAd.Plugin.Instance.prepareInterstitialAd("infinitestairs_close", "tnkhandler_close");
                }
                break;
            }
            nowTime += Time.deltaTime;
            yield return new WaitForFixedUpdate();
        }
    }
    
    public override void onLoad()
    {
        Singleton<UserData>.Instance.isLoadInterstitial = true;
        Debug.Log("TNK CLOSE INTERSTITIAL ON LOAD");
    }
    
    public override void onReturnQueryPublishState(int state)
    {
    }
    
    public override void onClose(int type)
    {
        Debug.Log("TNK CLOSE = " + type);
        if(2 == type) {
            // Close type 2 ends the application instead of scheduling a reload.
            Application.Quit();
        }
        else {
            Singleton<UserData>.Instance.isLoadInterstitial = false;
            
            // A 10-second delay before asking TnkAd for another ad.
            StartCoroutine(WaitRequest(10));
        }
    }
    
    public override void onFailure(int errCode)
    {
		Debug.Log("TNK CLOSE INTERSTITIAL FAILED = " + errCode);
        Singleton<UserData>.Instance.isLoadInterstitial = false;
        
        StartCoroutine(WaitRequest(10));
    }
}
