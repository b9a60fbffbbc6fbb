/*
 * Forwards the game's calls to its Android activity. The first GetInstance builds the single
 * instance, and its constructor reads the activity from UnityPlayer's static currentActivity
 * field. Each method then calls the activity method of the same name, passing its arguments
 * unchanged.
 */
using UnityEngine;

// 게임의 안드로이드 쪽으로 호출을 넘긴다.
public class AndroidPluginManager
{
	private static AndroidPluginManager _instance;
	private AndroidJavaObject _activity;

	public static AndroidPluginManager GetInstance()
	{
		if (_instance == null)
		{
			_instance = new AndroidPluginManager();
		}
		return _instance;
	}

	private AndroidPluginManager()
	{
		// The using block disposes only the class handle; the activity object it returned is kept
		// for every later call.
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			_activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		}
	}

	public void AndroidMessageBox(string message) { _activity.Call("AndroidMessageBox", message); }
	public void AndroidPluginShowLeaderboard() { _activity.Call("AndroidPluginShowLeaderboard"); }
	public void AndroidPluginSetLeaderboard(int score) { _activity.Call("AndroidPluginSetLeaderboard", score); }
	public void AndroidPluginShowAchievements() { _activity.Call("AndroidPluginShowAchievements"); }
	public void AndroidPluginSetAchievement(string achievementID) { _activity.Call("AndroidPluginSetAchievement", achievementID); }
	public void AndroidPluginShare(string message, int imageNumber) { _activity.Call("AndroidPluginShare", message, imageNumber); }
	public void AndroidPluginShowInterstitial() { _activity.Call("AndroidPluginShowInterstitial"); }
	public void AndroidPluginReview() { _activity.Call("AndroidPluginReview"); }
	public void AndroidPluginRestore() { _activity.Call("AndroidPluginRestore"); }

	public void AndroidPluginFaceBook(string picPath, string link, string ranking, string iTunesText, string faceBookText)
	{
		_activity.Call("AndroidPluginFaceBook", picPath, link, ranking, iTunesText, faceBookText);
	}
}
