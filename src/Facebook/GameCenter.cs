/*
 * Static wrappers for leaderboard and achievement features. Showing, scoring and achievement
 * progress go through AndroidPluginManager, while FinishAchievement and the reset call Unity's
 * Social and GameCenterPlatform APIs directly. ProcessAuthentication stores the authentication
 * outcome in a shared static flag, and FinishAchievement reads that flag before it reports
 * anything.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class GameCenter : MonoBehaviour {
	
	private static bool _GameCenterSuccess = false;
    private static System.Action<bool> bi = null;
    private void Awake()
    {
      
    }

	// Use this for initialization
	void Start () {
	
	}

    public static void Auth()
    {
        Debug.Log("Auth Start !!!! ^.^");
    }


    //권한 체크 관련 이벤트 
    private static void ProcessAuthentication(bool success) 
	{
		if (success) 
		{
			Debug.Log ("Authenticated , checking achievements ");

			_GameCenterSuccess = true;
        } 
		else
		{
			_GameCenterSuccess =false;
			Debug.Log("Failed to authenticate");
		}

	}

    public static void ShowLeaderboardUI()
    {
        AndroidPluginManager.GetInstance().AndroidPluginShowLeaderboard();

    }
    //리더보드에 표시를 한다.
    public static void ReportScore(int score)
    {
        AndroidPluginManager.GetInstance().AndroidPluginSetLeaderboard(score);
    }

    /// <summary>
    /// Sends the value through the same leaderboard call that ReportScore uses.
    /// </summary>
    public static void ReportTimeScore(int score)
    {
        AndroidPluginManager.GetInstance().AndroidPluginSetLeaderboard(score);
    }

    public static void ShowAchievements()
    {
        
        AndroidPluginManager.GetInstance().AndroidPluginShowAchievements();
    }

    private static void HandleProgressReported(bool success)
    {
    }

    public static void ReportProgress(string achievementid, double progress)
    {
        AndroidPluginManager.GetInstance().AndroidPluginSetAchievement(achievementid);
    }


    public static bool FinishAchievement(string AchID)
    {
        // If no successful authentication has been recorded, nothing is reported and the method
        // returns false.
        if (_GameCenterSuccess)
        {
            bool _success = false;
            Debug.Log("FinishAchievement : " + AchID);
            // The callback sets _success, but the method returns whatever _success holds right
            // after this call, so a callback that runs later leaves the result false.
            Social.ReportProgress(AchID, 100.0, (bool success) => { _success = success; });
            Debug.Log("FinishAchievement : " + _success);
            return _success;
        }
        return false;
    }

    public static void ResetAllAchievementsTest()
    {
        Debug.Log("ResetAllAchievementsTest()");
        // The reset outcome is only logged, and callers get no result back.
        GameCenterPlatform.ResetAllAchievements((bool resetResult) =>
        {
            Debug.Log(resetResult ? "Reset done." : "Reset failed.");
        });
    }
}
