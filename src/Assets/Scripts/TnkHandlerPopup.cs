/*
 * Shows the start popup ad as soon as it loads and sets UISpriteMgr's ad timing to 45 seconds and
 * both counts to 5. On failure or close, if isLoadTnk is true, it prepares the
 * "infinitestairs_close" ad with the "tnkhandler_close" handler.
 */
using UnityEngine;

public class TnkHandlerPopup : TnkAd.EventHandler
{
    public override void onLoad()
    {
        TnkAd.Plugin.Instance.showInterstitialAd();
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().MIN_ADS_TIME = 45.0f;
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().FIRST_ADS_COUNT = 5;
        Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().adsMaxCount = 5;
        Debug.Log("TNK START POPUP ON LOAD");
    }
    
    public override void onReturnQueryPublishState(int state)
    {
        Debug.Log("TNK START POPUP STATE = " + state);
    }

    public override void onFailure(int errCode)
    {
        // Without isLoadTnk set, a failed popup leads to no further ad request.
        if(true == Singleton<UserData>.Instance.isLoadTnk) {
			Debug.Log("TNK START POPUP ERROR = " + errCode);
            TnkAd.Plugin.Instance.prepareInterstitialAd("infinitestairs_close", "tnkhandler_close");
        }
    }
	
	public override void onClose(int type)
	{
		if(true == Singleton<UserData>.Instance.isLoadTnk) {
			Debug.Log("TNK START POPUP CLOSE = " + type);
			TnkAd.Plugin.Instance.prepareInterstitialAd("infinitestairs_close", "tnkhandler_close");
        }
	}
}
