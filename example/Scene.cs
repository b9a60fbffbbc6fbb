// The game's scene, built as the scene file would: the objects the scripts find by name, the public fields that
// the scene wires, and the prefabs. There is no art: sprites and sounds are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Scene
{
	/// <summary>
	/// The root that every laid stage hangs under. Stage() picks the StageMgr whose parent
	/// transform is this object's, so a stage placed anywhere else is not found.
	/// </summary>
	public GameObject gameMgrObject;
	public GameMgr gameMgr;
	/// <summary>
	/// Panels by the name passed to Panel. Screen lists the ones active in the hierarchy, so hiding
	/// the camera or the panel itself drops a name.
	/// </summary>
	public Dictionary<string, GameObject> panels = new Dictionary<string, GameObject>();

	/// <summary>
	/// Makes an object in the scene, parents it first and then adds the components in the given
	/// order. GameObject.AddComponent runs each component's Awake at once when the object is active
	/// in the scene, so an earlier component's Awake runs before the later ones exist.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>
	/// Makes a prefab, a root outside the scene: AddComponent runs no Awake on it, and Find, the
	/// frame loop and Screen never reach it. Its components wake only in the copies that
	/// Instantiate makes, after their fields are copied.
	/// </summary>
	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = Runtime.Prefab(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>
	/// A clip holds nothing but its name, which AudioSource prints when it plays.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// An AudioSource on its own object, with its clip named as the object, so playing the
	/// game_over object prints [sound] game_over.
	/// </summary>
	static GameObject Sound(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent, typeof(AudioSource));
		go.GetComponent<AudioSource>().clip = Clip(name);
		return go;
	}

	static UILabel Label(string name, GameObject parent) { return Obj(name, parent, typeof(UILabel)).GetComponent<UILabel>(); }
	static UISprite Sprite(string name, GameObject parent) { return Obj(name, parent, typeof(UISprite)).GetComponent<UISprite>(); }
	static GameObject Tk2d(string name, GameObject parent) { return Obj(name, parent, typeof(tk2dSprite)); }

	/// <summary>
	/// Coin counters carry a TweenColor that starts disabled, so the frame loop gives it no Start
	/// or Update until PlayForward enables it.
	/// </summary>
	static GameObject CoinLabel(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent, typeof(UILabel), typeof(TweenColor));
		go.GetComponent<TweenColor>().enabled = false;
		return go;
	}

	/// <summary>
	/// Arrows keep their TweenAlpha enabled from the start, unlike the coin counters.
	/// </summary>
	static GameObject Arrow(string name, GameObject parent) { return Obj(name, parent, typeof(UISprite), typeof(TweenAlpha)); }

	/// <summary>
	/// Registers the panel by name; a later panel with the same name would replace the entry. Being
	/// an instance method, it is the one helper that touches the Scene's state.
	/// </summary>
	GameObject Panel(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent);
		panels[name] = go;
		return go;
	}

	/// <summary>
	/// Deactivates after the fact. Components already on the object got their Awake when added,
	/// while anything created beneath it afterwards is not active in the hierarchy and gets no
	/// Awake when added.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// The way to get a wired scene: _build runs once on a fresh Scene, filling gameMgrObject,
	/// gameMgr and panels.
	/// </summary>
	public static Scene Build()
	{
		Scene scene = new Scene();
		scene._build();
		return scene;
	}

	void _build()
	{
		// Prefabs
		GameObject block = Prefab("Staircase", typeof(tk2dSprite), typeof(Renderer));
		// Coin and BigCoin share the coin_get clip and differ only in getAniName.
		GameObject coin = Prefab("Coin", typeof(tk2dSprite), typeof(tk2dSpriteAnimator), typeof(Renderer), typeof(AudioSource), typeof(CoinManager));
		coin.GetComponent<CoinManager>().getSound = Clip("coin_get");
		coin.GetComponent<CoinManager>().getAniName = "coin_get";
		GameObject bigCoin = Prefab("BigCoin", typeof(tk2dSprite), typeof(tk2dSpriteAnimator), typeof(Renderer), typeof(AudioSource), typeof(CoinManager));
		bigCoin.GetComponent<CoinManager>().getSound = Clip("coin_get");
		bigCoin.GetComponent<CoinManager>().getAniName = "coin_get2";
		GameObject timeFinish = Prefab("TimeFinish", typeof(tk2dSpriteAnimator), typeof(Renderer), typeof(AudioSource), typeof(TimeFinishManager));
		timeFinish.GetComponent<TimeFinishManager>().soundFinish = Clip("time_finish");

		// The stage prefab keeps references to the other prefabs. Instantiate repoints only the
		// references that lie inside the copied tree, so a laid stage still refers to these
		// prefabs, and whatever it instantiates from them is a fresh scene copy.
		GameObject stage = Prefab("Stage", typeof(StageMgr));
		StageMgr stageMgr = stage.GetComponent<StageMgr>();
		stageMgr.prefabBlock = block;
		stageMgr.prefabCoin = coin;
		stageMgr.prefabBigCoin = bigCoin;
		stageMgr.prefabTimeFinish = timeFinish;

		GameObject player = Prefab("Player", typeof(tk2dSpriteAnimator), typeof(Renderer), typeof(AudioSource), typeof(PlayerMove));
		player.GetComponent<AudioSource>().clip = Clip("step");
		PlayerMove playerMove = player.GetComponent<PlayerMove>();
		// anim points at the player's own animator, inside the same tree, so in each clone it is
		// repointed to the clone's animator.
		playerMove.anim = player.GetComponent<tk2dSpriteAnimator>();
		playerMove.PointSound = Clip("point");
		playerMove.DropSound = Clip("drop");
		// The effects are separate prefabs rather than children, so clones of the player keep
		// pointing at these.
		playerMove.SpeedEffect = Prefab("SpeedEffect", typeof(tk2dSpriteAnimator), typeof(Renderer));
		playerMove.MoveEffect = Prefab("MoveEffect", typeof(tk2dSpriteAnimator), typeof(Renderer), typeof(DestroyEffect));
		playerMove.TrunEffect = Prefab("TurnEffect", typeof(tk2dSpriteAnimator), typeof(Renderer), typeof(DestroyEffect));

		GameObject pet = Prefab("Pet", typeof(tk2dSpriteAnimator), typeof(Renderer), typeof(PetMove));
		pet.GetComponent<PetMove>().anim = pet.GetComponent<tk2dSpriteAnimator>();

		GameObject elevator = Prefab("Elevator", typeof(tk2dSpriteAnimator), typeof(Renderer), typeof(UIElevator));
		UIElevator uiElevator = elevator.GetComponent<UIElevator>();
		uiElevator.soundIn = Clip("elevator_in");
		uiElevator.soundOut = Clip("elevator_out");
		uiElevator.soundStop = Clip("elevator_stop");

		// Cameras, background, sounds
		GameObject camera = Obj("Camera", null, typeof(UICamera));
		Obj("tk2dCamera", null);
		// ScrollingMap's Awake runs inside Obj, before anything moves the object, so the position
		// it keeps for Reset is (0, 0, 0).
		GameObject background = Obj("Background", null, typeof(tk2dSprite), typeof(ScrollingMap));
		GameObject music = Sound("Music", null);
		GameObject sounds = Obj("Sounds", null);

		// Main screen
		GameObject mainUI = Panel("MainUI", camera);
		GameObject mainCoin = Label("main_coin", mainUI).gameObject;
		GameObject mainCoinBg = Sprite("main_coin_bg", mainUI).gameObject;
		Sprite("pet_shop_new", mainUI);
		Sprite("map_shop_new", mainUI);
		UISprite mainTitle = Sprite("main_title", mainUI);
		GameObject bunner = Sprite("SeldarioBunner", mainUI).gameObject;
		GameObject couponButton = Sprite("coupon_button", mainUI).gameObject;
		// The mode icon hangs from the camera, not from MainUI, so hiding the main screen leaves
		// it visible.
		GameObject selectModeIcon = Sprite("select_mode_icon", camera).gameObject;

		// Game screen
		GameObject gameUI = Panel("GameUI", camera);
		GameObject gameCoin = CoinLabel("game_coin", gameUI);
		GameObject gameCoinBg = Obj("game_coin_bg", gameUI, typeof(UISprite), typeof(UICoin));
		// UICoin gets the game screen's counter label directly rather than by name.
		gameCoinBg.GetComponent<UICoin>().coinLabel = gameCoin.GetComponent<UILabel>();
		UILabel score = Label("Score", gameUI);
		// ScoreNew starts with its sprite disabled while its object stays active, so
		// GameObject.Find still reaches it.
		Sprite("ScoreNew", gameUI).enabled = false;
		UISprite gaugeBar = Sprite("GuageBar", gameUI);
		UISprite gaugeLayer = Sprite("GuageLayer", gameUI);
		GameObject turnButton = Sprite("Trun_Button", gameUI).gameObject;
		GameObject upButton = Sprite("Up_Button", gameUI).gameObject;
		GameObject tutorial = Obj("Tutorial", gameUI);
		UISprite accountLeft = Sprite("accountLeft", tutorial);
		UISprite accountRight = Sprite("accountRight", tutorial);
		GameObject bgLeft = Sprite("bgLeft", tutorial).gameObject;
		Sprite("bgRight", tutorial);
		UISprite tutorialTimeMode = Sprite("tutorial_time_mode", gameUI);
		GameObject dashButton = Sprite("dash_button", gameUI).gameObject;
		// The dash cost label is a child of the dash button, so hiding the button hides the label
		// and Screen stops listing its text.
		GameObject dashCoin = Label("dash_coin", dashButton).gameObject;
		GameObject normalModePanel = Obj("NormalModePanel", gameUI);
		GameObject timeModePanel = Obj("TimeModePanel", gameUI);
		UILabel timeModeLabel = Label("time_mode_label", timeModePanel);
		GameObject bonusTimeLabel = Label("bonus_time", gameUI).gameObject;

		// Game over
		GameObject overUI = Panel("OverUI", camera);
		GameObject overBgObject = Sprite("over_bg", overUI).gameObject;
		UISprite medal = Sprite("medal", overUI);
		UILabel overScore = Label("over_score", overUI);
		UILabel overBest = Label("over_best", overUI);
		UILabel nowScore = Label("over_now", overUI);
		GameObject newScore = Sprite("new_score", overUI).gameObject;
		GameObject timeModeFailed = Sprite("time_mode_failed", overUI).gameObject;
		// Starts hidden. Find cannot reach an inactive object, so scripts get at it through
		// ui.unityAdsPanel.
		GameObject unityAdsPanel = Hidden(Sprite("unity_ads_button", overUI).gameObject);
		GameObject overBonusBg = Obj("over_bonus_bg", overUI);
		UILabel overBonusCoin = Label("over_bonus_coin", overBonusBg);

		// Character shop
		GameObject shopUI = Panel("ShopUI", camera);
		GameObject shopCoin = CoinLabel("shop_coin", shopUI);
		GameObject shopCoinBg = Sprite("shop_coin_bg", shopUI).gameObject;
		Arrow("left_on", shopUI);
		Arrow("right_on", shopUI);
		Sprite("select", shopUI);
		Sprite("shopDown", shopUI);
		Label("buy_best", shopUI);
		Label("buy_total", shopUI);
		Sprite("lock", shopUI);
		Sprite("buy_pet1", shopUI);
		Sprite("buy_pet2", shopUI);
		GameObject shopName = Sprite("shop_name", shopUI).gameObject;
		GameObject shopNameEnglish = Sprite("shop_name_en", shopUI).gameObject;
		GameObject coinBuyLabel = Label("character_price", shopUI).gameObject;
		GameObject shopConditionPanel = Obj("ShopConditionPanel", shopUI);
		// Fourteen sprites, an on one and an off one for each condition; i = 3 gives
		// buy_condition3_on and buy_condition3_off.
		for (int i = 1; i <= 7; i++)
		{
			Sprite("buy_condition" + i + "_on", shopConditionPanel);
			Sprite("buy_condition" + i + "_off", shopConditionPanel);
		}
		GameObject shopConditionCountPanel = Obj("ShopConditionCountPanel", shopUI);
		Label("buy_condition_label", shopConditionCountPanel);
		GameObject shopMapCondition = Tk2d("shop_map_condition", shopUI);
		UILabel unlockTime = Label("unlock_time", shopUI);
		GameObject shopTop = Sprite("shop_top", shopUI).gameObject;
		UILabel shopBest = Label("shop_best", shopTop);
		UILabel shopTotal = Label("shop_total", shopTop);
		GameObject shopBuyPanel = Hidden(Obj("shop_buy_panel", shopUI));

		// Pet shop
		GameObject petShopUI = Panel("PetShopUI", camera);
		GameObject petCoin = CoinLabel("pet_coin", petShopUI);
		GameObject petCoinBg = Sprite("pet_coin_bg", petShopUI).gameObject;
		Arrow("pet_left_on", petShopUI);
		Arrow("pet_right_on", petShopUI);
		Sprite("pet_select", petShopUI);
		Sprite("petShopDown", petShopUI);
		Label("pet_buy_coin", petShopUI);
		GameObject petName = Tk2d("pet_name", petShopUI);
		GameObject petNameEnglish = Tk2d("pet_name_en", petShopUI);
		GameObject petCoinBuyLabel = Label("pet_price", petShopUI).gameObject;
		GameObject petEvolutionBg = Obj("pet_evolution", petShopUI);
		UISprite petEvolutionGauge = Sprite("pet_evolution_gauge", petEvolutionBg);
		GameObject petEvolutionLabel = Label("pet_evolution_count", petEvolutionBg).gameObject;
		GameObject petEvolution1 = Sprite("pet_evolution1", petEvolutionBg).gameObject;
		GameObject petEvolution2 = Sprite("pet_evolution2", petEvolutionBg).gameObject;
		GameObject petEvolution3 = Sprite("pet_evolution3", petEvolutionBg).gameObject;
		GameObject petEvolutionIng = Sprite("pet_evolution_ing", petEvolutionBg).gameObject;
		GameObject petTop = Sprite("pet_top", petShopUI).gameObject;
		UILabel petBest = Label("pet_best", petTop);
		UILabel petTotal = Label("pet_total", petTop);
		GameObject petBuyPanel = Hidden(Obj("pet_buy_panel", petShopUI));

		// Map shop
		GameObject mapShopUI = Panel("MapShopUI", camera);
		GameObject mapCoin = CoinLabel("map_coin", mapShopUI);
		GameObject mapCoinBg = Sprite("map_coin_bg", mapShopUI).gameObject;
		Arrow("map_left_on", mapShopUI);
		Arrow("map_right_on", mapShopUI);
		Sprite("map_select", mapShopUI);
		Sprite("mapDown", mapShopUI);
		Sprite("map_lock", mapShopUI);
		Label("map_buy_total", mapShopUI);
		GameObject mapName = Tk2d("map_name", mapShopUI);
		GameObject mapNameEnglish = Tk2d("map_name_en", mapShopUI);
		GameObject mapCoinBuyLabel = Label("map_price", mapShopUI).gameObject;
		GameObject mapTop = Sprite("map_top", mapShopUI).gameObject;
		UILabel mapBest = Label("map_best", mapTop);
		UILabel mapTotal = Label("map_total", mapTop);
		GameObject mapBuyPanel = Hidden(Obj("map_buy_panel", mapShopUI));

		// Mode select
		GameObject selectModeUI = Panel("SelectModeUI", camera);
		GameObject modeCoin = Label("modeCoin", selectModeUI).gameObject;
		GameObject modeCoinBg = Sprite("mode_coin_bg", selectModeUI).gameObject;
		GameObject modeName = Tk2d("mode_name", selectModeUI);
		GameObject modeNameEnglish = Tk2d("mode_name_en", selectModeUI);
		GameObject modeTop = Sprite("mode_top", selectModeUI).gameObject;
		UILabel modeBest = Label("mode_best", modeTop);
		UILabel modeTotal = Label("mode_total", modeTop);
		GameObject normalButtonOn = Obj("normal_on", selectModeUI);
		GameObject hardButtonOn = Obj("hard_on", selectModeUI);

		// Settings and pause (each with its own switches)
		GameObject settingUI = Panel("SettingUI", camera);
		GameObject pauseUI = Panel("PauseUI", camera);
		// Both panels get sprites with the same three names. GameObject.Find returns the first
		// active match in creation order, so with only PauseUI shown it finds the pause switches,
		// and with both panels shown it finds the settings ones.
		foreach (GameObject panel in new[] { settingUI, pauseUI })
		{
			Sprite("music", panel);
			Sprite("sound", panel);
			Sprite("vibration", panel);
		}
		Sprite("swap", settingUI);
		GameObject settingBg = Obj("setting_bg", settingUI);
		GameObject settingBgIOS = Obj("setting_bg_ios", settingUI);
		GameObject settingRemoveAds = Obj("setting_remove_ads", settingUI);
		GameObject settingRestore = Obj("setting_restore", settingUI);

		GameObject exitUI = Panel("ExitUI", camera);
		Sprite("exit_text", exitUI);

		// Popups and the coupon's connect panel
		GameObject rewardPopup = Hidden(Obj("RewardPopup", camera));
		GameObject rewardPanel = Obj("RewardPanel", rewardPopup, typeof(TweenScale));
		GameObject reviewPopup = Hidden(Obj("ReviewPopup", camera));
		GameObject reviewPanel = Obj("ReviewPanel", reviewPopup, typeof(TweenScale));
		GameObject petPopup = Hidden(Obj("PetPopup", camera));
		GameObject unlockPetPopup = Obj("UnlockPetPopup", petPopup, typeof(TweenScale));
		GameObject characterPopup = Hidden(Obj("CharacterPopup", camera));
		GameObject unLookPopup = Obj("UnLookPopup", characterPopup, typeof(TweenScale));
		UISprite unLockCharacter = Sprite("unlock_character", unLookPopup);
		GameObject unlockCharacter1 = Tk2d("unlock_character1", unLookPopup);
		GameObject unlockCharacter2 = Tk2d("unlock_character2", unLookPopup);
		UISprite unlockTitle = Sprite("unlock_title", unLookPopup);
		UISprite unlockName = Sprite("unlock_name", unLookPopup);
		UISprite unlockNameEn = Sprite("unlock_name_en", unLookPopup);
		// The connect label starts hidden with the text "...". Once shown, Screen names it among
		// the popups and also prints it as a label line.
		GameObject connectPanel = Hidden(Label("connect", camera).gameObject);
		connectPanel.GetComponent<UILabel>().text = "...";

		// The Tnk ad handlers, under their handler names
		Obj("tnkhandler_popup", null, typeof(TnkHandlerPopup));
		Obj("tnkhandler_incentive", null, typeof(TnkHandlerIncentive));
		Obj("tnkhandler_interstitial", null, typeof(TnkHandlerInterstitial));
		Obj("tnkhandler_close", null, typeof(TnkHandlerInterstitialClose));

		// UISpriteMgr: loads the save on Awake
		GameObject uiObject = Obj("UIMgr", null, typeof(UISpriteMgr));
		UISpriteMgr ui = uiObject.GetComponent<UISpriteMgr>();
		ui.GameUI = gameUI; ui.MainUI = mainUI; ui.OverUI = overUI; ui.ShopUI = shopUI; ui.PetShopUI = petShopUI;
		ui.MapShopUI = mapShopUI; ui.SelectModeUI = selectModeUI; ui.SettingUI = settingUI; ui.PauseUI = pauseUI; ui.ExitUI = exitUI;
		ui.NowScoreLabel = nowScore; ui.ScoreLabel = overScore; ui.BestScoreLabel = overBest;
		ui.timeModeFailed = timeModeFailed;
		ui.RewardPopup = rewardPopup; ui.RewardPanel = rewardPanel; ui.ReviewPopup = reviewPopup; ui.ReviewPanel = reviewPanel;
		ui.PetPopup = petPopup; ui.UnlockPetPopup = unlockPetPopup;
		ui.Popup = characterPopup; ui.UnLookCharacterPopup = unLookPopup; ui.unLockCharacter = unLockCharacter;
		ui.newScore = newScore;
		ui.GameOverSound = Sound("game_over", sounds);
		ui.TimeFinishSound = Sound("time_finish", sounds);
		ui.PopupSound = Sound("popup", sounds);
		ui.BgmSound = music;
		ui.unlock_title = unlockTitle; ui.unlockNameEn = unlockNameEn; ui.unlockName = unlockName;
		ui.mainTitle = mainTitle;
		ui.tutorialAccountLeft = accountLeft; ui.tutorialAccountRight = accountRight; ui.tutorialTimeMode = tutorialTimeMode;
		// OverBg and overBg are two fields set to the same object.
		ui.OverBg = overBgObject; ui.overBg = overBgObject; ui.overBonusBg = overBonusBg; ui.overBonusCoin = overBonusCoin;
		ui.SeldarioBunner = bunner;
		ui.GameUICoin = gameCoin; ui.MainUICoin = mainCoin; ui.ShopUICoin = shopCoin; ui.PetShopUICoin = petCoin;
		ui.MapShopUICoin = mapCoin; ui.SelectModeUICoin = modeCoin;
		ui.GameUICoinBg = gameCoinBg; ui.MainUICoinBg = mainCoinBg; ui.ShopUICoinBg = shopCoinBg; ui.PetShopUICoinBg = petCoinBg;
		ui.MapShopUICoinBg = mapCoinBg; ui.SelectModeUICoinBg = modeCoinBg;
		ui.unlockPopupCharacter1 = unlockCharacter1; ui.unlockPopupCharacter2 = unlockCharacter2;
		ui.CouponButton = couponButton;
		ui.SettingBg = settingBg; ui.SettingBgIOS = settingBgIOS; ui.SettingRemoveAds = settingRemoveAds; ui.SettingRestore = settingRestore;
		// The turn and up buttons are also handed to GameMgr below, so both managers hold the same
		// two objects.
		ui.tutoLeft = accountLeft.gameObject; ui.tutoLeftBg = bgLeft; ui.turnButton = turnButton; ui.upButton = upButton;
		ui.selectModeIcon = selectModeIcon;
		ui.unityAdsPanel = unityAdsPanel;

		// GameMgr: the buttons send their messages to it
		gameMgrObject = Obj("GameMgr", null, typeof(AudioSource), typeof(GameMgr));
		GameMgr g = gameMgrObject.GetComponent<GameMgr>();
		g.StagePrefab = stage; g.PlayerPrefab = player; g.PetPrefab = pet; g.ElevatorPrefab = elevator;
		g.PetEvolutionBg = petEvolutionBg; g.PetEvolutionGauge = petEvolutionGauge; g.PetEvolutionLabel = petEvolutionLabel;
		g.PetEvolution1 = petEvolution1; g.PetEvolution2 = petEvolution2; g.PetEvolution3 = petEvolution3; g.PetEvolutionIng = petEvolutionIng;
		g.CoinBuyLabel = coinBuyLabel; g.PetCoinBuyLabel = petCoinBuyLabel; g.MapCoinBuyLabel = mapCoinBuyLabel;
		g.ShopConditionPanel = shopConditionPanel; g.ShopConditionCountPanel = shopConditionCountPanel;
		g.NormalButtonOn = normalButtonOn; g.HardButtonOn = hardButtonOn;
		g.ShopNameEnglish = shopNameEnglish; g.ShopName = shopName; g.PetNameEnglish = petNameEnglish; g.PetName = petName;
		g.MapNameEnglish = mapNameEnglish; g.MapName = mapName; g.ModeNameEnglish = modeNameEnglish; g.ModeName = modeName;
		g.ShopCharacterTop = shopTop; g.ShopPetTop = petTop; g.ShopMapTop = mapTop; g.ShopModeTop = modeTop;
		g.charShopBestLabel = shopBest; g.charShopTotalLabel = shopTotal; g.petShopBestLabel = petBest; g.petShopTotalLabel = petTotal;
		g.mapShopBestLabel = mapBest; g.mapShopTotalLabel = mapTotal; g.modeBestLabel = modeBest; g.modeTotalLabel = modeTotal;
		g.charShopUnlockTimeLabel = unlockTime;
		g.bonusTimeLabel = bonusTimeLabel;
		g.SoundBuy = Clip("buy");
		g.Music = music;
		g.ConnectPanel = connectPanel;
		g.GuageBar = gaugeBar; g.GuageLayer = gaugeLayer;
		g.guiCount = score;
		g.shopBuyPanel = shopBuyPanel; g.petBuyPanel = petBuyPanel; g.mapBuyPanel = mapBuyPanel;
		g.TurnButton = turnButton; g.UpButton = upButton;
		g.TestBG = background;
		g.shopMapCondition = shopMapCondition;
		g.NormalModePanel = normalModePanel; g.TimeModePanel = timeModePanel; g.timeModeLabel = timeModeLabel;
		g.dashButton = dashButton; g.dashCoin = dashCoin; g.Tutorial = tutorial;
		g.Medal = medal.gameObject;
		// One sound per enum value, in Enum.GetValues order. The clip name uses the member name,
		// so a member named Abc gets voice_Abc; characters and pets share the voice_ prefix, while
		// maps use map_.
		foreach (GameData.CHAR_ID id in Enum.GetValues(typeof(GameData.CHAR_ID)))
			g.SoundList.Add(new GameMgr.SoundInfo { charID = id, sound = Clip("voice_" + id) });
		foreach (GameData.PET_ID id in Enum.GetValues(typeof(GameData.PET_ID)))
			g.PetSoundList.Add(new GameMgr.PetSoundInfo { petID = id, sound = Clip("voice_" + id) });
		foreach (GameData.MAP_ID id in Enum.GetValues(typeof(GameData.MAP_ID)))
			g.MapSoundList.Add(new GameMgr.MapSoundInfo { mapID = id, sound = Clip("map_" + id) });
		// Set last, once the GameMgr is fully wired.
		gameMgr = g;
	}

	// What the player would see: the panels shown and the text of each visible label.
	public string Screen()
	{
		// Builds one header line, then one indented line per visible label, then the stairs line
		// on the game screen. For example, with the main screen and the reward popup showing, the
		// header reads [screen] MainUI + RewardPopup.
		List<string> lines = new List<string>();
		string shown = string.Join(" ", panels.Where(p => p.Value.activeInHierarchy).Select(p => p.Key));
		// Popups are checked through GameObject.Find, which sees only active scene objects, so a
		// hidden popup is left out.
		string popups = string.Join(" ", new[] { "RewardPopup", "ReviewPopup", "PetPopup", "CharacterPopup", "connect" }.Where(n => GameObject.Find(n) != null));
		lines.Add("[screen] " + shown + (popups.Length > 0 ? " + " + popups : ""));
		// Every active scene object is scanned, not only those inside panels, and a label shows
		// only when it is enabled and has non-empty text.
		foreach (GameObject go in Runtime.SceneObjects())
		{
			UILabel label = go.GetComponent<UILabel>();
			if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) lines.Add("  " + go.name + ": " + label.text);
		}
		// Only on the game screen, with eight stairs of lookahead.
		if (panels["GameUI"].activeInHierarchy)
			lines.Add("  stairs ahead: " + StairsAhead(8));
		return string.Join(Environment.NewLine, lines);
	}

	// The stairs the player sees in front: "up" or "turn" for each.
	public string StairsAhead(int count)
	{
		// Empty when no stage has been laid yet.
		StageMgr stage = Stage();
		if (stage == null) return string.Empty;
		// StaircaseCount is used as the index of the first stair not yet climbed. With 5 climbed
		// and count 8, stairs 5 to 12 are listed, or fewer when the list ends sooner.
		int from = Singleton<GameData>.Instance.StaircaseCount;
		return string.Join(" ", stage.listStageBlock.Skip(from).Take(count).Select(b => b.turn ? "turn" : "up"));
	}

	// The stage GameMgr has laid now.
	public StageMgr Stage()
	{
		// The prefab itself lies outside the scene, so only an instantiated stage parented to the
		// GameMgr object can match; the result is null when there is none.
		return Runtime.SceneObjects().Select(o => o.GetComponent<StageMgr>()).FirstOrDefault(c => c != null && c.transform.parent == gameMgrObject.transform);
	}
}
