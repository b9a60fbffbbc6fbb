/*
 * Switches the game's screens and settles each finished run. Other code sets GameData.UIScene and
 * raises GameData.ChangeUI; Update then hides every panel, sets the background music and calls the
 * builder for the requested scene. Each builder turns on its panel and fills labels and sprites,
 * finding many of them by name. The game-over builder does the most: it adds the score into the
 * bonus, map, pet and total counters, saves them with the coin count, and updates the best score
 * or best time. It then picks a rewarded-ad button, an interstitial or a review popup, shows newly
 * unlocked characters and reports achievements. Ad pacing rests on counters shared through
 * GameData (nGameCount, nVideoCount, unityAdsCount, startTime) and on _adsMaxCount kept here.
 */
using UnityEngine;

/// <summary>
/// Must sit on a scene object: Start registers that object as GameData.UIMgr. The public fields
/// below are Inspector references used without null checks, so an unassigned one throws the first
/// time its scene is built.
/// </summary>
class UISpriteMgr : MonoBehaviour
{
	public GameObject NormalButton;
	public GameObject HardButton;
	
	public GameObject GameUI;
	public GameObject MainUI;
	public GameObject OverUI;
	public GameObject ShopUI;
	public GameObject PetShopUI;
	public GameObject MapShopUI;
	public GameObject SelectModeUI;
	public GameObject SettingUI;
	public GameObject PauseUI;
	public GameObject ExitUI;

	public UILabel NowScoreLabel;
	public UILabel ScoreLabel;
	public UILabel BestScoreLabel;

	/// <summary>
	/// Shown on the game-over screen in place of the score label when a time-attack run ends with
	/// steps still left.
	/// </summary>
	public GameObject timeModeFailed;

	public GameObject RewardPopup;	// 리워드 팝업
	public GameObject RewardPanel;	// 리워드 팝업 패널

	public GameObject ReviewPopup;	// 리뷰 팝업
	public GameObject ReviewPanel;	// 리뷰 팝업 패널

	public GameObject PetPopup;		// 펫 팝업
	public GameObject UnlockPetPopup;	// 펫 언락 팝업

	public GameObject Popup; // 전면 팝업 
	public GameObject UnLookCharacterPopup; // 언락 팝업
	public UISprite unLockCharacter;	// 언략캐릭터 폼

	/// <summary>
	/// Best-record marker; AllSetActiveFalse hides it on every scene change, and only
	/// _showPostToWall shows it.
	/// </summary>
	public GameObject newScore;
	public GameObject GameOverSound;
	public GameObject TimeFinishSound;
	public GameObject PopupSound;
	public GameObject BgmSound;

	public GameObject admobTransform1;
	public GameObject admobTransform2;
	public GameObject admobTransform3;
	public GameObject admobTransform4;
	public GameObject admobTransform5;
	public GameObject admobTransform6;
	public GameObject admobTransform7;

	public UISprite unlock_title;
	public UISprite unlockNameEn;
	public UISprite unlockName;

	public UISprite mainTitle;

	public UISprite tutorialAccountLeft;
	public UISprite tutorialAccountRight;

	public UISprite tutorialTimeMode;

	public GameObject ReviewButton;
	public GameObject SettingButton;
	public GameObject ShareButton;
	public GameObject AchievementButtonAndroid;

	public GameObject ReviewButtonIOS;
	public GameObject ShareButtonIOS;

	public GameObject OverBg;
	public GameObject OverSetting;
	public GameObject OverReview;
	public GameObject OverShare;

	/// <summary>
	/// Its UISprite name is replaced in Start with a language-specific one when a saved language
	/// exists.
	/// </summary>
	public GameObject SeldarioBunner;
    
	public GameObject GameUICoin;
	public GameObject MainUICoin;
	public GameObject ShopUICoin;
	public GameObject PetShopUICoin;
	public GameObject MapShopUICoin;
	public GameObject SelectModeUICoin;

	public GameObject GameUICoinBg;
	public GameObject MainUICoinBg;
	public GameObject ShopUICoinBg;
	public GameObject PetShopUICoinBg;
	public GameObject MapShopUICoinBg;
	public GameObject SelectModeUICoinBg;

	/// <summary>
	/// Two sprite slots in the unlock popup: characters ordered before CHAR_KNIGHT use the first,
	/// the rest use the second.
	/// </summary>
	public GameObject unlockPopupCharacter1;
	public GameObject unlockPopupCharacter2;

	public GameObject CouponButton;

	public GameObject OverAchievementButtonAndroid;

	public GameObject SettingBg;
	public GameObject SettingBgIOS;

	public GameObject SettingRemoveAds;
	public GameObject SettingRestore;

	public UISprite bonusGauge;
	public GameObject bonusButtonBg;
	public GameObject bonusButtonActive;

	public UISprite overBonusGauge;
	public GameObject overBonusButtonBg;
	public GameObject overBonusButtonActive;

	public GameObject tutoLeft;
	public GameObject tutoLeftBg;
	public GameObject turnButton;
	public GameObject upButton;

	public GameObject bonusUpButton;

	public GameObject overBg;
	public GameObject overBonusBg;
	public UILabel overBonusCoin;

	/// <summary>
	/// Visible on the main, shop and mode-select screens whenever the chosen mode is not NORMAL;
	/// always hidden during play.
	/// </summary>
	public GameObject selectModeIcon;
	
	/// <summary>
	/// Toggled only by _showUnityAdsButton and hideUnityAdsButton, which also move the medal and
	/// swap the result background to match.
	/// </summary>
	public GameObject unityAdsPanel;

	/// <summary>
	/// Seconds that must pass since GameData.startTime before an interstitial is allowed once the
	/// cadence has moved to DEFAULT_ADS_COUNT; compared in _showInterstitialAd.
	/// </summary>
	public float MIN_ADS_TIME = 30.0f;

	/// <summary>
	/// Runs needed before the first interstitial check. _adsMaxCount starts here and moves to
	/// DEFAULT_ADS_COUNT only after an interstitial is actually requested.
	/// </summary>
	public int FIRST_ADS_COUNT = 4;
	public int DEFAULT_ADS_COUNT = 5;

	/// <summary>
	/// Run count (GameData.nGameCount) that triggers the interstitial check at game over;
	/// _showPostToWall also uses it to hold the count one short.
	/// </summary>
	private int _adsMaxCount;
	public int adsMaxCount {
		set {
			_adsMaxCount = value;
		}
		get {
			return _adsMaxCount;
		}
	}

	public void RemoveAdMobUpdate()
	{
	}

