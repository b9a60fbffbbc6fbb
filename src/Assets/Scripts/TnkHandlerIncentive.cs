/*
 * Handles TnkAd callbacks for rewarded offers and turns reported points into coins. Publish state
 * 1 marks the offer as loaded, asks TnkAd for points and refreshes the coin background.
 * onReturnQueryPoint credits only the rise over the stored total. Closing the offer queries points
 * again.
 */
using UnityEngine;

public class TnkHandlerIncentive : TnkAd.EventHandler
{
    public override void onReturnQueryPublishState(int state)
    {
        Debug.Log("TNK INCENTIVE ADS STATE = " + state);
        // Only state 1 sets the loaded flag and starts a point query. Other states are just
        // logged.
        if(1 == state) {
            Singleton<UserData>.Instance.isLoadIncentive = true;
            // 1. P 포인트 광고 포인트 조회 
            TnkAd.Plugin.Instance.queryPoint("tnkhandler_incentive");
            
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoinBg();
        }
    }
   
    //1. P - 포인트 조회 후 결과 처리...
    public override void onReturnQueryPoint(int point)
    {    
        Debug.Log("TNK ON RETURN POINT = " + point);
        // Only the increase over coinIncentive is credited. Example: stored 30 and reported 50
        // adds 20 coins and stores 50, while a repeated report of 50 adds nothing.
        if(point > Singleton<UserData>.Instance.coinIncentive) {
            int value = point - Singleton<UserData>.Instance.coinIncentive;
            Singleton<UserData>.Instance.coinCount += value;
            Singleton<UserData>.Instance.updateCoinCount();
            
            Singleton<UserData>.Instance.coinIncentive = point;
            Singleton<UserData>.Instance.updateCoinIncentive();
            
            Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().updateCoin();
        }
        
    }
    
    // 2. P - 자동포인트 구매를 원하는 경우
    //    P 포인트 구입 처리 프로세스 2/2
    // 포인트 조회 후 처리 
    public override void onReturnPurchaseItem(long curPoint, long seqId)
    {
        // 구입 완료 메시지를 받았을 경우 포인트 지급
        if(seqId >= 0) {
            // A sequence id of 0 or more adds the stored coinIncentive to coinCount.
            Singleton<UserData>.Instance.coinCount += Singleton<UserData>.Instance.coinIncentive; 
            Singleton<UserData>.Instance.updateCoinCount();
        }
        
        // coinIncentive is zeroed whatever seqId was, so the next point query compares against 0.
        Singleton<UserData>.Instance.coinIncentive = 0;
    }
    
    public override void onClose(int type)
    {
        TnkAd.Plugin.Instance.queryPoint("tnkhandler_incentive");
    }
}