	void Awake()
	{
		// 저장 데이터 로드 - GameData 보다 먼저
		if (Application.platform == RuntimePlatform.IPhonePlayer)
			Singleton<InitData_ios>.Instance.initData ();
		else
			Singleton<InitData_android>.Instance.initData ();

		// 텐키 시작 팝업 광고, 충전소 포인트 조회
		Singleton<UserData>.Instance.isLoadTnk = true;
		TnkAd.Plugin.Instance.prepareInterstitialAd ("infinitestairs_popup", "tnkhandler_popup");
		TnkAd.Plugin.Instance.queryPublishState ("tnkhandler_incentive");
	}

	// Use this for initialization
	void Start ()
	{
		// The saved language changes only the title and banner sprites here; without the key they
		// keep the sprite names set in the scene.
		if (ES2.Exists ("language")) {
			LanguageMgr.LANGUAGE_TYPE langType = ES2.Load<LanguageMgr.LANGUAGE_TYPE> ("language");
			mainTitle.spriteName = Singleton<LanguageMgr>.Instance.LanguageMainTitleString (langType);
			SeldarioBunner.GetComponent<UISprite> ().spriteName = Singleton<LanguageMgr>.Instance.LanguageBunnerString (langType);
		}

		// The first interstitial check therefore comes after FIRST_ADS_COUNT runs rather than
		// DEFAULT_ADS_COUNT.
		_adsMaxCount = FIRST_ADS_COUNT;

		// Registers this object so other code can reach the UI manager through GameData, then
		// hides every panel. Nothing shows until some code raises GameData.ChangeUI.
		Singleton<GameData>.Instance.UIMgr = gameObject;
		AllSetActiveFalse ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// 메인 화면의 뒤로 가기: 종료 광고, 없으면 종료 팝업
		if (Input.GetKeyDown (KeyCode.Escape) && Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_START) {
			// On the start screen, Escape opens the TnkAd interstitial when one is loaded.
			// Otherwise it requests the exit screen through the same ChangeUI path, which the
			// block below builds in this same frame.
			if (Singleton<UserData>.Instance.isLoadInterstitial) {
				TnkAd.Plugin.Instance.showInterstitialAd ();
			} else {
				Singleton<GameData>.Instance.ChangeUI = true;
				Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_EXIT;
			}
		}

		// ChangeUI is a one-shot request: the scene is read, every panel hidden and the flag
		// cleared before building. A request raised while a builder runs stays set and is handled
		// on the next frame.
		if (Singleton<GameData>.Instance.ChangeUI) {
			GameData.UI_SCENE uiScene = Singleton<GameData>.Instance.UIScene;
			AllSetActiveFalse();
			Singleton<GameData>.Instance.ChangeUI = false;

			// With music off, the BGM stops on every scene change. With music on, it restarts only
			// if silent, after first cutting the game-over and time-up jingles so they don't
			// overlap. The over screen stops the BGM again inside _sceneOverUI.
			if(Singleton<GameData>.Instance.Music == false)
			{
				BgmSound.audio.Stop ();
			}
			else if(BgmSound.audio.isPlaying == false)
			{
				GameOverSound.audio.Stop();
				TimeFinishSound.audio.Stop();
				BgmSound.audio.Play();
			}

			// Each case turns on its own panel before its builder's GameObject.Find lookups,
			// because Find returns only active objects.
			switch (uiScene) {
			case GameData.UI_SCENE.UI_START:
				_sceneMainUI ();
				break;
			case GameData.UI_SCENE.UI_GAMEING:
				_sceneGameUI();
				break;
			case GameData.UI_SCENE.UI_OVER:
				_sceneOverUI();
				break;
			case GameData.UI_SCENE.UI_SHOP:
				_sceneShopUI();
				break;
			case GameData.UI_SCENE.UI_PET_SHOP:
				_scenePetShopUI();
				break;
			case GameData.UI_SCENE.UI_MAP_SHOP:
				_sceneMapShopUI();
				break;
			case GameData.UI_SCENE.UI_SELECT_MODE:
				_sceneSelectModeUI();
				break;
			case GameData.UI_SCENE.UI_SETTING:
				// Settings are drawn over the main panel: SettingBg is shown, while SettingBgIOS
				// and the remove-ads and restore entries are hidden.
				SettingUI.SetActive(true);
				MainUI.SetActive(true);

				SettingBg.SetActive(true);
				SettingBgIOS.SetActive(false);
				SettingRemoveAds.SetActive(false);
				SettingRestore.SetActive(false);

				Setting();
				break;
			case GameData.UI_SCENE.UI_PAUSE:
				// Pause is drawn over the game panel after the coin count is refreshed. Setting()
				// then redraws the toggle sprites but leaves the swap sprite, which it sets only
				// for UI_SETTING.
				Singleton<UserData>.Instance.updateCoinCount ();
				PauseUI.SetActive(true);
				GameUI.SetActive(true);
				Setting();
				break;
			case GameData.UI_SCENE.UI_EXIT:
				ExitUI.SetActive(true);
				MainUI.SetActive(true);
				// exit_text is looked up after ExitUI is active so Find can see it, then given the
				// exit sprite for the current language.
				GameObject.Find ("exit_text").GetComponent<UISprite> ().spriteName = Singleton<LanguageMgr>.Instance.LanguageExitText (Singleton<LanguageMgr>.Instance.LanguageType);
					break;
			}
		}
	}

	/// <summary>
	/// Builds the mode-select screen. updateIconNew for ICON_MODE is called only while that
	/// dictionary entry is still false.
	/// </summary>
	void _sceneSelectModeUI()
	{
		SelectModeUI.SetActive (true);
		
		GameObject.Find ("modeCoin").GetComponent<UILabel> ().text = Singleton<UserData>.Instance.coinCount.ToString ();
			
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL) {
			selectModeIcon.SetActive (false);
		} else {
			selectModeIcon.SetActive (true);	
		}

		if (!Singleton<UserData>.Instance.iconDictionary [GameData.ICON_ID.ICON_MODE]) {
			Singleton<UserData>.Instance.updateIconNew (GameData.ICON_ID.ICON_MODE);
		}
	}

	/// <summary>
	/// Builds the main screen. It restores the real map after a bonus-map run, writes the coin
	/// total, shows 'new' badges for shops whose entry is still false, and hides the pet when none
	/// is selected.
	/// </summary>
	void _sceneMainUI()
	{
		MainUI.SetActive (true);
		
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL) {
			selectModeIcon.SetActive (false);
		} else {
			selectModeIcon.SetActive (true);
		}

		// A bonus map is not kept as the selection back on the main screen. SelectPreviousMap is
		// put back and GameMgr.changeMap reloads it, so whatever entered the bonus map must have
		// stored SelectPreviousMap first.
		if (Singleton<GameData>.Instance.SelectMap == GameData.MAP_ID.MAP_BONUS) {
			Debug.Log("SELECT MAP = " + Singleton<GameData>.Instance.SelectMap + "   SELECTED MAP = " + Singleton<GameData>.Instance.SelectPreviousMap);
			Singleton<GameData>.Instance.SelectMap = Singleton<GameData>.Instance.SelectPreviousMap;
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().changeMap( Singleton<GameData>.Instance.SelectMap );
		}

		GameObject.Find ("main_coin").GetComponent<UILabel> ().text = Singleton<UserData>.Instance.coinCount.ToString ();

		// The badge is hidden once the dictionary entry is true, which the pet-shop builder
		// arranges by calling updateIconNew; the map-shop badge below works the same way.
		if (Singleton<UserData>.Instance.iconDictionary [GameData.ICON_ID.ICON_PET_SHOP]) {
			GameObject.Find ("pet_shop_new").GetComponent<UISprite> ().enabled = false;
		}
		else
		{
			GameObject.Find ("pet_shop_new").GetComponent<UISprite> ().enabled = true;
		}
		
		if (Singleton<UserData>.Instance.iconDictionary [GameData.ICON_ID.ICON_MAP_SHOP]) {
			GameObject.Find ("map_shop_new").GetComponent<UISprite> ().enabled = false;
		}
		else
		{
			GameObject.Find ("map_shop_new").GetComponent<UISprite> ().enabled = true;
		}

		// With PET_EMPTY the pet object stays in the scene but its renderer is off.
		if (Singleton<UserData>.Instance.selectedPetID == GameData.PET_ID.PET_EMPTY) {
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.transform.renderer.enabled = false;
		}
		else
		{
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Pet.transform.renderer.enabled = true;
		}
    }

	/// <summary>
	/// Builds the in-game screen. The GamePlay flag separates the one-time setup of a new run from
	/// later entries while GamePlay stays true, which only refresh labels and tutorial sprites.
	/// </summary>
	void _sceneGameUI()
	{
		GameUI.SetActive (true);
		selectModeIcon.SetActive (false);

		Debug.Log ("SELECTED MAP = " + Singleton<GameData>.Instance.SelectMap);

		// Multi-touch is enabled on the UI camera here; nothing in this class turns it back off.
		GameObject.Find ("Camera").GetComponent<UICamera>().allowMultiTouch = true;
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().bonusTimeLabel.SetActive (false);

		GameObject.Find ("game_coin").GetComponent<UILabel> ().text = Singleton<UserData>.Instance.coinCount.ToString ();

		if (Singleton<GameData>.Instance.GamePlay == false) {
			Singleton<GameData>.Instance.GamePlay = true;

			tutorialTimeMode.enabled = false;

			if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) {
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().TimeModePanel.SetActive(true);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().NormalModePanel.SetActive(false);

				// Time attack starts with 200 steps to count down and a zero timer. _sceneOverUI
				// later treats a count above zero as a failed run and reads timeModeStartTime as
				// the finishing time.
				Singleton<GameData>.Instance.timeModeCount = 200;
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().guiCount.text = Singleton<GameData>.Instance.timeModeCount.ToString();
				Singleton<GameData>.Instance.timeModeStartTime = 0.0f;
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().timeModeLabel.text = "0:00.00";

				// Only in Korean is the time-mode tutorial sprite shown; otherwise it stays
				// disabled by the reset just above.
				if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
					tutorialTimeMode.enabled = true;
			}
			else
			{
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().TimeModePanel.SetActive(false);
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().NormalModePanel.SetActive(true);
			}

			// The dash button is hidden first and shown again only in normal mode once BestScore
			// reaches 400. The dash sprite, a max count of 250 and a price of 100 apply whenever
			// that score is reached, in either mode.
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().dashButton.SetActive(false);

			if(Singleton<UserData>.Instance.BestScore >= 400)
			{
				if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL)
				{
					Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().dashButton.SetActive(true);
				}
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().dashButton.GetComponent<UISprite>().spriteName = "ui_dash_2";
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().dashInfo.maxCount = 250;
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().dashInfo.price = 100;
				Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().dashCoin.GetComponent<UILabel>().text = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().dashInfo.price.ToString();
			}

			// nGameCount feeds the interstitial check at game over. nVideoCount counts up only
			// from zero or more, so a negative value stays where it is and _isActiveUnityAds uses
			// its time rule.
			Singleton<GameData>.Instance.nGameCount++;

			if(Singleton<GameData>.Instance.nVideoCount >= 0)
				Singleton<GameData>.Instance.nVideoCount++;

			// PlayCount is saved at once; _showPostToWall allows sharing only at 10 or more.
			Singleton<UserData>.Instance.PlayCount ++;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.PLAY_COUNT,Singleton<UserData>.Instance.PlayCount.ToString());
		}

		// When bSwap is set, the turn and up sprites, the left and right tutorial texts and the
		// two tutorial backgrounds trade places to mirror the swap setting.
		if (Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr> ().isActiveTutorial == true) {
			if(Singleton<UserData>.Instance.bSwap == true)
			{
				GameObject.Find("Trun_Button").GetComponent<UISprite>().spriteName = "ui_button_up";
				GameObject.Find("Up_Button").GetComponent<UISprite>().spriteName = "ui_button_trun";
				
				GameObject.Find("accountLeft").GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageTutorialStringRight(Singleton<LanguageMgr>.Instance.LanguageType);
				GameObject.Find("accountRight").GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageTutorialStringLeft(Singleton<LanguageMgr>.Instance.LanguageType);
				
				GameObject.Find("bgLeft").GetComponent<UISprite>().spriteName = "ui_tutorial_layer_2";
				GameObject.Find("bgRight").GetComponent<UISprite>().spriteName = "ui_tutorial_layer_1";
			}
			else
			{
				GameObject.Find("Trun_Button").GetComponent<UISprite>().spriteName = "ui_button_trun";
				GameObject.Find("Up_Button").GetComponent<UISprite>().spriteName = "ui_button_up";
				
				GameObject.Find("accountLeft").GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageTutorialStringLeft(Singleton<LanguageMgr>.Instance.LanguageType);
				GameObject.Find("accountRight").GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageTutorialStringRight(Singleton<LanguageMgr>.Instance.LanguageType);
				
				GameObject.Find("bgLeft").GetComponent<UISprite>().spriteName = "ui_tutorial_layer_1";
				GameObject.Find("bgRight").GetComponent<UISprite>().spriteName = "ui_tutorial_layer_2";
			}
		}
		
		
		Singleton<SaveData>.Instance.updateSaveData();

		// The record badge is turned off and the score label's scale is reset to 1 for the new
		// run.
		GameObject.Find ("ScoreNew").GetComponent<UISprite> ().enabled = false;
		GameObject.Find ("Score").GetComponent<UILabel> ().transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
	}

	/// <summary>
	/// Settles a finished run, and the order matters. Scores go into the counters and are saved
	/// before the result labels are written. _showPostToWall runs before the best label, so a new
	/// normal-mode best already shows, and it can hold nGameCount below _adsMaxCount so this run
	/// skips the interstitial.
	/// </summary>
	void _sceneOverUI()
	{
		OverUI.SetActive (true);
		overBg.SetActive (true);

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onResetButtonTouch();
		// bonusCount adds up raw scores across runs and is saved below.
		Singleton<UserData>.Instance.bonusCount += Singleton<GameData>.Instance.Score;

		// Picks the result background and medal position: with room for the rewarded-ad panel, or
		// the plain layout.
		if (_isActiveUnityAds ()) {
			_showUnityAdsButton ();
		} else  {
			hideUnityAdsButton();
		}

        // Adds the score to the progress counter of the map played and clamps it at 30000; for
        // example, 29950 + 80 gives 30030, which is stored as 30000. Maps with no case, such as
        // MAP_BONUS, add nothing.
        switch (Singleton<GameData>.Instance.SelectMap)
        {

            case GameData.MAP_ID.MAP_TOWER:
                Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] += Singleton<GameData>.Instance.Score;
                if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] >= 30000)
                {
                    Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] = 30000;
                }
                break;

            case GameData.MAP_ID.MAP_JUNGLE:
                Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE] += Singleton<GameData>.Instance.Score;
                if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE] >= 30000)
                {
                    Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE] = 30000;
                }
                break;

            case GameData.MAP_ID.MAP_SPACECITY:
                Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY] += Singleton<GameData>.Instance.Score;
                if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY] >= 30000)
                {
                    Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY] = 30000;
                }
                break;

            case GameData.MAP_ID.MAP_TREE:
                Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE] += Singleton<GameData>.Instance.Score;
                if (Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE] >= 30000)
                {
                    Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE] = 30000;
                }
                break;
        }
		
		// Coin, bonus and map-condition values are written now. The condition dictionary is
		// written again after the special counter changes further down.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_COUNT,Singleton<UserData>.Instance.coinCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BONUS_COUNT,Singleton<UserData>.Instance.bonusCount.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CONDITION,Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.conditionDictionary));

		BgmSound.audio.Stop ();

		ScoreLabel.enabled = true;
		timeModeFailed.SetActive(false);

		// Time attack ranks by finishing time in hundredths of a second, where lower is better.
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) {
			int bestCount = Singleton<UserData>.Instance.TimeScore;
			// Seconds are cut to whole hundredths by truncation, so 65.437 becomes 6543.
			int timeCount = (int)(Singleton<GameData>.Instance.timeModeStartTime * 100);
			

			// Steps still left means the run failed: the failure sprite replaces the time and no
			// record is written.
			if(Singleton<GameData>.Instance.timeModeCount > 0)
			{
				if(Singleton<GameData>.Instance.Music == true)
				{
					GameOverSound.audio.Play();
				}
				ScoreLabel.enabled = false;
				timeModeFailed.SetActive(true);
			}
			else
			{
				if(Singleton<GameData>.Instance.Music == true)
				{
					TimeFinishSound.audio.Play();
				}

				// Splits hundredths into parts: 6543 gives 43, 65 % 60 = 5 and 65 / 60 = 1.
				// Seconds under 10 get a leading zero, so the label reads 1:05.43.
				int millisecond = timeCount % 100;
				int second = (timeCount / 100) % 60;
				int minute = (timeCount / 100) / 60;

				string secondStr = second.ToString();
				if(second < 10)
				{
					secondStr = "0" + second;
				}
				string timeStr = minute.ToString() + ":" + secondStr + "." + millisecond.ToString("00");
				ScoreLabel.text = timeStr;

				// A stored TimeScore of 0 means no record yet, so any finish counts. Otherwise
				// only a faster time replaces it, and that also shows the record marker.
				if(bestCount == 0 || timeCount < bestCount)
				{
                    Singleton<UserData>.Instance.TimeScore = timeCount;
                    Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TIME_SCORE, timeCount.ToString());
                    bestCount = Singleton<UserData>.Instance.TimeScore;
                    _showPostToWall();
				}
                // The finishing time goes to GameCenter.ReportScore whether or not it is a record.
                GameCenter.ReportScore(timeCount);

			}
			// The best line uses the same split. After a failed run with no record, bestCount is 0
			// and the label reads 0:00.00.
			int bestMillisecond = bestCount % 100;
			int bestSecond = (bestCount / 100) % 60;
			int bestMinute = (bestCount / 100) / 60;
			
			string bestSecondStr = bestSecond.ToString();
			if(bestSecond < 10)
			{
				bestSecondStr = "0" + bestSecond;
			}
			string bestTimeStr = bestMinute.ToString() + ":" + bestSecondStr + "." + bestMillisecond.ToString("00");
			BestScoreLabel.text = bestTimeStr;
		}
		else
		{
			if(Singleton<GameData>.Instance.Music == true)
			{
				GameOverSound.audio.Play();
			}

			// A higher score calls _showPostToWall, which also stores the new BestScore, so the
			// best label below already shows this score.
			if(Singleton<GameData>.Instance.Score > Singleton<UserData>.Instance.BestScore)
			{
				_showPostToWall();
			}
			
			ScoreLabel.text = Singleton<GameData>.Instance.Score.ToString();
			BestScoreLabel.text = Singleton<UserData>.Instance.BestScore.ToString();
			GameCenter.ReportScore(Singleton<GameData>.Instance.Score);
		}
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StringRanking();
		// TotalScore grows by Score in both modes and feeds the character-threshold achievements.
		Singleton<UserData>.Instance.TotalScore += Singleton<GameData>.Instance.Score;
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TOTAL_SCORE,Singleton<UserData>.Instance.TotalScore.ToString());

		// Interstitial check once enough runs have passed. _showInterstitialAd may still hold off
		// on time, or show a review popup in its place.
		if(Singleton<GameData>.Instance.nGameCount >= _adsMaxCount)
		{
			_showInterstitialAd();
		}

		// The selected pet's count grows by the run's score, and CONDITION_SPECIAL counts one per
		// finished run before the dictionary is saved again.
		UserData.PetInfo petInfo = Singleton<UserData>.Instance.getPetInfo(Singleton<UserData>.Instance.selectedPetID);
		int petCount = petInfo.count;
		Singleton<UserData>.Instance.updatePetCount(Singleton<UserData>.Instance.selectedPetID, petCount + Singleton<GameData>.Instance.Score);
		Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPECIAL] += 1;
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CONDITION, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.conditionDictionary));

		// Unlocks and achievements are checked after every counter is updated, so this run's score
		// can already unlock a character.
		UnLookCharacterShow();
		CheckAchievement ();

		Singleton<SaveData>.Instance.updateSaveData ();

	}

	/// <summary>
	/// Shows the record marker, placed by mode, and stores a new normal-mode best; strong results
	/// also open the share dialog. Time-attack records are saved by the caller, so in that mode
	/// only the marker moves here.
	/// </summary>
	void _showPostToWall()
	{
		newScore.SetActive (true);
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) {
			newScore.transform.localPosition = new Vector3 (-250.0f, 80.0f, 0.0f);
		} else {
			newScore.transform.localPosition = new Vector3 (-175.0f, 80.0f, 0.0f);

			Singleton<UserData>.Instance.BestScore = Singleton<GameData>.Instance.Score;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BEST_SCORE,Singleton<UserData>.Instance.BestScore.ToString());
		}

		// Sharing needs a normal score of at least 100, or a time of at most 4200 hundredths
		// (42.00 seconds), plus at least 10 plays.
		if ((Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL && Singleton<GameData>.Instance.Score >= 100) ||
		    (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK && (int)(Singleton<GameData>.Instance.timeModeStartTime * 100) <= 4200)) {
			if(Singleton<UserData>.Instance.PlayCount >= 10)
			{
				string picPath = PicUrlPath ();
				
				// Before sharing, nGameCount is held at one below _adsMaxCount. With a max of 5
				// and a count of 5 it becomes 4, so the interstitial check that follows in
				// _sceneOverUI fails and the next run triggers it instead.
				if (Singleton<GameData>.Instance.nGameCount >= _adsMaxCount) {
					Singleton<GameData>.Instance.nGameCount = _adsMaxCount - 1;
				}

				// Passes the image path from PicUrlPath, an app page address, the ranking text and
				// two localized strings for the current language to the Android plugin.
				AndroidPluginManager.GetInstance ().AndroidPluginFaceBook (picPath, "https://itunes.apple.com/app/idYOUR_APP_ID", Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().StringRanking(), 
				                                                           Singleton<LanguageMgr>.Instance.g_mapLanguageText[Singleton<LanguageMgr>.Instance.LanguageType].strITunesText, 
				                                                           Singleton<LanguageMgr>.Instance.g_mapLanguageText[Singleton<LanguageMgr>.Instance.LanguageType].strFaceBookText);
			}
		}
	}

	/// <summary>
	/// Chooses between holding off, a review popup and an interstitial once the run count is
	/// reached. Every path that does not hold off sets nGameCount to 0 and startTime to now.
	/// </summary>
	void _showInterstitialAd()
	{
		float loadCheckTime = Time.time;
		float timeMag = loadCheckTime - Singleton<GameData>.Instance.startTime;

		// Only the regular cadence is time-limited: at DEFAULT_ADS_COUNT and under MIN_ADS_TIME
		// seconds since the last ad, the count is held at max minus one so the very next run asks
		// again. The first check, at FIRST_ADS_COUNT, ignores elapsed time.
		if(_adsMaxCount == DEFAULT_ADS_COUNT && timeMag < MIN_ADS_TIME)
		{
			Singleton<GameData>.Instance.nGameCount = _adsMaxCount - 1;
		}
		else
		{
			// 인앱리뷰 시작!	
			bool isActiveReview = false;
			// The review popup replaces an interstitial only when all of these hold: its icon
			// entry is false, the language is Korean, unityAdsCount has reached unityAdsMax and a
			// random roll passes. Random.Range(0, 100) gives 0 to 99, so a percent of 50 passes on
			// 51 of 100 rolls.
			if(!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.REVIEW_POPUP] 
			   && Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN
			   && Singleton<GameData>.Instance.unityAdsCount >= 0
			   && Singleton<GameData>.Instance.unityAdsCount >= Singleton<GameData>.Instance.unityAdsMax
			 	&& Singleton<GameData>.Instance.unityAdsPercent >= Random.Range (0, 100))
			{
				isActiveReview = true;
				// After a review, the chance is set to 50 and the threshold raised by one, so the
				// next review needs one more counted ad.
				Singleton<GameData>.Instance.unityAdsPercent = 50;
				Singleton<GameData>.Instance.unityAdsMax += 1;
				// unityAdsCount is set to -1 and then incremented at the end of this branch, so it
				// restarts at 0. The interstitial path instead adds one per ad.
				Singleton<GameData>.Instance.unityAdsCount = -1;
			}

			if(isActiveReview)
			{
				ReviewPopup.SetActive (true);
				
				ReviewPanel.GetComponent<TweenScale> ().PlayForward();
				Singleton<GameData>.Instance.isActiveReviewPopup = true;
				Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.REVIEW_POPUP);
				Singleton<GameData>.Instance.unityAdsCount = -1;

				Singleton<GameData>.Instance.startTime = loadCheckTime;
				Singleton<GameData>.Instance.nGameCount = 0;
			}
			else
			{
				Singleton<GameData>.Instance.startTime = loadCheckTime;
				// The move to DEFAULT_ADS_COUNT happens only when an interstitial is requested;
				// the review path leaves _adsMaxCount unchanged.
				_adsMaxCount = DEFAULT_ADS_COUNT;
				Singleton<GameData>.Instance.nGameCount = 0;
				AndroidPluginManager.GetInstance ().AndroidPluginShowInterstitial ();
			}
			Singleton<GameData>.Instance.unityAdsCount ++;
		}
	}

	/// <summary>
	/// Builds the character shop. The coin label's color tween is stopped and set back to white,
	/// the coin-buy label and both pet purchase marks are hidden, and GameMgr redraws the selected
	/// character.
	/// </summary>
	void _sceneShopUI()
	{
		ShopUI.SetActive (true);

		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL) {
			selectModeIcon.SetActive (false);
		} else {
			selectModeIcon.SetActive (true);
		}

		if (GameObject.Find (name) != null) {
			GameObject.Find ("shop_coin").GetComponent<UILabel> ().color = Color.white;
			GameObject.Find ("shop_coin").GetComponent<TweenColor> ().enabled = false;
		}

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().CoinBuyLabel.SetActive(false);
			
		GameObject.Find ("shop_coin").GetComponent<UILabel> ().text = Singleton<UserData>.Instance.coinCount.ToString ();
		GameObject.Find ("buy_pet1").GetComponent<UISprite> ().enabled = false;
		GameObject.Find ("buy_pet2").GetComponent<UISprite> ().enabled = false;

		GameData.CHAR_ID selectCharID = Singleton<GameData>.Instance.SelectCharacter;
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().selectCharacter (selectCharID);
	}

	/// <summary>
	/// Builds the pet shop and calls updateIconNew for its badge while the entry is false. The
	/// select-button sprite depends on whether GameData reports the current pet as unlocked, and
	/// then GameMgr shows that pet.
	/// </summary>
	void _scenePetShopUI()
	{
		PetShopUI.SetActive (true);

		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL) {
			selectModeIcon.SetActive (false);
		} else {
			selectModeIcon.SetActive (true);
		}

		if (!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.ICON_PET_SHOP]) {
			Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.ICON_PET_SHOP);
		}

		GameObject.Find ("pet_coin").GetComponent<UILabel> ().text = Singleton<UserData>.Instance.coinCount.ToString ();
		if (GameObject.Find (name) != null) {
			GameObject.Find ("pet_coin").GetComponent<UILabel> ().color = Color.white;
			GameObject.Find ("pet_coin").GetComponent<TweenColor> ().enabled = false;
		}

		GameData.PET_ID petID = Singleton<GameData>.Instance.SelectPet;
		 
		if (Singleton<GameData>.Instance.getIsUnlockPet (petID)) {
			GameObject.Find ("pet_select").GetComponent<UISprite> ().spriteName = "ui_button_select";
		} else {
			GameObject.Find ("pet_select").GetComponent<UISprite> ().spriteName = "ui_button_select_lock";
		}

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().selectedPet (petID);
	}

	/// <summary>
	/// Builds the map shop the same way for the selected map, with no lock check on the select
	/// button here.
	/// </summary>
	void _sceneMapShopUI()
	{

		MapShopUI.SetActive (true);

		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL) {
			selectModeIcon.SetActive (false);
		} else {
			selectModeIcon.SetActive (true);
		}

		if (!Singleton<UserData>.Instance.iconDictionary[GameData.ICON_ID.ICON_MAP_SHOP]) {
			Singleton<UserData>.Instance.updateIconNew(GameData.ICON_ID.ICON_MAP_SHOP);
		}

		GameObject.Find ("map_coin").GetComponent<UILabel> ().text = Singleton<UserData>.Instance.coinCount.ToString ();
		if (GameObject.Find (name) != null) {
			GameObject.Find ("map_coin").GetComponent<UILabel> ().color = Color.white;
			GameObject.Find ("map_coin").GetComponent<TweenColor> ().enabled = false;
		}

		GameData.MAP_ID mapID = Singleton<GameData>.Instance.SelectMap;
		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().selectedMap (mapID);
	}

	// 언제 언유니티 광고가 나타나는지.
	bool _isActiveUnityAds()
	{
		// With nVideoCount above zero the run rule applies: at least 5 counted runs. At zero or
		// below the time rule applies: 200 seconds since startTimeUnityAds. Either way nothing
		// shows unless getIsReadyUnityAds is true.
		if (Singleton<GameData>.Instance.nVideoCount > 0) {
			if (Singleton<GameData>.Instance.nVideoCount >= 5 && Singleton<UserData>.Instance.getIsReadyUnityAds()) {
				return true;
			}
		} else {
			float timeCheck = Time.time;
			float timeMag = timeCheck - Singleton<GameData>.Instance.startTimeUnityAds;
			if(timeMag >= 200.0f && Singleton<UserData>.Instance.getIsReadyUnityAds())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Sets the result background variant for the mode and moves the medal to x -155 to make room
	/// for the rewarded-ad panel. hideUnityAdsButton undoes this with the medal back at x 0.
	/// </summary>
	void _showUnityAdsButton()
	{
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) {
			OverBg.GetComponent<UISprite> ().spriteName = "ui_time_mode_result2";
		} else {
			OverBg.GetComponent<UISprite> ().spriteName = "ui_gameover_layer2";
		}

		GameObject.Find ("medal").transform.localPosition = new Vector3 (-155.0f, -236.0f, 0.0f);
		unityAdsPanel.SetActive (true);
	}

	/// <summary>
	/// Public, and also the fallback in _sceneOverUI; it reverses _showUnityAdsButton for the
	/// current mode.
	/// </summary>
	public void hideUnityAdsButton()
	{
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) {
			OverBg.GetComponent<UISprite> ().spriteName = "ui_time_mode_result1";
		} else {
			OverBg.GetComponent<UISprite> ().spriteName = "ui_gameober_layer";
		}

		GameObject.Find ("medal").transform.localPosition = new Vector3 (0.0f, -236.0f, 0.0f);
		unityAdsPanel.SetActive (false);
	}

	/// <summary>
	/// Hides every top-level panel and the record marker. The review, reward, pet and unlock popups
	/// are not in this list, so scene changes leave them as they are.
	/// </summary>
	void AllSetActiveFalse()
	{
		MainUI.SetActive (false);
		GameUI.SetActive (false);
		OverUI.SetActive (false);
		ShopUI.SetActive (false);
		PetShopUI.SetActive (false);
		MapShopUI.SetActive (false);
		SelectModeUI.SetActive (false);
		SettingUI.SetActive (false);
		PauseUI.SetActive (false);
		newScore.SetActive (false);
		ExitUI.SetActive (false);
	}

	/// <summary>
	/// Mirrors the music, sound and vibration flags onto the toggle sprites. The swap sprite is
	/// updated only on UI_SETTING, not on pause.
	/// </summary>
	void Setting()
	{
		if (Singleton<GameData>.Instance.Music) {
			GameObject.Find ("music").GetComponent<UISprite> ().spriteName = "ui_button_music";
		} else {
			GameObject.Find ("music").GetComponent<UISprite> ().spriteName = "ui_button_music_unable";
		}

		if (Singleton<GameData>.Instance.Sound) {
			GameObject.Find ("sound").GetComponent<UISprite> ().spriteName = "ui_button_sound";
		} else {
			GameObject.Find ("sound").GetComponent<UISprite> ().spriteName = "ui_button_sound_unable";
		}

		if (Singleton<GameData>.Instance.Vibration) {
			GameObject.Find ("vibration").GetComponent<UISprite> ().spriteName = "ui_button_vibration";
		} else {
			GameObject.Find ("vibration").GetComponent<UISprite> ().spriteName = "ui_button_vibration_unable";
		}

		if (Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_SETTING) {
			if (Singleton<UserData>.Instance.bSwap == true) {
				GameObject.Find ("swap").GetComponent<UISprite> ().spriteName = "ui_button_swap_2";
			} else {
				GameObject.Find ("swap").GetComponent<UISprite> ().spriteName = "ui_button_swap_1";
			}
		}
	}

	/// <summary>
	/// Refreshes only the current scene's coin label through the Inspector references; other
	/// screens get the total when their builder runs. The over, setting, pause and exit scenes have
	/// no case and are left alone.
	/// </summary>
	public void updateCoin()
	{
		switch (Singleton<GameData>.Instance.UIScene) {
		case GameData.UI_SCENE.UI_GAMEING:
			GameUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString ();
			break;
		case GameData.UI_SCENE.UI_START:
			MainUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString ();
			break;
		case GameData.UI_SCENE.UI_SHOP:
			ShopUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString ();
			break;
		case GameData.UI_SCENE.UI_PET_SHOP:
			PetShopUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString ();
			Debug.Log ("UPDATE PET SHOP COIN");
			break;
		case GameData.UI_SCENE.UI_MAP_SHOP:
			MapShopUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString ();
			break;
		case GameData.UI_SCENE.UI_SELECT_MODE:
			SelectModeUICoin.GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString ();
			Debug.Log ("UPDATE SELECTED MODE COIN");
			break;
		}
	}

	// 코인획득 3D animation 표시
	public void updateCoinBg()
	{
		// Switches all six coin backgrounds to the plus sprite at once, whatever scene is showing.
		GameUICoinBg.GetComponent<UISprite>().spriteName = "ui_coin_bg_plus";
		MainUICoinBg.GetComponent<UISprite> ().spriteName = "ui_coin_bg_plus";
		ShopUICoinBg.GetComponent<UISprite> ().spriteName = "ui_coin_bg_plus";
		PetShopUICoinBg.GetComponent<UISprite> ().spriteName = "ui_coin_bg_plus";
		MapShopUICoinBg.GetComponent<UISprite> ().spriteName = "ui_coin_bg_plus";
		SelectModeUICoinBg.GetComponent<UISprite> ().spriteName = "ui_coin_bg_plus";

		// Each call moves every coin label by -0.05 along its own x axis. The offset builds up
		// with repeated calls, and nothing in this class moves the labels back.
		GameUICoin.transform.Translate (new Vector3 (-0.05f, 0.0f, 0.0f));
		MainUICoin.transform.Translate (new Vector3 (-0.05f, 0.0f, 0.0f));
		ShopUICoin.transform.Translate (new Vector3 (-0.05f, 0.0f, 0.0f));
		PetShopUICoin.transform.Translate (new Vector3 (-0.05f, 0.0f, 0.0f));
		MapShopUICoin.transform.Translate (new Vector3 (-0.05f, 0.0f, 0.0f));
		SelectModeUICoin.transform.Translate (new Vector3 (-0.05f, 0.0f, 0.0f));
	}

	// 캐릭터 언락 연출 팝업
	void UnLookCharacterShow()
	{
		// Both character slots and both name sprites start hidden, so only what this pass unlocks
		// is shown.
		unlockPopupCharacter1.SetActive (false);
		unlockPopupCharacter2.SetActive (false);
		unlockName.enabled = false;
		unlockNameEn.enabled = false;
		
		
		// Walks character ids from CHAR_CHEERLEADER toward CHAR_MAX but stops at CHAR_NON, so ids
		// ordered after it are never checked here.
		for ( GameData.CHAR_ID charID = GameData.CHAR_ID.CHAR_CHEERLEADER; charID < GameData.CHAR_ID.CHAR_MAX; charID++) {
			
			if (charID == GameData.CHAR_ID.CHAR_NON) {
				break;
			}
			
			if (Singleton<GameData>.Instance.getIsUnlockCharacter (charID)) {
				
				// A character already true in charDictionary is skipped. If several unlock in one
				// pass, each rewrites the same popup and the last one stays visible.
				if (!Singleton<UserData>.Instance.charDictionary [charID]) {
					
					Singleton<UserData>.Instance.updateCharUnlock (charID);
					
					Popup.SetActive (true);
					
					UnLookCharacterPopup.GetComponent<TweenScale> ().PlayForward ();

					if(charID < GameData.CHAR_ID.CHAR_KNIGHT)
					{
						unlockPopupCharacter1.SetActive(true);
						unlockPopupCharacter1.GetComponent<tk2dSprite>().SetSprite(Singleton<GameData>.Instance.CharacterPath [charID].charPopup);
					}
					else
					{
						unlockPopupCharacter2.SetActive(true);
						unlockPopupCharacter2.GetComponent<tk2dSprite>().SetSprite(Singleton<GameData>.Instance.CharacterPath [charID].charPopup);
					}
					
					// Korean, both Chinese variants and Japanese use unlockName; every other
					// language uses unlockNameEn, with the same sprite lookup.
					if(Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN ||
					   Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH ||
					   Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH ||
					   Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					{
						unlockName.enabled = true;
						unlockName.spriteName = Singleton<LanguageMgr>.Instance.LanguageName(Singleton<GameData>.Instance.CharacterPath [charID].charName);
					}
					else
					{
						unlockNameEn.enabled = true;
						unlockNameEn.spriteName = Singleton<LanguageMgr>.Instance.LanguageName(Singleton<GameData>.Instance.CharacterPath [charID].charName);
					}
					unlock_title.spriteName = Singleton<LanguageMgr>.Instance.LanguageUnLockString();
					
					// With music on, the result jingles are cut so the popup sound plays alone.
					if (Singleton<GameData>.Instance.Music == true) {
						GameOverSound.audio.Stop();
						TimeFinishSound.audio.Stop();
						PopupSound.audio.Play();
					}
				}
			}
		}
	}

	// 애치브먼트 달성
	void CheckAchievement()
	{
		// Achievements are reported at 100 percent on every game over, including ones already
		// reported, and ID_01 needs only a finished run. The BestScore thresholds go up by 50 to
		// 700, then by 100 to 1000. Time attack does not update BestScore here, so only
		// normal-mode bests count toward these.
		GameCenter.ReportProgress ("ACHIEVEMENT_ID_01", 100.0);
		
		if (Singleton<UserData>.Instance.BestScore >= 50) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_02", 100.0);
		}
		
		if (Singleton<UserData>.Instance.BestScore >= 100) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_03", 100.0);
		}
		
		if (Singleton<UserData>.Instance.BestScore >= 150) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_04", 100.0);
		}
		
		if (Singleton<UserData>.Instance.BestScore >= 200) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_05", 100.0);
		}
		
		if (Singleton<UserData>.Instance.BestScore >= 250) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_06", 100.0);
		}
		
		if (Singleton<UserData>.Instance.BestScore >= 300) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_07", 100.0);
		}
		
		if (Singleton<UserData>.Instance.BestScore >= 350) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_08", 100.0);
		}
		
		if (Singleton<UserData>.Instance.BestScore >= 400) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_09", 100.0);
		}
		
		if (Singleton<UserData>.Instance.BestScore >= 450) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_10", 100.0);
		}
		
		if (Singleton<UserData>.Instance.BestScore >= 500) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_11", 100.0);
		}
		if (Singleton<UserData>.Instance.BestScore >= 550) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_12", 100.0);
		}
		if (Singleton<UserData>.Instance.BestScore >= 600) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_13", 100.0);
		}
		if (Singleton<UserData>.Instance.BestScore >= 650) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_14", 100.0);
		}
		if (Singleton<UserData>.Instance.BestScore >= 700) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_15", 100.0);
		}
		if (Singleton<UserData>.Instance.BestScore >= 800) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_16", 100.0);
		}
		if (Singleton<UserData>.Instance.BestScore >= 900) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_17", 100.0);
		}
		if (Singleton<UserData>.Instance.BestScore >= 1000) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_18", 100.0);
		}
		
		// The last six compare against per-character values from GameData: TotalCont against total
		// score for three characters, BestCount against best score for three.
		if(Singleton<UserData>.Instance.TotalScore >= Singleton<GameData>.Instance.g_mapCharacterInfo [GameData.CHAR_ID.CHAR_PLUMBER].TotalCont) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_19", 100.0);
		}
		
		if(Singleton<UserData>.Instance.TotalScore >= Singleton<GameData>.Instance.g_mapCharacterInfo [GameData.CHAR_ID.CHAR_RAPPER].TotalCont) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_20", 100.0);
		}
		
		if(Singleton<UserData>.Instance.TotalScore >= Singleton<GameData>.Instance.g_mapCharacterInfo [GameData.CHAR_ID.CHAR_SALESWOMAN].TotalCont) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_21", 100.0);
		}
		
		if(Singleton<UserData>.Instance.BestScore >= Singleton<GameData>.Instance.g_mapCharacterInfo [GameData.CHAR_ID.CHAR_SHERIFF].BestCount) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_22", 100.0);
		}
		
		if(Singleton<UserData>.Instance.BestScore >= Singleton<GameData>.Instance.g_mapCharacterInfo [GameData.CHAR_ID.CHAR_CHEERLEADER].BestCount) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_23", 100.0);
		}
		
		if(Singleton<UserData>.Instance.BestScore >= Singleton<GameData>.Instance.g_mapCharacterInfo [GameData.CHAR_ID.CHAR_BOXER].BestCount) {
			GameCenter.ReportProgress ("ACHIEVEMENT_ID_24", 100.0);
		}
	}

	/// <summary>
	/// Builds the share-image path from the selected character, map and mode. Characters with no
	/// case, and CHAR_SALESMAN, give 1. The map adds a hundreds digit: jungle 100, space city 200,
	/// tower 300, tree 400, any other 0. For example, CHAR_PLUMBER on MAP_JUNGLE in normal mode
	/// gives 2 + 100 = 102 in the best-score image name; time attack uses the best-time name
	/// instead.
	/// </summary>
	public string PicUrlPath()
	{
		// Both branches at the end replace this starting value.
		string picPath = "https://assets.example/share/infinitestairs_best_1.png";
		GameData.MAP_ID mapID = Singleton<GameData>.Instance.SelectMap;
		int charNum = 1;
		
		// 캐릭터가 넘버
		switch(Singleton<GameData>.Instance.SelectCharacter)
		{
		case GameData.CHAR_ID.CHAR_SALESMAN:
			charNum = 1;
			break;
		case GameData.CHAR_ID.CHAR_PLUMBER:
			charNum = 2;
			break;
		case GameData.CHAR_ID.CHAR_SHERIFF:
			charNum = 3;
			break;
		case GameData.CHAR_ID.CHAR_RAPPER:
			charNum = 4;
			break;
		case GameData.CHAR_ID.CHAR_SALESWOMAN:
			charNum = 5;
			break;
		case GameData.CHAR_ID.CHAR_CHEERLEADER:
			charNum = 6;
			break;
		case GameData.CHAR_ID.CHAR_BOXER:
			charNum = 7;
			break;
		case GameData.CHAR_ID.CHAR_TENNIS:
			charNum = 8;
			break;
		case GameData.CHAR_ID.CHAR_NUTCRACKER:
			charNum = 9;
			break;
		case GameData.CHAR_ID.CHAR_VAMPIRE:
			charNum = 10;
			break;
		case GameData.CHAR_ID.CHAR_TAEKWONDO:
			charNum = 11;
			break;
		case GameData.CHAR_ID.CHAR_ZEUS:
			charNum = 12;
			break;
		case GameData.CHAR_ID.CHAR_BEAR:
			charNum = 13;
			break;
		case GameData.CHAR_ID.CHAR_BUNNY:
			charNum = 14;
			break;
		case GameData.CHAR_ID.CHAR_ELF:
			charNum = 15;
			break;
		case GameData.CHAR_ID.CHAR_SPACE:
			charNum = 16;
			break;
		case GameData.CHAR_ID.CHAR_RUNNER:
			charNum = 17;
			break;
		case GameData.CHAR_ID.CHAR_DELIVERY:
			charNum = 18;
			break;
		case GameData.CHAR_ID.CHAR_SKELETON:
			charNum = 19;
			break;
		case GameData.CHAR_ID.CHAR_EXPLORER:
			charNum = 20;
			break;
			
		case GameData.CHAR_ID.CHAR_BALLERINA:
			charNum = 21;
			break;
		case GameData.CHAR_ID.CHAR_KUNGFU:
			charNum = 22;
			break;
		case GameData.CHAR_ID.CHAR_SPECIAL:
			charNum = 23;
			break;
		case GameData.CHAR_ID.CHAR_MAGICIAN:
			charNum = 24;
			break;
		case GameData.CHAR_ID.CHAR_PRINCESS:
			charNum = 25;
			break;
		case GameData.CHAR_ID.CHAR_HUNTER:
			charNum = 26;
			break;
		case GameData.CHAR_ID.CHAR_CYBORG:
			charNum = 27;
			break;
		case GameData.CHAR_ID.CHAR_WOLFGIRL:
			charNum = 28;
			break;
		case GameData.CHAR_ID.CHAR_WITCH:
			charNum = 29;
			break;
		// Numbering jumps from 29 to 33 here; the image names follow these numbers, not the enum
		// order.
		case GameData.CHAR_ID.CHAR_KNIGHT:
			charNum = 33;
			break;
		case GameData.CHAR_ID.CHAR_ALIEN:
			charNum = 34;
			break;
		case GameData.CHAR_ID.CHAR_TROUBADO:
			charNum = 35;
			break;
		}
		
		// 맵이 넘버
		if(mapID == GameData.MAP_ID.MAP_JUNGLE)
		{
			charNum += 100;
		}
		else if(mapID == GameData.MAP_ID.MAP_SPACECITY)
		{
			charNum += 200;
		}
		else if(mapID == GameData.MAP_ID.MAP_TOWER)
		{
			charNum += 300;
		}
		else if(mapID == GameData.MAP_ID.MAP_TREE)
		{
			charNum += 400;
		}
		
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
		{
			picPath = "https://assets.example/share/infinitestairs_besttime_" + charNum + ".png";
		}
		else
		{
			picPath = "https://assets.example/share/infinitestairs_best_" + charNum + ".png";
		}
		return picPath;
	}
}
