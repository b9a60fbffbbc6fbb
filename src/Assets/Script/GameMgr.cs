/*
 * Runs one stair-climbing scene and its menus from a single MonoBehaviour. Start builds the stage,
 * player and pet from prefabs and places them on the first block. The two touch handlers route to
 * _upCharacter or _turnCharacter, which advance StaircaseCount, refill the gauge, record the
 * player's spot in positionList so the pet can follow a few stairs behind, and copy the count into
 * the GameData singleton. Update drains the gauge or runs the time-attack clock every frame, and
 * it steps the paid dash state machine, which calls the same climb methods automatically. The
 * other handlers switch UI scenes through GameData.ChangeUI and UIScene, browse and buy
 * characters, pets and maps, redeem coupons over HTTP, and save settings through SaveData and ES2.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using LitJson;
using System;
using System.Collections.Generic;

/// <summary>
/// Most GameObject fields are set in the Inspector, but Player, Pet, Stage and Elevator are
/// replaced at runtime by instances made from the matching prefabs. Inspector values for Player and
/// Pet are overwritten in Start.
/// </summary>
public class GameMgr : MonoBehaviour
{
	#region Sound
	/// <summary>
	/// Inspector pair mapping a character to the clip that CharacterSound returns. The first entry
	/// whose charID matches wins, so any later entries with the same ID are never reached.
	/// </summary>
	[System.Serializable]
	public class SoundInfo
	{
		public GameData.CHAR_ID charID;
		public AudioClip sound;
	}
	/// <summary>
	/// Inspector pair for PetSound, looked up the same way by petID.
	/// </summary>
	[System.Serializable]
	public class PetSoundInfo
	{
		public GameData.PET_ID petID;
		public AudioClip sound;
	}
	/// <summary>
	/// Inspector pair for MapSound, looked up the same way by mapID.
	/// </summary>
	[System.Serializable]
	public class MapSoundInfo
	{
		public GameData.MAP_ID mapID;
		public AudioClip sound;
	}
	#endregion
	private float increaseGuageSpeed;
	public GameObject Player;
	public GameObject Pet;
	/// <summary>
	/// Current stage instance. selectedMap, changeMap, onNormalButtonTouch and onHardButtonTouch
	/// destroy it and re-create it, and onResetButtonTouch destroys it and lets Start rebuild it.
	/// Each of these also sets StaircaseCount back to 0, so indices into listStageBlock start again
	/// from the first block.
	/// </summary>
	private GameObject Stage;
	/// <summary>
	/// Replaced only by _onStartDash. The dash methods then hide and show that same instance
	/// instead of creating a new one.
	/// </summary>
	public GameObject Elevator;
	public GameObject PetEvolutionBg;
	public UISprite PetEvolutionGauge;
	public GameObject PetEvolutionLabel;
	public GameObject PetEvolution1;
	public GameObject PetEvolution2;
	public GameObject PetEvolution3;
	public GameObject PetEvolutionIng;
	public GameObject CoinBuyLabel;
	public GameObject PetCoinBuyLabel;
	public GameObject MapCoinBuyLabel;
	public GameObject StagePrefab;
	public GameObject PlayerPrefab;
	public GameObject PetPrefab;
	public GameObject ElevatorPrefab;
	#region ShowPanel
	public GameObject ShopConditionPanel; // 캐릭터 상점 3개짜리
	public GameObject ShopConditionCountPanel; // 캐릭터 상점 1개짜리
	#endregion
	#region Mode Button
	public GameObject NormalButtonOn;
	public GameObject HardButtonOn;
	#endregion
	#region ShopName
	public GameObject ShopNameEnglish;
	public GameObject ShopName;
	public GameObject PetNameEnglish;
	public GameObject PetName;
	public GameObject MapNameEnglish;
	public GameObject MapName;
	public GameObject ModeNameEnglish;
	public GameObject ModeName;
	#endregion
	#region Shop Top
	public GameObject ShopCharacterTop;
	public GameObject ShopPetTop;
	public GameObject ShopMapTop;
	public GameObject ShopModeTop;
	public UILabel charShopBestLabel;
	public UILabel charShopTotalLabel;
	public UILabel petShopBestLabel;
	public UILabel petShopTotalLabel;
	public UILabel mapShopBestLabel;
	public UILabel mapShopTotalLabel;
	public UILabel modeBestLabel;
	public UILabel modeTotalLabel;
	public UILabel charShopUnlockTimeLabel;
	#endregion
	public GameObject bonusTimeLabel;
	public AudioClip SoundBuy;
	public GameObject Music;
	#region Connect Panel
	public GameObject ConnectPanel;
	#endregion

	// 계단 개수 체크
	private int StaircaseCount;
	/// <summary>
	/// Width and height of one stair block, read from StageMgr. Half the height is subtracted from
	/// block positions when placing the characters and when computing each climb target.
	/// </summary>
	private Vector2 StaircaseSize;
	#region Guage
	/// <summary>
	/// fillAmount is the live gauge level. Update drains it by GuageSpeed per second, each climb
	/// adds AddGuageSpeed, and PlayerMove receives the value through GetGuage.
	/// </summary>
	public UISprite GuageBar;
	public UISprite GuageLayer;
	#endregion
	#region GUI
	public UILabel guiCount;
	#endregion
	/// <summary>
	/// True while the character purchase panel is open. The character shop scroll handlers only
	/// close the panel while this is set.
	/// </summary>
	public bool isActiveShopBuyButton;
	public GameObject shopBuyPanel;
	public bool isActivePetBuyButton;
	public GameObject petBuyPanel;
	public bool isActiveMapBuyButton;
	public GameObject mapBuyPanel;

	#region Button On/Off
	public GameObject TurnButton;
	public GameObject UpButton;
	#endregion

	public GameObject TestBG;
	public GameObject shopMapCondition;


	public GameObject NormalModePanel;
	public GameObject TimeModePanel;
	public UILabel timeModeLabel;

	/// <summary>
	/// Gauge drain per second. _initGuageSpeed sets it to 0.5 for time attack or 0.12 otherwise,
	/// and _checkIncreaseSpeed then raises it in steps up to _maxAddSpeed.
	/// </summary>
	private float GuageSpeed;
	/// <summary>
	/// Gauge refill per climbed stair, set to 0.13 in Start and skipped on the bonus map.
	/// </summary>
	private float AddGuageSpeed;
	private bool _isActiveGaugeEffect;
	/// <summary>
	/// Shared timer. In normal play it times the 0.05 s flash of the gauge effect sprites after a
	/// climb. In time attack it limits clock label refreshes to about one every 0.05 s.
	/// </summary>
	private float _gaugeEffectTime;
	/// <summary>
	/// Difficulty ramp settings: the step added to GuageSpeed, the cap it stops at, the number of
	/// stairs between steps, and a flag that switches the ramp off once the cap is reached. Start
	/// resets all four because it also runs on reset.
	/// </summary>
	private float _addSpeed = 0.08f;
	private float _maxAddSpeed = 1.1f;
	private int _maxCount = 20;
	private bool _isCheckAddSpeed = true;

	/// <summary>
	/// Whether the item shown in the current shop can be picked as it is. selectCharacter,
	/// selectedPet and selectedMap set it, and the select handlers read it to decide between
	/// selecting the item and offering a purchase.
	/// </summary>
	public bool bSelect;
	private float fScrollSpeed;
	/// <summary>
	/// Becomes true on the first climb or when a dash begins. While it is false, Update only checks
	/// the coupon keyboard, and the end of a dash sets it back to false.
	/// </summary>
	private bool bStart;
	/// <summary>
	/// One entry per climbed stair, added before the player moves. Each entry holds where the
	/// player stood, whether that step was a turn, and the player's walking flag. The pet replays
	/// these entries by index, and the list is cleared only in Start.
	/// </summary>
	private List<PosInfo> positionList = new List<PosInfo>();
	/// <summary>
	/// Counts taps on the coupon button. The tenth tap opens the keyboard and starts the count
	/// again.
	/// </summary>
	private int _couponTouchCount;
	private bool _isActiveTutorial;
	private bool _isActiveBuy;
	private bool _isActiveCharacterBuy;
	/// <summary>
	/// Makes sure HandleOnHttpRequest is added to OnHttpRequest only once, however many coupons are
	/// tried.
	/// </summary>
	private bool _isRegisterCouponHandler;
	/// <summary>
	/// Position of the shown character in shop order, from 1 to 33. Value 33 maps to CHAR_NON in
	/// _getCharacterID.
	/// </summary>
	private int _characterSequence;

	#region DashButton
	public GameObject dashButton;
	public GameObject dashCoin;
	public GameObject Tutorial;
	#endregion
	public GameObject Medal;

	public List<SoundInfo> SoundList = new List<SoundInfo> ();
	public List<PetSoundInfo> PetSoundList = new List<PetSoundInfo> ();
	public List<MapSoundInfo> MapSoundList = new List<MapSoundInfo> ();

	/// <summary>
	/// Stairs climbed since the last gauge speed step. _checkIncreaseSpeed increments it and sets
	/// it back to 0.
	/// </summary>
	private int _nowStairsCount;
	private bool _isActiveScoreNew;

	/// <summary>
	/// While true, Update calls _runDash every frame and adds the frame time to _dashIndexTime.
	/// </summary>
	private bool _isStartDash;
	private DASH_INDEX _dashIndex;
	/// <summary>
	/// Seconds spent in the current dash phase. Each phase sets it back to 0 when it moves on.
	/// </summary>
	private float _dashIndexTime;
	/// <summary>
	/// Stairs climbed so far in the current dash. The dash ends when this reaches
	/// dashInfo.maxCount, and only Start sets it back to 0.
	/// </summary>
	private int _nowDashCount;
	/// <summary>
	/// Keeps automatic dash climbs at least 0.02 s apart, and never more than one per frame.
	/// </summary>
	private float _dashTime;

	/// <summary>
	/// Stairs the pet has moved. The pet steps only while this is below the pre-climb shared count
	/// minus 1, which keeps it behind the player. When a dash ends it jumps to the dash's final
	/// count, so the pet does not replay the skipped stairs.
	/// </summary>
	private int _petStairsCount;

	private bool _isOpenKeyboard;
	private string _inputText;
	private TouchScreenKeyboard _keyboard;

	private float _bonusNowTime;
	private float _bonusMaxTime = 10F;

	#region
	/// <summary>
	/// Dash phases in the order _runDash steps through them: the elevator enters for 0.3 s, player
	/// and pet stay hidden while it leaves for 0.9 s, the elevator is hidden after 0.5 s, and then
	/// automatic climbing runs until maxCount.
	/// </summary>
	public enum DASH_INDEX
	{
		DASH_START,
		DASH_HIDE_PLAYER,
		DASH_COMPLETE_IN_ANI,
		DASH_ON,
	}
	#endregion
	public bool isGameStart
	{
		get
		{
			return bStart;
		}
	}

	public bool isActiveTutorial
	{
		get
		{
			return _isActiveTutorial;
		}
		set
		{
			_isActiveTutorial = value;
		}
	}

	/// <summary>
	/// Dash price in coins and the number of stairs the dash climbs. The constructor is private, so
	/// values are set by assigning the public fields.
	/// </summary>
	public struct DashButtonInfo
	{
		public int maxCount;
		public int price;

		private DashButtonInfo(int _maxCount, int _price)
		{
			maxCount = _maxCount;
			price = _price;
		}
	}

	public DashButtonInfo dashInfo;
	/// <summary>
	/// One recorded player step, stored in positionList and read back by the pet.
	/// </summary>
	public struct PosInfo
	{
		public Vector3 position;
		public bool isTurn;
		public bool walking;
		public PosInfo(Vector3 _position, bool _isTurn, bool _walking)
		{
			position = _position;
			isTurn = _isTurn;
			walking = _walking;
		}
	}

	/// <summary>
	// Start
	/// <summary>
	void Start()
	{
		// Runs on scene load and again from onResetButtonTouch, so it resets every value the game
		// loop depends on. The prefab instances created below replace the ones the reset
		// destroyed.
		Singleton<GameData>.Instance.Failed = false;
		bSelect = true;
		bStart = false;
		TurnButton.SetActive(true);
		UpButton.SetActive(true);

		// 게임시작과 동시에 텐키
		_isOpenKeyboard = false;
		_inputText = string.Empty;
		
		// 대쉬
		_isStartDash = false;
		_dashIndex = DASH_INDEX.DASH_START;
		_dashIndexTime = 0F;

		// 계단상승시 게이지 감소 속도
		AddGuageSpeed = 0.13f;
		// 계단씨 배경 스크롤의 속도
		fScrollSpeed = 0.15f;
		// 계단 이동시 게이지 감소속도
		_initGuageSpeed();

		// 1,2라인 게이지 이펙트 시간변수 초기화
		_gaugeEffectTime = 0F;

		// 튜토리얼 활성화
		_isActiveTutorial = true;

		// 게이지 중간상태로 초기화
		GuageBar.fillAmount = 0.5f;

		// 최고기록 갱신 이펙트
		_isActiveScoreNew = false;

		// 점프 카운트 초기화
		_nowDashCount = 0;

		// 대시버튼 레벨 인포데이터
		_dashTime = 0F;

		//----------------
		// 게임 스테이지 생성
		Stage = Instantiate(StagePrefab) as GameObject;
		// Parenting to this object keeps the runtime instances under the manager in the hierarchy.
		Stage.transform.parent = transform;

		// 캐릭터 생성
		Player = Instantiate(PlayerPrefab) as GameObject;
		Player.transform.parent = transform;

		// 펫 생성
		Pet = Instantiate(PetPrefab) as GameObject;
		Pet.transform.parent = transform;

		StaircaseCount = 0;
		// Taken from the newly created stage, so a stage prefab with other block sizes changes
		// every placement offset below.
		StaircaseSize = new Vector2(Stage.GetComponent<StageMgr>().fWidth,
			Stage.GetComponent<StageMgr>().fHeight);

		// 처음 캐릭터 위치를 찾음.
		Vector3 Pos = Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].ojbBlock.transform.position;

		// 캐릭터 위치,펫 위치를 지정함.
		Player.GetComponent<PlayerMove>().transform.position = Pos - new Vector3(-0.34F, StaircaseSize.y / 2 - 0.6F, 0F);
		// Both characters are moved right of the first block by subtracting a negative x: the
		// player by 0.34 and the pet by 2.5. Both are lowered by half the block height minus 0.6.
		Pet.transform.position = Pos - new Vector3(-2.5F, StaircaseSize.y / 2 - 0.6F, 0F);

		//GUI 계단 카운트 기본 설정
		guiCount.text = StaircaseCount.ToString();

		// 첫 계단을 보이지 않게 함
		Singleton<GameData>.Instance.GameMgr = gameObject;
		// Only the renderer is switched off. Block 0 stays in listStageBlock, so index 0 is still
		// valid when the first climb reads its turn flag.
		Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].ojbBlock.transform.renderer.enabled = false;

		// Copies the saved best score into the session data so results can be compared with it.
		Singleton<GameData>.Instance.BestScore = Singleton<UserData>.Instance.BestScore;

		// With no pet selected the pet object still exists and still follows positionList, but it
		// is invisible.
		if (Singleton<UserData>.Instance.selectedPetID == GameData.PET_ID.PET_EMPTY)
		{
			Pet.transform.renderer.enabled = false;
		}

		// Clears the pet trail so a reset run does not replay positions from the previous run.
		positionList.Clear ();
		isActiveShopBuyButton = false;
		isActivePetBuyButton = false;
		isActiveMapBuyButton = false;

		_nowStairsCount = 0;
		_addSpeed = 0.08F;
		_maxAddSpeed = 1.1F;
		_maxCount = 20;
		_isCheckAddSpeed = true;

		_petStairsCount = 0;

		// The tutorial stays visible until _hideTutorial runs on the first climb or dash, or until
		// it is touched.
		Tutorial.SetActive (true);
	}

	/// <summary>
	// Update
	/// <summary>
	void Update()
	{
		// Before play starts, only the coupon keyboard is polled. The gauge does not drain and no
		// dash is stepped.
		if (!bStart)
		{
			if (_isOpenKeyboard)
			{
				_openKeyboard();
			}
			return;
		}

		// Skips everything while paused, including the dash steps.
		if (Singleton<GameData>.Instance.Pause)
			return;

		// Gauge and timer logic runs only during active, unfailed play. The dash block further
		// down runs regardless.
		if (!Singleton<GameData>.Instance.Failed && Singleton<GameData>.Instance.GamePlay)
		{
			// Both time-attack timers count up with Time.deltaTime. Time.deltaTime is 0 while
			// timeScale is 0, so they stop during pause.
			if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) // 타임어택 모드
			{
				Singleton<GameData>.Instance.timeModeStartTime += Time.deltaTime;
				Singleton<GameData>.Instance.timeModeDelay += Time.deltaTime;

				// Refreshes the clock label about every 0.05 s instead of every frame.
				if (_gaugeEffectTime <= 0.05F)
				{
					// 이펙트 시간 차감
					_gaugeEffectTime += Time.deltaTime;
				}
				else
				{
					// 게이지 표시판 재갱신
					updateTimeMode();
					_gaugeEffectTime = 0F;
				}
			}
			else
			{
				// 게이지바를 점진적으로 감소 시키는 코드
				GuageBar.fillAmount -= GuageSpeed * Time.deltaTime;

				// Gauge Up Bar 및 Layer 이펙트
				if (_isActiveGaugeEffect)
				{
					// Worked example: at GuageSpeed 0.12 the bar drains 0.12 per second, so a full
					// bar empties in about 8.3 s without climbing. Each climb sets
					// _gaugeEffectTime to 0, and the effect sprites are swapped back once more
					// than 0.05 s has passed.
					if (_gaugeEffectTime <= 0.05F)
					{
						// 이펙트 시간 차감
						_gaugeEffectTime += Time.deltaTime;
					}
					else
					{
						// 게이지 원상복귀 - UPDATE 주기 0 . 05 SEC
						GuageBar.spriteName = "ui_guageBar";
						GuageLayer.spriteName = "ui_guageBG";
						_gaugeEffectTime = 0F;
					}
				}
				// PlayerMove receives the current fill every frame of normal-mode play.
				Player.GetComponent<PlayerMove>().GetGuage(GuageBar.fillAmount);
			}
		}

		// The dash is stepped after the gauge logic. Its timer moves forward by the frame time
		// after each step.
		if (_isStartDash)
		{
			_runDash();
			_dashIndexTime += Time.deltaTime;
		}
	}

	// Open Keyboard
	private void _openKeyboard()
	{
		// Called from Update until the keyboard reports done. Only an 8-character entry is sent.
		// Any other length is dropped without a message, and the keyboard is not reopened.
		if (_keyboard.done)
		{
			_inputText = _keyboard.text;
			_isOpenKeyboard = false;

			if (_inputText.Length == 8)
			{
				if (!_isRegisterCouponHandler)
				{
					// The handler stays registered after the response, which is why the flag
					// guards against adding it twice.
					Singleton<RequestServer>.Instance.OnHttpRequest += HandleOnHttpRequest;
					_isRegisterCouponHandler = true;
				}
				// The connect panel stays visible and camera touch stays off until
				// HandleOnHttpRequest runs.
				Singleton<RequestServer>.Instance.requestCoupon(_inputText);
				// Connect Panel Show
				ConnectPanel.SetActive(true);
				// Main UI Button Lock
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = false;
			}
		}
	}

	/// <summary>
	/// Advanced once per frame from Update while _isStartDash is set. Each early branch waits for
	/// _dashIndexTime to reach its threshold, does its step, moves to the next DASH_INDEX and sets
	/// the timer back to 0.
	/// </summary>
	private void _runDash()
	{
		if(_dashIndex == DASH_INDEX.DASH_START)
		{
			if(_dashIndexTime >= 0.3F)
			{
				// Hides the player with its effect, and the pet, while the elevator carries them.
				Player.SetActive(false);
				Player.GetComponent<PlayerMove>().setActiveEffect(false);
				Pet.SetActive(false);
				_dashIndex = DASH_INDEX.DASH_HIDE_PLAYER;
				_dashIndexTime = 0.0F;
			}
		}
		else if(_dashIndex == DASH_INDEX.DASH_HIDE_PLAYER)
		{
			if(_dashIndexTime >= 0.9F)
			{
				// Starts the elevator's exit clip. The next phase hides the elevator 0.5 s later.
				_completeElevatorInAnimation();
				_dashIndex = DASH_INDEX.DASH_COMPLETE_IN_ANI;
				_dashIndexTime = 0.0F;
			}
		}
		else if(_dashIndex == DASH_INDEX.DASH_COMPLETE_IN_ANI)
		{
			if(_dashIndexTime >= 0.5F)
			{
				Elevator.SetActive(false);
				_isStartDash = true;
				_dashIndex = DASH_INDEX.DASH_ON;
				_dashIndexTime = 0.0F;
			}
		}
		else
		{
			// Climb phase. Each step reads the turn flag of the current block to choose between a
			// turn and an up move, so the automatic path follows the stairs. If _upCharacter or
			// _turnCharacter refuse the move because the game is failed, missed or paused, the
			// step is still counted.
			if(_nowDashCount < dashInfo.maxCount)
			{
				if(_dashTime >= 0.02F)
				{
					bool isTurn = Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].turn;
					if(isTurn)
					{
						_turnCharacter();
					}
					else
					{
						_upCharacter();
					}
					_dashTime = 0.0F;
					_nowDashCount++;
				}
				_dashTime += Time.deltaTime;
			}
			else // 대쉬 종료
			{
				// Ends the dash. With bStart false, Update returns early, so the gauge does not
				// drain until the next manual climb sets bStart again.
				bStart = false;
				_isStartDash = false;
				GuageBar.spriteName = "ui_guageBar";
				GuageLayer.spriteName = "ui_guageBG";
				_gaugeEffectTime = 0F;

				PlayerMove mv_player = Player.GetComponent<PlayerMove>();
				PetMove mv_pet = Pet.GetComponent<PetMove>();

				bool isPlayerTurn = false;

				// Different x scales mean player and pet face opposite ways, and this is passed to
				// the pet as a turn.
				if(mv_player.transform.localScale.x != mv_pet.transform.localScale.x)
					isPlayerTurn = true;

				Pet.GetComponent<PetMove>().setPosition(mv_player.transform.localPosition,isPlayerTurn);
				_petStairsCount = Singleton<GameData>.Instance.StaircaseCount; // 펫이 이동할 계단 시작점은 대쉬 도착한 List 끝지점부터

				// Starts the elevator arrival sequence, which reveals player and pet through
				// animation callbacks.
				_completeStartDash();
			}
		}
	}

	/// <summary>
	/// Formats GameData.timeModeStartTime, in seconds, as m:ss.cc. For example, 75.437 s gives
	/// minute 1, second 15 and 43 hundredths, shown as "1:15.43".
	/// </summary>
	public void updateTimeMode()
	{
		int second = (int)(Singleton<GameData>.Instance.timeModeStartTime) % 60;
		int minute = (int)(Singleton<GameData>.Instance.timeModeStartTime) / 60;
		int millisecond = (int)(Singleton<GameData>.Instance.timeModeStartTime * 100 % 100);

		// MAX LIMIT 9 MIN
		if (minute > 9)
		{
			// From 10 minutes on, the label is held at 9:59.99.
			minute = 9;
			second = 59;
			millisecond = 99;
		}

		string secondStr = second.ToString();
		string millisecondStr = millisecond.ToString();

		if (second < 10)
			secondStr = "0" + secondStr;
		if (millisecond < 10)
			millisecondStr = "0" + millisecondStr;

		string timeStr = minute.ToString() + ":" + secondStr + "." + millisecondStr;
		timeModeLabel.text = timeStr;
	}

	/// <summary>
	/// Callback for the coupon request. It turns touch back on and hides the connect panel before
	/// checking the result, so the UI unlocks on every outcome.
	/// </summary>
	private void HandleOnHttpRequest (int id, string resData)
	{
		// Main UI Button Lock
		GameObject.Find("Camera").GetComponent<UICamera>().useTouch = true;
		// Connect Panel Hide
		ConnectPanel.SetActive(false);
		// An empty response is reported as a network error. Any other response is parsed as JSON
		// and its "error" field chooses the message: -1 means success, 2 means the coupon was
		// already used, and any other value means an invalid code.
		if (string.Empty == resData)
		{
			AndroidPluginManager.GetInstance().AndroidMessageBox("네트워크 에러가 발생했습니다.");
		}
		else
		{
			JsonData jd = JsonMapper.ToObject(resData);
			int errorCode = Convert.ToInt32(jd["error"].ToString());
			if (-1 == errorCode)
			{
				// Item type 1 adds coins and updates the main coin label. Types 2 and 3 replace
				// the total and best score with itemcount instead of adding to them. Types 100 and
				// above grant pets. Other types grant nothing, but the success message is still
				// shown.
				int itemtype = Convert.ToInt32(jd["itemtype"].ToString());
				int itemcount = Convert.ToInt32(jd["itemcount"].ToString());
				if (1 == itemtype) // 코인
				{
					Singleton<UserData>.Instance.coinCount += itemcount;
					Singleton<UserData>.Instance.updateCoinCount();
					GameObject.Find("main_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
				}
				else if (2 == itemtype) // 누적 계단수
				{
					Singleton<UserData>.Instance.TotalScore = itemcount;
					Singleton<UserData>.Instance.updateTotalScore();
				}
				else if (3 == itemtype) // 베스트 계단수
				{
					Singleton<UserData>.Instance.BestScore = itemcount;
					Singleton<UserData>.Instance.updateBestScore();
				}
				else if (itemtype >= 100) // 펫
				{
					// 코드 통일 GameData.PET_ID.xxx = itemtype - 100 이다.
					Singleton<UserData>.Instance.updatePetCount((GameData.PET_ID)(itemtype - 100), itemcount);
				}
				AndroidPluginManager.GetInstance().AndroidMessageBox("쿠폰 지급이 완료되었습니다.");
			}
			else if(2 == errorCode)
			{
				AndroidPluginManager.GetInstance().AndroidMessageBox("이미 사용된 쿠폰 입니다.");
			}
			else
			{
				AndroidPluginManager.GetInstance().AndroidMessageBox("잘 못된 쿠폰 번호 입니다.");
			}
		}
	}
	/// <summary>
	/// Returns null when effect sound is off or when no SoundList entry matches the selected
	/// character. Callers pass the result straight to PlayOneShot.
	/// </summary>
	AudioClip CharacterSound()
	{
		if (!Singleton<GameData>.Instance.Sound)
		{
			return null;
		}

		foreach (SoundInfo info in SoundList)
		{
			if (info.charID == Singleton<GameData>.Instance.SelectCharacter)
				return info.sound;

		}
		return null;
	}

	/// <summary>
	/// Same lookup as CharacterSound, over PetSoundList and the selected pet.
	/// </summary>
	AudioClip PetSound()
	{
		if (!Singleton<GameData>.Instance.Sound)
		{
			return null;
		}

		foreach (PetSoundInfo info in PetSoundList)
		{
			if (info.petID == Singleton<GameData>.Instance.SelectPet)
				return info.sound;
			
		}
		return null;
	}

	/// <summary>
	/// Same lookup as CharacterSound, over MapSoundList and the selected map.
	/// </summary>
	AudioClip MapSound()
	{
		if (!Singleton<GameData>.Instance.Sound)
		{
			return null;
		}

		foreach (MapSoundInfo info in MapSoundList)
		{
			if (info.mapID == Singleton<GameData>.Instance.SelectMap)
				return info.sound;
			
		}
		return null;
	}

	/// <summary>
	/// Called once per climb, before StaircaseCount is incremented. When _nowStairsCount reaches
	/// _maxCount, GuageSpeed goes up by _addSpeed, until it reaches _maxAddSpeed and the ramp
	/// switches itself off. In normal mode 0.12 becomes 0.20 after about 20 stairs, then 0.28, and
	/// so on.
	/// </summary>
	void _checkIncreaseSpeed()
	{
		if (_isCheckAddSpeed)
		{
			if (_nowStairsCount >= _maxCount)
			{
				if (GuageSpeed < _maxAddSpeed)
				{
					GuageSpeed += _addSpeed;
				}
				else
				{
					GuageSpeed = _maxAddSpeed;
					_isCheckAddSpeed = false;
				}
				_nowStairsCount = 0;
			}
			// Tiers are checked after the step, so a new tier applies from the next step. They
			// read the shared count, which still holds the previous stair. From 100 stairs the
			// step is 0.04. From 320 to 500, _maxCount 0 makes every call a zero-sized step, which
			// holds the speed. Above 500 the step is 0.01 every 100 stairs.
			if (Singleton<GameData>.Instance.StaircaseCount > 500)
			{
				_maxCount = 100;
				_addSpeed = 0.01F;
			}
			else if (Singleton<GameData>.Instance.StaircaseCount >= 320)
			{
				_maxCount = 0;
				_addSpeed = 0.0F;
			}
			else if (Singleton<GameData>.Instance.StaircaseCount >= 100)
			{
				_addSpeed = 0.04F;
			}
			_nowStairsCount++;
		}
	}

	/// <summary>
	/// Acts only on the first call after Start. It hides the tutorial and the dash button, so the
	/// dash button is offered only until play begins.
	/// </summary>
	void _hideTutorial()
	{
		if (_isActiveTutorial)
		{
			Tutorial.SetActive(false);
			_isActiveTutorial = false;
			dashButton.SetActive(false);
		}
	}

	/// <summary>
	/// Starts the paid dash. It marks the game as started, locks the climb buttons, creates an
	/// elevator at the current block and plays its entry clip. Setting _isStartDash then makes
	/// Update step _runDash from DASH_START.
	/// </summary>
	void _onStartDash()
	{
		// 일반 게임 시작
		bStart = true;
		if (bStart)
			_hideTutorial();
		// 좌우 상승버튼 비활성화
		TurnButton.SetActive(false);
		UpButton.SetActive(false);

		Elevator = Instantiate(ElevatorPrefab) as GameObject;
		Elevator.transform.parent = transform;

		Vector3 Pos = Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].ojbBlock.transform.position;
		// The elevator sits 0.5 right of, 2.5 below and 1 behind the current block position.
		Elevator.transform.position = Pos + new Vector3(0.5F , -2.5F , 1.0F);

		// 애니메이션
		Elevator.GetComponent<tk2dSpriteAnimator>().Play("item_elevator_in");

		if(Singleton<GameData>.Instance.Music)
			audio.PlayOneShot(Elevator.GetComponent<UIElevator>().soundIn);

		// 진입 시간 초기화
		_isStartDash = true;
	}

	/// <summary>
	/// Called by _runDash when the hide phase ends. It only plays the exit clip and its sound.
	/// </summary>
	void _completeElevatorInAnimation()
	{
		// 엘리베이터 퇴장 애니메이션
		Elevator.GetComponent<tk2dSpriteAnimator>().Play("item_elevator_out");

		if(Singleton<GameData>.Instance.Music)
			audio.PlayOneShot(Elevator.GetComponent<UIElevator>().soundOut);
	}

	// 엘레베이터 버튼 도착모션 + 캐릭터 펫 등장 + 정지
	void startOutAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		// Matches the tk2dSpriteAnimator AnimationCompleted signature. It clears the callback
		// after running, so it fires only once.
		Elevator.SetActive(false);
		_isStartDash = true;
		Elevator.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = null;
	}

	// 대쉬 종료 + 위에서 엘레베이터 등장
	void _completeStartDash()
	{
		// Reuses the elevator hidden during the dash and places it 3 units below the block where
		// the dash ended. AnimationCompleted then chains completeDashInAnimation and
		// completeDashOutAnimation, so the reveal continues without Update.
		Elevator.SetActive(true);
		
		Vector3 Pos = Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].ojbBlock.transform.position;
		Elevator.transform.position = Pos + new Vector3(-0.0F , -3.0F , 1.0F);


		// 애니메이션
		Elevator.GetComponent<tk2dSpriteAnimator>().Play("item_elevator_in");
		// The callback must be assigned for the arrival to show the player again. Without it,
		// player and pet would stay hidden.
		Elevator.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeDashInAnimation;

		if(Singleton<GameData>.Instance.Music)
			audio.PlayOneShot(Elevator.GetComponent<UIElevator>().soundStop);
	}

	// 도착 애니 + 캐릭터 펫 등장
	void completeDashInAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		// Shows player and pet and unlocks the climb buttons. bStart is still false here, so the
		// gauge stays frozen until the next manual climb.
		Player.SetActive(true);
		Player.GetComponent<PlayerMove>().setActiveEffect(true);
		Pet.SetActive(true);
		TurnButton.SetActive(true);
		UpButton.SetActive(true);

		Elevator.GetComponent<tk2dSpriteAnimator>().Play("item_elevator_out");
		Elevator.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeDashOutAnimation;
		if(Singleton<GameData>.Instance.Music)
			audio.PlayOneShot(Elevator.GetComponent<UIElevator>().soundOut);
	}

	void completeDashOutAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		// Removes the callback so later plays of the elevator clips do not run the dash ending
		// again.
		Elevator.SetActive(false);
		Elevator.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = null;
	}

	/// <summary>
	// 위로 이동
	/// <summary>
	void _upCharacter()
	{
		// Pause returns at once. Failed or isMiss only restore the normal gauge sprites, in the
		// else branch.
		if (Singleton<GameData>.Instance.Pause)
			return;

		if (!Singleton<GameData>.Instance.Failed && !Singleton<GameData>.Instance.isMiss)
		{
			// UP TIMER 0.1 SEC
			_isActiveGaugeEffect = true;
			_gaugeEffectTime = 0.0F;


			// 배경 스크롤 스타트
			if (StaircaseCount > 10)
			{
				// After 10 stairs the background scrolls at fScrollSpeed (0.15). The first 10 use
				// the faster 0.61. On the very first climb bStart is still false, so the speed is
				// set to 0 just below.
				TestBG.GetComponent<ScrollingMap>().speed = -fScrollSpeed;
			}
			else
			{
				TestBG.GetComponent<ScrollingMap>().speed = -0.61F;
			}

			if (!bStart)
				TestBG.GetComponent<ScrollingMap>().speed = 0.0F;

			// 게임 시작
			bStart = true;
			// TUTORIAL HIDE
			if (bStart)
				_hideTutorial();

			// 생성된 계단이 얼마 남지 않으면 NextBlock 생성
			if (Stage.GetComponent<StageMgr>().nextHeightCount - 20 < StaircaseCount)
			{
				// Asks StageMgr for more blocks once the player is within 20 of nextHeightCount,
				// keeping built stairs ahead of the StaircaseCount + 1 lookup below.
				Stage.GetComponent<StageMgr>().NextBlock();
			}

			// 다음 스테이지 위치 정보
			bool isTurnPlayer = Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].turn; // 현재 계단이 턴하는지 계단인지 알아옴
			// The turn flag of the block being left, together with the next block's position
			// lowered by half a block, becomes the player's target.
			Vector3 nextBlock = Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount + 1].ojbBlock.transform.position; // 다음 계단의 블럭을 포인터로 넘길 위치 정보
			nextBlock = nextBlock - new Vector3(0, StaircaseSize.y / 2, 0);

			// 계단이동시 쉬워지는 가중치 체크
			_checkIncreaseSpeed();

			// 게이지 이펙트 뿜뿜
			GuageBar.spriteName = "ui_guageEffect";
			// bFullGuage is read before this climb adds to the gauge, so it reflects the previous
			// level.
			if (Player.GetComponent<PlayerMove>().bFullGuage)
				GuageLayer.spriteName = "ui_guageFull";

			//----
			// 계단 갯수 증가
			StaircaseCount++;
			// timeModeCount counts down toward the time-attack goal. It is decremented in every
			// mode but only shown in time attack.
			Singleton<GameData>.Instance.timeModeCount--;

			// 보너스 맵일 경우 게이지 안상승
			if (Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS)
				GuageBar.fillAmount += AddGuageSpeed;
			//----
			PlayerMove mv_player = Player.GetComponent<PlayerMove>();
			PetMove mv_pet = Pet.GetComponent<PetMove>();

			// The position is recorded before the player moves, so entry k is where the player
			// stood on stair k, counting from 0.
			positionList.Add (new PosInfo(mv_player.transform.localPosition , false , mv_player.walking));


			// 캐릭터 위로 이동
			mv_player.CharacterUp(nextBlock, isTurnPlayer);

			// The shared StaircaseCount still holds the pre-climb value k here, because it is
			// updated further down. The pet moves to entry k-1 and uses the turn flag of entry
			// k-2. Example: on the third climb k is 2, so the pet goes to entry 1 with entry 0's
			// flag. On the first two climbs the check fails and the pet waits.
			if (_petStairsCount < Singleton<GameData>.Instance.StaircaseCount - 1) // -1 은 인덱스를 맞추기 위해
			{
				// 펫 walking에 따른 애니메이션 선택
				mv_pet.petAnimation(positionList[Singleton<GameData>.Instance.StaircaseCount - 1].walking);
				mv_pet.setPosition(positionList[Singleton<GameData>.Instance.StaircaseCount - 1].position , positionList[Singleton<GameData>.Instance.StaircaseCount - 2].isTurn);
				_petStairsCount++;
			}

			// The new count is published only after the pet step, which relies on the old value
			// above.
			Singleton<GameData>.Instance.StaircaseCount = StaircaseCount;

			// 배경 스크롤 업데이트
			TestBG.GetComponent<ScrollingMap>().MapScrollingUpdate(nextBlock);

			//GUI 단계 업데이트
			if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
				guiCount.text = Singleton<GameData>.Instance.timeModeCount.ToString();
			else
				guiCount.text = Singleton<GameData>.Instance.StaircaseCount.ToString();

			// 최고기록 갱신 이펙트
			_scoreEffect();

			// 코인
			_getCoin();
		}
		else
		{
			// A refused climb only restores the normal gauge sprites. No stair, gauge or pet
			// change happens.
			GuageBar.spriteName = "ui_guageBar";
			GuageLayer.spriteName = "ui_guageBG";
		}
	}

	/// <summary>
	// 회전
	/// <summary>
	void _turnCharacter()
	{
		// Same sequence as _upCharacter with three differences: the background scroll speed is
		// left as it is, the recorded PosInfo is marked as a turn, and the pet step runs before
		// the player moves, with CharacterTurn instead of CharacterUp.
		if (Singleton<GameData>.Instance.Pause)
			return;

		if (!Singleton<GameData>.Instance.Failed && !Singleton<GameData>.Instance.isMiss)
		{
			// UP TIMER 0.1 SEC
			_isActiveGaugeEffect = true;
			_gaugeEffectTime = 0.0F;
			// 게임 시작
			bStart = true;
			// TUTORIAL HIDE
			if (bStart)
				_hideTutorial();

			// 생성된 계단이 얼마 남지 않으면 -> 다른 계단 생성
			if (Stage.GetComponent<StageMgr>().nextHeightCount - 20 < StaircaseCount)
			{
				Stage.GetComponent<StageMgr>().NextBlock();
			}

			// 다음 스테이지 위치 정보
			bool isTurnPlayer = Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].turn; // 현재 계단이 턴하는지 계단인지 알아옴
			Vector3 nextBlock = Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount + 1].ojbBlock.transform.position; // 다음 계단의 블럭을 포인터로 넘길 위치 정보
			nextBlock = nextBlock - new Vector3(0, StaircaseSize.y / 2, 0);

			// 계단이동시 쉬워지는 가중치 체크
			_checkIncreaseSpeed();

			// 게이지 이펙트 뿜뿜
			GuageBar.spriteName = "ui_guageEffect";
			if (Player.GetComponent<PlayerMove>().bFullGuage)
				GuageLayer.spriteName = "ui_guageFull";

			//----
			// 계단 갯수 증가
			StaircaseCount++;
			Singleton<GameData>.Instance.timeModeCount--;
			// 보너스 맵일 경우 게이지 안상승
			if (Singleton<GameData>.Instance.SelectMap != GameData.MAP_ID.MAP_BONUS)
				GuageBar.fillAmount += AddGuageSpeed;
			//----
			PlayerMove mv_player = Player.GetComponent<PlayerMove>();
			PetMove mv_pet = Pet.GetComponent<PetMove>();

			// A later pet step reads this true flag as entry k-2 and passes it on to the pet as a
			// turn.
			positionList.Add (new PosInfo(mv_player.transform.localPosition , true , mv_player.walking));

			if (_petStairsCount < Singleton<GameData>.Instance.StaircaseCount - 1) // -1 은 인덱스를 맞추기 위해
			{
				// 펫 walking에 따른 애니메이션 선택
				mv_pet.petAnimation(positionList[Singleton<GameData>.Instance.StaircaseCount - 1].walking);
				mv_pet.setPosition(positionList[Singleton<GameData>.Instance.StaircaseCount - 1].position , positionList[Singleton<GameData>.Instance.StaircaseCount - 2].isTurn);
				_petStairsCount++;
			}

			// 캐릭터 턴
			mv_player.CharacterTurn(nextBlock, isTurnPlayer);
			
			Singleton<GameData>.Instance.StaircaseCount = StaircaseCount;

			// 배경 스크롤 업데이트
			TestBG.GetComponent<ScrollingMap>().MapScrollingUpdate(nextBlock);

			//GUI 단계 업데이트
			if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
				guiCount.text = Singleton<GameData>.Instance.timeModeCount.ToString();
			else
				guiCount.text = Singleton<GameData>.Instance.StaircaseCount.ToString();

			// 최고기록 갱신 이펙트
			_scoreEffect();

			// 코인
			_getCoin();
		}
		else
		{
			GuageBar.spriteName = "ui_guageBar";
			GuageLayer.spriteName = "ui_guageBG";
		}
	}
	/// <summary>
	// 좌측 버튼
	/// <summary>
	public void onLeftButtonTouch()
	{
		// bSwap swaps the two buttons. By default the left button turns and the right button
		// climbs.
		if (Singleton<UserData>.Instance.bSwap)
			_upCharacter();
		else
			_turnCharacter();
	}

	/// <summary>
	// 우측 버튼
	/// <summary>
	public void onRightButtonTouch()
	{
		// Mirror of onLeftButtonTouch, so exactly one button climbs and the other turns.
		if (Singleton<UserData>.Instance.bSwap)
			_turnCharacter();
		else
			_upCharacter();
	}

	void _scoreEffect()
	{
		// Normal mode only. The ScoreNew sprite appears once the run has at least 100 stairs and
		// beats the saved best. For example, with a best of 80 it first appears at stair 100, not
		// at 81.
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.NORMAL) // 노말 모드
		{
			if (Singleton<GameData>.Instance.StaircaseCount >= 100)
			{
				if (Singleton<GameData>.Instance.StaircaseCount > Singleton<UserData>.Instance.BestScore)
				{
					if (!_isActiveScoreNew)
					{
						GameObject.Find("ScoreNew").GetComponent<UISprite>().enabled = true;
						_isActiveScoreNew = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Lets StageMgr handle coins after every successful climb.
	/// </summary>
	void _getCoin()
	{
		Stage.GetComponent<StageMgr>().getCoin();
	}

	/// <<Summary>
	/// 재시작 버튼 터치
	/// </Summary>
	public void onResetButtonTouch()
	{
		// Stores this run's stair count as GameData.Score before the count is set to 0. The method
		// then destroys every runtime object and calls Start, which rebuilds them and resets the
		// fields.
		Singleton<GameData>.Instance.Score = StaircaseCount;
		// 게임 초기화
		bStart = false;
		// Gauge Effect 초기화
		_isActiveGaugeEffect = false;
		_gaugeEffectTime = 0.0F;
		// 난이도 증가 초기화
		_isCheckAddSpeed = true;


		//게이지 초기화
		GuageBar.spriteName = "ui_guageBar";
		GuageLayer.spriteName = "ui_guageBG";

		// 배경 스크롤 초기화
		TestBG.GetComponent<ScrollingMap>().Reset();


		//스테이지 초기화
		StaircaseCount = 0;

		// 스테이지 파괴
		Destroy(Stage);
		Destroy(Player);
		Destroy(Pet);
		Destroy(Elevator);

		// init 함수 호출
		Start();
	}

	/// <<Summary>
	/// 게임 플레이 @@@@@@
	/// <summary>
	void onPlayButtonTouch()
	{
		// Switches to the in-game UI and starts the selected character's speed effect. Characters
		// without their own case use effect_base_speed. The game loop itself waits for the first
		// climb.
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_GAMEING;
		switch (Singleton<GameData>.Instance.SelectCharacter)
		{
		case GameData.CHAR_ID.CHAR_NUTCRACKER:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_Nutcracker_speed");
			break;
		case GameData.CHAR_ID.CHAR_TAEKWONDO:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_taekwondo_speed");
			break;
		case GameData.CHAR_ID.CHAR_SKELETON:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_skeleton_speed");
			break;
		case GameData.CHAR_ID.CHAR_BUNNY:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_bunny_speed");
			break;
		case GameData.CHAR_ID.CHAR_SPACE:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_space_speed");
			break;
		case GameData.CHAR_ID.CHAR_BALLERINA:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_ballerina_speed");
			break;
		case GameData.CHAR_ID.CHAR_KUNGFU:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_kungfu_speed");
			break;
		case GameData.CHAR_ID.CHAR_SPECIAL:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_special_speed");
			break;
		case GameData.CHAR_ID.CHAR_MAGICIAN:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_magician_speed");
			break;
		case GameData.CHAR_ID.CHAR_PRINCESS:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_princess_speed");
			break;
		case GameData.CHAR_ID.CHAR_HUNTER:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_hunter_speed");
			break;
		case GameData.CHAR_ID.CHAR_CYBORG:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_cyborg_speed");
			break;
		case GameData.CHAR_ID.CHAR_WITCH:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_witch_speed");
			break;
		case GameData.CHAR_ID.CHAR_WOLFGIRL:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_wolfgirl_speed");
			break;
		case GameData.CHAR_ID.CHAR_KNIGHT:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_knight_speed");
			break;
		case GameData.CHAR_ID.CHAR_ALIEN:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_alien_speed");
			break;
		case GameData.CHAR_ID.CHAR_TROUBADO:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_troubado_speed");
			break;
		default:
			Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_base_speed");
			break;
		}
	}

	/// <<Summary>
	/// 캐릭터 설점 씬 터치 @@@@@@
	/// <summary>
	void onShopButtonTouch()
	{
		// Syncs _characterSequence to the selected character, so left and right scrolling continue
		// from it.
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SHOP;

		// 현재 캐릭터 시퀀스
		_characterSequence = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].sequence;
		_updateShopScore(ShopCharacterTop , charShopBestLabel , charShopTotalLabel);
	}

	/// <<Summary>
	/// 랭킹버튼 터치
	/// </Summary>
	private void onRankingButtonTouch()
	{
		GameCenter.ShowLeaderboardUI();
	}

	private void onCoinBgButtonTouch()
	{
	}

	private void onRewardYesTouch()
	{
		// Clears the popup flag before asking UserData to show the ad.
		Singleton<GameData>.Instance.isActiveRewardPopup = false;
		Singleton<UserData>.Instance.showUnityAds();
	}
    
    public void onRewardNoTouch()
    {
		// Resets the scale tween and sets the panel scale to zero, so the next opening replays the
		// tween from the start.
		Singleton<GameData>.Instance.isActiveRewardPopup = false;
		Singleton<GameData>.Instance.unityAdsMax = 999;
		GameObject.Find("RewardPanel").GetComponent<TweenScale>().ResetToBeginning();
		GameObject.Find("RewardPanel").transform.localScale = new Vector3(0 , 0 , 1);
		GameObject.Find("RewardPopup").SetActive(false);
    }

	private void onDashButtonTouch()
	{
		// The check uses >=, so exactly dashInfo.price coins is enough. The price is subtracted
		// after the dash starts and saved through updateCoinCount.
		if (Singleton<UserData>.Instance.coinCount >= dashInfo.price)
		{
			_onStartDash();
			Singleton<UserData>.Instance.coinCount = Singleton<UserData>.Instance.coinCount - dashInfo.price;
			Singleton<UserData>.Instance.updateCoinCount();
			GameObject.Find("game_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
		}
		else
		{
			// 코인이 부족합니다.
			GameObject.Find("game_coin").GetComponent<TweenColor>().enabled = true;
			// Flashes the coin label and disables touch. NeedCoinAction restores both after about
			// 0.5 s.
			StartCoroutine(NeedCoinAction(0.5F , "game_coin"));
			GameObject.Find("Camera").GetComponent<UICamera>().useTouch = false;
		}
	}

	/// <<Summary>
	/// 업적버튼 터치
	/// </Summary>
	void onAchievementButtonTouch()
	{
		GameCenter.ShowAchievements();
	}

	/// <<Summary>
	/// 펫 설점 씬 터치 @@@@@@
	/// <summary>
	void onPetShopButtonTouch()
	{
		// Only the top score panel is refreshed here. The previewed pet is left as it is.
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PET_SHOP;
		_updateShopScore(ShopPetTop , petShopBestLabel , petShopTotalLabel);
	}

	/// <<Summary>
	/// 맵 설점 씬 터치 @@@@@@
	/// <summary>
	void onMapShopButtonTouch()
	{
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_MAP_SHOP;
		_updateShopScore(ShopMapTop , mapShopBestLabel , mapShopTotalLabel);
	}

	/// <<Summary>
	/// 모드 설점 씬 터치 @@@@@@
	/// <summary>
	void onSelectModeButtonTouch()
	{
		// UIScene is set before _selectedMode, which returns early unless the scene is
		// UI_SELECT_MODE.
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SELECT_MODE;
		_selectedMode(Singleton<GameData>.Instance.SelectMode);
	}

	/// <<Summary>
	/// 모드 선택 @@@@@@
	/// <summary>
	void onModeSelectButtonTouch()
	{
		// Commits the previewed mode to UserData and saves it as an integer string.
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
		Singleton<UserData>.Instance.selectedModeID = Singleton<GameData>.Instance.SelectMode;
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_MODE, Convert.ToInt32(Singleton<GameData>.Instance.SelectMode).ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}

	/// <<Summary>
	/// 모드 좌 스크롤 @@@@@@
	/// <summary>
	void onSelectModeLeftButtonTouch()
	{
		// With two modes, both scroll directions toggle between NORMAL and TIME_ATTACK. Any other
		// value becomes NORMAL.
		GameData.MODE_ID sequence = Singleton<GameData>.Instance.SelectMode;
		if (sequence == GameData.MODE_ID.NORMAL)
		{
			sequence = GameData.MODE_ID.TIME_ATTACK;
		}
		else
		{
			sequence = GameData.MODE_ID.NORMAL;
		}
		Singleton<GameData>.Instance.SelectMode = sequence;
		_selectedMode(sequence);
	}

	/// <<Summary>
	/// 모드 우 스크롤 @@@@@@
	/// <summary>
	void onSelectModeRightButtonTouch()
	{
		// Same toggle as the left handler.
		GameData.MODE_ID sequence = Singleton<GameData>.Instance.SelectMode;
		if (sequence == GameData.MODE_ID.NORMAL)
		{
			sequence = GameData.MODE_ID.TIME_ATTACK;
		}
		else
		{
			sequence = GameData.MODE_ID.NORMAL;

		}
		Singleton<GameData>.Instance.SelectMode = sequence;
		_selectedMode(sequence);
	}

	void _selectedMode(GameData.MODE_ID modeID)
	{
		// Ignored outside the mode select scene, so scroll calls from other scenes change nothing
		// on screen.
		if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_SELECT_MODE)
		{
			return;
		}

		ModeName.SetActive(false);
		ModeNameEnglish.SetActive(false);

		// Only Korean gets the localized mode name. Every other language uses the English sprite,
		// while map and pet names also localize both Chinese variants and Japanese. The mode icon
		// is shown only for time attack.
		if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN)
		{
			ModeName.SetActive(true);
			switch (modeID)
			{
			case GameData.MODE_ID.NORMAL:
				ModeName.GetComponent<tk2dSprite>().SetSprite("name_normalmode_ko");
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().selectModeIcon.SetActive(false);
				break;
			case GameData.MODE_ID.TIME_ATTACK:
				ModeName.GetComponent<tk2dSprite>().SetSprite("name_timemode_ko");
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().selectModeIcon.SetActive(true);
				break;
			}
		}
		else
		{
			ModeNameEnglish.SetActive(true);
			switch (modeID)
			{
			case GameData.MODE_ID.NORMAL:
				ModeNameEnglish.GetComponent<tk2dSprite>().SetSprite("name_normalmode_en");
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().selectModeIcon.SetActive(false);
				break;
			case GameData.MODE_ID.TIME_ATTACK:
				ModeNameEnglish.GetComponent<tk2dSprite>().SetSprite("name_timemode_en");
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().selectModeIcon.SetActive(true);
				break;
			}
		}
		// The top panel follows GameData.SelectMode, so changing the mode here also changes the
		// score display.
		_updateShopScore(ShopModeTop , modeBestLabel, modeTotalLabel);
	}

	// 업데이트 상점 스코어 - 보유중
	void _updateShopScore(GameObject topBg, UILabel bestLabel, UILabel totalLabel)
	{
		// Time attack shows the best time, and other modes show the best stair count. Both show
		// the total score.
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
		{
			topBg.GetComponent<UISprite>().spriteName = "ui_shop_top_timemode";
			_updateTimeModeScore(bestLabel, totalLabel);
		}
		else
		{
			topBg.GetComponent<UISprite>().spriteName = "ui_stop_top_normal";
			_updateNormalModeScore(bestLabel, totalLabel);
		}
	}
	
	/// <summary>
	/// Copies the saved best and total stair counts into the given labels.
	/// </summary>
	void _updateNormalModeScore(UILabel bestLabel, UILabel totalLabel)
	{
		bestLabel.text = Singleton<UserData>.Instance.BestScore.ToString();
		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}

	// 타임모드 타임 스트링화
	void _updateTimeModeScore(UILabel bestLabel , UILabel totalLabel)
	{
		// 스코어는 밀리세컨드 초 분 시
		int score = Singleton<UserData>.Instance.TimeScore;

		// TimeScore is stored in hundredths of a second, and 0 means there is no record. Example:
		// 7543 gives 43 hundredths and 75 s, which is 1 min 15 s, shown as "1:15.43".
		if (score == 0)
		{
			// 베스트 기록이 없음
			bestLabel.text = "-:--.--";
		}
		else
		{
			int millisecond = score % 100;
			int second = (score / 100) % 60;
			int minute = score / 100 / 60;
		
			string secondStr = second.ToString();
			string millisecondStr = millisecond.ToString();

			if (second < 10)
				secondStr = "0" + secondStr;
			if (millisecond < 10)
				millisecondStr = "0" + millisecondStr;

			string timeStr = minute.ToString() + ":" + secondStr + "." + millisecondStr;
			bestLabel.text = timeStr;
		}

		totalLabel.text = Singleton<UserData>.Instance.TotalScore.ToString();
	}

	/// <<Summary>
	/// 맵 설점 씬 좌 스크롤 @@@@@@
	/// <summary>
	void onMapShopLeftButtonTouch()
	{
		// Ignored outside the map shop. An open buy panel is closed first, and the scroll still
		// goes ahead.
		if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_MAP_SHOP) return;
		if (isActiveMapBuyButton)
		{
			hideMapBuyButton();
		}
		GameData.MAP_ID mapID = Singleton<GameData>.Instance.SelectMap;
		// Going below the first value wraps to MAP_TREE, which is treated as the last map in the
		// rotation.
		mapID--;
		if ((int)mapID < 0)
		{
			mapID = GameData.MAP_ID.MAP_TREE;
		}
		Singleton<GameData>.Instance.SelectMap = mapID;
		selectedMap(mapID);
	}

	/// <<Summary>
	/// 맵 설점 씬 우 스크롤 @@@@@@
	/// <summary>
	void onMapShopRightButtonTouch()
	{
		if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_MAP_SHOP) return;
		if (isActiveMapBuyButton)
		{
			hideMapBuyButton();
		}
		GameData.MAP_ID mapID = Singleton<GameData>.Instance.SelectMap;
		// Any value at or past MAP_BONUS wraps to MAP_CITY, which keeps MAP_BONUS and later values
		// out of the shop rotation.
		mapID++;
		if (mapID >= GameData.MAP_ID.MAP_BONUS)
		{
			mapID = GameData.MAP_ID.MAP_CITY;
		}
		Singleton<GameData>.Instance.SelectMap = mapID;
		selectedMap(mapID);
	}

	/// <summary>
	/// Rebuilds the preview for one map. The stage is re-created, which sets StaircaseCount to 0,
	/// and the background is reinitialized. bSelect and the select button then show whether the map
	/// is unlocked, and the price label appears when it is not.
	/// </summary>
	public void selectedMap(GameData.MAP_ID mapID)
	{
		MapCoinBuyLabel.SetActive(false);
		MapName.SetActive(false);
		MapNameEnglish.SetActive(false);

		Destroy(Stage);
		GameObject.Find("mapDown").GetComponent<UISprite>().enabled = false;
		GameObject.Find("map_lock").GetComponent<UISprite>().enabled = false;
		GameObject.Find("map_buy_total").GetComponent<UILabel>().enabled = false;

		Stage = Instantiate(StagePrefab) as GameObject;
		Stage.transform.parent = transform;
		StaircaseCount = 0;
		StaircaseSize = new Vector2(Stage.GetComponent<StageMgr>().fWidth,
			Stage.GetComponent<StageMgr>().fHeight);
		Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].ojbBlock.transform.renderer.enabled = false;
		TestBG.GetComponent<ScrollingMap>().initScrollingMap(mapID);


		// Unlock state comes from GameData.getIsUnlockMap. Locked maps show their MapPath price on
		// MapCoinBuyLabel.
		if (Singleton<GameData>.Instance.getIsUnlockMap (mapID))
		{
			GameObject.Find("map_select").GetComponent<UISprite>().spriteName = "ui_button_select";
			bSelect = true;
		}
		else
		{
			GameObject.Find("map_select").GetComponent<UISprite>().spriteName = "ui_button_coin_buy";
			bSelect = false;
			MapCoinBuyLabel.SetActive(true);
			MapCoinBuyLabel.GetComponent<UILabel>().text = Singleton<GameData>.Instance.MapPath[mapID].price.ToString();
		}

		// 다국어 처리
		if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN
				|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH
				|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH
				|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_JAPANESE)
		{
			// Korean, both Chinese variants and Japanese use MapName, and other languages use
			// MapNameEnglish. Both take the sprite name from MapLanguageName.
			MapName.SetActive(true);
			MapName.GetComponent<tk2dSprite>().SetSprite(Singleton<LanguageMgr>.Instance.MapLanguageName(mapID));
		}
		else
		{
			MapNameEnglish.SetActive(true);
			MapNameEnglish.GetComponent<tk2dSprite>().SetSprite(Singleton<LanguageMgr>.Instance.MapLanguageName(mapID));
		}
	}

	/// <<Summary>
	/// 맵 선택 @@@@@@
	/// <summary>
	void onMapSelectButtonTouch()
	{
		// Unlocked maps are saved to UserData and SaveData and their sound plays. Locked maps open
		// the buy panel only when the coins cover the price.
		if (bSelect)
		{
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
			Singleton<UserData>.Instance.selectedMapID = Singleton<GameData>.Instance.SelectMap;
			audio.PlayOneShot(MapSound());
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_MAP, Convert.ToInt32(Singleton<UserData>.Instance.selectedMapID).ToString());
			Singleton<SaveData>.Instance.updateSaveData();
		}
		else
		{
			// The price comes from MapPath, so the shown label and this check use the same value.
			GameData.MapAniInfo info = Singleton<GameData>.Instance.MapPath[Singleton<GameData>.Instance.SelectMap];
			if (Singleton<UserData>.Instance.coinCount >= info.price)
			{
				isActiveMapBuyButton = true;
				mapBuyPanel.SetActive(true);
				GameObject.Find("map_left_on").GetComponent<TweenAlpha>().enabled = false;
				GameObject.Find("map_right_on").GetComponent<TweenAlpha>().enabled = false;
			}
			else
			{
				// 코인이 부족합니다.
				GameObject.Find("map_coin").GetComponent<TweenColor>().enabled = true;
				StartCoroutine(NeedCoinAction(0.5F , "map_coin"));
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = false;
			}
		}
	}

	void _buyMap(GameData.MAP_ID mapID, int price)
	{
		// The balance was checked in onMapSelectButtonTouch before the buy panel opened, so here
		// the price is just subtracted. The final selectedMap call shows the map again, now
		// unlocked.
		Singleton<UserData>.Instance.coinCount -= price;
		if (Singleton<GameData>.Instance.Music)
		{
			audio.PlayOneShot(SoundBuy);
		}
		Singleton<UserData>.Instance.updateMapUnlock(mapID);
		Singleton<UserData>.Instance.updateCoinCount();
		GameObject.Find("map_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();
		selectedMap(mapID);
	}

	/// <<Summary>
	/// 선택 버튼 터치 @@@@@@
	/// <summary>
	void onSelectButtonTouch()
	{
		// An owned character is saved as the selection and its sound plays.
		if (bSelect)
		{
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
			Singleton<UserData>.Instance.selectedCharID = Singleton<GameData>.Instance.SelectCharacter;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_CHARACTER, Convert.ToInt32(Singleton<UserData>.Instance.selectedCharID).ToString());
			Singleton<SaveData>.Instance.updateSaveData();
			audio.PlayOneShot(CharacterSound());

		}
		else if (_isActiveCharacterBuy)
		{
			// Reached only when selectCharacter set _isActiveCharacterBuy. Locked characters with
			// the BEST unlock type leave it false, so touching select does nothing for them.
			GameData.CharacterAniInfo info = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];
			if (Singleton<UserData>.Instance.coinCount >= info.price)
			{
				isActiveShopBuyButton = true;
				shopBuyPanel.SetActive(true);
				GameObject.Find("left_on").GetComponent<TweenAlpha>().enabled = false;
				GameObject.Find("right_on").GetComponent<TweenAlpha>().enabled = false;
			}
			else
			{
				// 코인이 부족합니다.
				GameObject.Find("shop_coin").GetComponent<TweenColor>().enabled = true;
				StartCoroutine(NeedCoinAction(0.5F , "shop_coin"));
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = false;
			}
		}
	}

	void _buyCharacter(GameData.CHAR_ID charID, int price)
	{
		// Subtracts the price, marks the character unlocked, saves the coins and updates the shop
		// coin label. selectCharacter then shows the character as owned.
		Singleton<UserData>.Instance.coinCount -= price;
		audio.PlayOneShot(CharacterSound());
		if (Singleton<GameData>.Instance.Music)
		{
			audio.PlayOneShot(SoundBuy);
		}
		Singleton<UserData>.Instance.updateCharUnlock(charID);
		Singleton<UserData>.Instance.updateCoinCount();
		GameObject.Find("shop_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();


		selectCharacter(charID);
	}

	/// <<Summary>
	/// 펫 선택 버튼 터치 @@@@@@
	/// <summary>
	void onPetSelectButtonTouch()
	{
		// PET_EMPTY counts as owned, so choosing it saves "no pet" without playing a pet sound.
		if (bSelect) // 보유중인 펫
		{
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
			Singleton<UserData>.Instance.selectedPetID = Singleton<GameData>.Instance.SelectPet;
			Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_PET, Convert.ToInt32(Singleton<UserData>.Instance.selectedPetID).ToString());
			Singleton<SaveData>.Instance.updateSaveData();
			if (Singleton<UserData>.Instance.selectedPetID != GameData.PET_ID.PET_EMPTY)
			{
				audio.PlayOneShot(PetSound());
			}
		}
		else if (_isActiveBuy) // 구매 가능한 펫
		{
			// The price comes from PetPath, the same value shown on PetCoinBuyLabel.
			if (Singleton<UserData>.Instance.coinCount >= Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].price)
			{
				isActivePetBuyButton = true;
				petBuyPanel.SetActive(true);
				GameObject.Find("pet_left_on").GetComponent<TweenAlpha>().enabled = false;
				GameObject.Find("pet_right_on").GetComponent<TweenAlpha>().enabled = false;
			}
			else
			{
				// 코인이 부족합니다.
				GameObject.Find("pet_coin").GetComponent<TweenColor>().enabled = true;
				StartCoroutine(NeedCoinAction(0.5F , "pet_coin"));
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = false;
			}
		}
	}

	void _buyPet(GameData.PET_ID petID, int price)
	{
		// Marks the pet unlocked through UserData and updates the pet shop coin label. selectedPet
		// then shows it as owned, with its evolution progress.
		Debug.Log("UNLOCK PET = " + petID);
		audio.PlayOneShot(PetSound());
		if (Singleton<GameData>.Instance.Music)
		{
			audio.PlayOneShot(SoundBuy);
		}
		Singleton<UserData>.Instance.updatePetUnlock(petID);
		GameObject.Find("pet_coin").GetComponent<UILabel>().text = Singleton<UserData>.Instance.coinCount.ToString();

		selectedPet(petID);
	}

	/// <summary>
	/// Coroutine that adds up Time.deltaTime between fixed-update waits until fTime has passed. It
	/// then turns the named label back to white, stops its color tween and turns camera touch back
	/// on. Touch is turned back on even if the label no longer exists.
	/// </summary>
	IEnumerator NeedCoinAction(float fTime, string name)
	{
		float nowTime = 0F;
		while(true)
		{
			if(nowTime >= fTime)
			{
				if(GameObject.Find(name) != null)
				{
					GameObject.Find(name).GetComponent<UILabel>().color = Color.white;
					GameObject.Find(name).GetComponent<TweenColor>().enabled = false;
				}
				GameObject.Find("Camera").GetComponent<UICamera>().useTouch = true;
				break;
			}
			nowTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}

	void onRewardPanelTouch()
	{
	}
    
	void onReviewYesTouch()
	{
		// Closes the review popup the same way as onReviewNoTouch, then opens the review page.
		Singleton<GameData>.Instance.isActiveReviewPopup = false;
        GameObject.Find("ReviewPanel").GetComponent<TweenScale>().ResetToBeginning();
        GameObject.Find("ReviewPanel").transform.localScale = new Vector3(0 , 0 , 1);
        GameObject.Find("ReviewPopup").SetActive(false);
        onReviewButtonTouch();
	}
    
    public void onReviewNoTouch()
    {
		Singleton<GameData>.Instance.isActiveReviewPopup = false;
        GameObject.Find("ReviewPanel").GetComponent<TweenScale>().ResetToBeginning();
        GameObject.Find("ReviewPanel").transform.localScale = new Vector3(0 , 0 , 1);
        GameObject.Find("ReviewPopup").SetActive(false);
    }

	/// <<Summary>
	/// 설정 버튼 터치 @@@@@@
	/// <summary>
	void onSettingButtonTouch()
	{
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_SETTING;
	}

	/// <<Summary>
	/// 나가기 버튼 터치 @@@@@@
	/// <summary>
	public void onExitButtonTouch()
	{
		// Saves first. Leaving any of the three shops puts back the character, pet and map stored
		// in UserData, replays their idle animations and rebuilds the stage for the selected map.
		Singleton<SaveData>.Instance.updateSaveData();
		// 상점에서 나가면 선택된 캐릭터, 펫, 맵으로 되돌림
		if (Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_SHOP
				|| Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_PET_SHOP
				|| Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_MAP_SHOP)
		{
			Singleton<GameData>.Instance.SelectCharacter = Singleton<UserData>.Instance.selectedCharID;
			Singleton<GameData>.Instance.SelectPet = Singleton<UserData>.Instance.selectedPetID;
			Singleton<GameData>.Instance.SelectMap = Singleton<UserData>.Instance.selectedMapID;
			Player.GetComponent<PlayerMove>().anim.Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniIdle);
			if (Singleton<UserData>.Instance.selectedPetID != GameData.PET_ID.PET_EMPTY)
			{
				Pet.GetComponent<PetMove>().anim.Play(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniIdle);
			}
			changeMap(Singleton<GameData>.Instance.SelectMap);
		}
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
	}

	/// <<Summary>
	/// 쿠폰 버튼 터치 @@@@@@
	/// <summary>
	public void onCouponButtonTouch()
	{
		// Example: the tenth tap opens the keyboard if it is not already open, and the count
		// starts again at 0, so another ten taps are needed for the next try.
		_couponTouchCount++;
		if (_couponTouchCount >= 10)
		{
			if (!_isOpenKeyboard)
			{
				// The keyboard opens with empty text. Update reads the result through
				// _openKeyboard while bStart is false.
				_keyboard = TouchScreenKeyboard.Open(string.Empty);
				_isOpenKeyboard = true;
			}
			_couponTouchCount = 0;
		}
	}

	void onNormalButtonTouch()
	{
		// Sets UserData.gameMode, not GameData.SelectMode. It then rebuilds the stage and resets
		// the gauge drain for the mode.
		Singleton<UserData>.Instance.gameMode = GameData.MODE_ID.NORMAL;
		updateGameModeButton();
		Destroy(Stage);
		Stage = Instantiate(StagePrefab) as GameObject;
		Stage.transform.parent = transform;
		StaircaseCount = 0;
		StaircaseSize = new Vector2(Stage.GetComponent<StageMgr>().fWidth,
			Stage.GetComponent<StageMgr>().fHeight);
		Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].ojbBlock.transform.renderer.enabled = false;
		_initGuageSpeed();
	}

	void _initGuageSpeed()
	{
		// Reads UserData.gameMode. Time attack drains about four times faster, 0.5 against 0.12
		// per second.
		if (Singleton<UserData>.Instance.gameMode == GameData.MODE_ID.TIME_ATTACK)
		{
			GuageSpeed = 0.5F;
		}
		else
		{
			GuageSpeed = 0.12F;
		}
	}

	void onHardButtonTouch()
	{
		// Mirror of onNormalButtonTouch for TIME_ATTACK.
		Singleton<UserData>.Instance.gameMode = GameData.MODE_ID.TIME_ATTACK;
		updateGameModeButton();
		Destroy(Stage);
		Stage = Instantiate(StagePrefab) as GameObject;
		Stage.transform.parent = transform;
		StaircaseCount = 0;
		StaircaseSize = new Vector2(Stage.GetComponent<StageMgr>().fWidth,
			Stage.GetComponent<StageMgr>().fHeight);
		Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].ojbBlock.transform.renderer.enabled = false;
		_initGuageSpeed();
	}

	public void updateGameModeButton()
	{
		// Exactly one of the two "on" indicators is active, following UserData.gameMode.
		if (Singleton<UserData>.Instance.gameMode == GameData.MODE_ID.NORMAL)
		{
			NormalButtonOn.SetActive(true);
			HardButtonOn.SetActive(false);
		}
		else
		{
			NormalButtonOn.SetActive(false);
			HardButtonOn.SetActive(true);
		}
	}

	private void onMusicButtonTouch()
	{
		// The button's current sprite name holds the toggle state. The music flag follows it, is
		// stored under IS_ON_BGM as text, and starts or stops the Music object's AudioSource.
		if (GameObject.Find("music").GetComponent<UISprite>().spriteName == "ui_button_music")
		{
			GameObject.Find("music").GetComponent<UISprite>().spriteName = "ui_button_music_unable";
			Singleton<GameData>.Instance.Music = false;
		}
		else
		{
			GameObject.Find("music").GetComponent<UISprite>().spriteName = "ui_button_music";
			Singleton<GameData>.Instance.Music = true;
		}
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_BGM, Singleton<GameData>.Instance.Music.ToString());
        if(Singleton<GameData>.Instance.Music)
        	Music.audio.Play();
        else
        	Music.audio.Stop();
	}
	
	private void onSwapButtonTouch()
	{
		// Flips bSwap, which decides which side climbs in onLeftButtonTouch and
		// onRightButtonTouch, and stores it as text.
		if (Singleton<UserData>.Instance.bSwap)
		{
			GameObject.Find("swap").GetComponent<UISprite>().spriteName = "ui_button_swap_1";
			Singleton<UserData>.Instance.bSwap = false;
		}
		else
		{
			GameObject.Find("swap").GetComponent<UISprite>().spriteName = "ui_button_swap_2";
			Singleton<UserData>.Instance.bSwap = true;
		}
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_SWAP, Singleton<UserData>.Instance.bSwap.ToString());
	}
	
	private void onSoundButtonTouch()
	{
		// Toggles GameData.Sound, which CharacterSound, PetSound and MapSound check.
		// GameData.Music separately gates the buy and elevator sounds.
		if (GameObject.Find("sound").GetComponent<UISprite>().spriteName == "ui_button_sound")
		{
			GameObject.Find("sound").GetComponent<UISprite>().spriteName = "ui_button_sound_unable";
			Singleton<GameData>.Instance.Sound = false;
		}
		else
		{
			GameObject.Find("sound").GetComponent<UISprite>().spriteName = "ui_button_sound";
			Singleton<GameData>.Instance.Sound = true;
		}
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_EFFECT, Singleton<GameData>.Instance.Sound.ToString());
	}
	
	private void onVibrationButtonTouch()
	{
		// Same sprite-driven toggle for GameData.Vibration, stored under IS_ON_VIBRATOR.
		if (GameObject.Find("vibration").GetComponent<UISprite>().spriteName == "ui_button_vibration")
		{
			GameObject.Find("vibration").GetComponent<UISprite>().spriteName = "ui_button_vibration_unable";
			Singleton<GameData>.Instance.Vibration = false;
		}
		else
		{
			GameObject.Find("vibration").GetComponent<UISprite>().spriteName = "ui_button_vibration";
			Singleton<GameData>.Instance.Vibration = true;
		}
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_VIBRATOR, Singleton<GameData>.Instance.Vibration.ToString());
	}

	private void onExitYesButtonTouch()
	{
		Application.Quit();
	}
	
	private void onExitNoButtonTouch()
	{
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
	}

	/// <<Summary>
	/// 게임 Pause @@@@@@
	/// <summary>
	public void onPauseButtonTouch()
	{
		// Ignored after failure. timeScale 0 makes Time.deltaTime 0, and Update also returns early
		// while Pause is set, so neither the gauge nor the timer moves.
		if (!Singleton<GameData>.Instance.Failed)
		{
			Time.timeScale = 0.00000F;
			Singleton<GameData>.Instance.Pause = true;
			Singleton<GameData>.Instance.ChangeUI = true;
			Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_PAUSE;
		}
	}

	/// <<Summary>
	/// 게임 Resume @@@@@@
	/// <summary>
	public void onResumeButtonTouch()
	{
		// Restores normal time and returns to the in-game UI. Update resumes from the same state.
		Time.timeScale = 1.00000F;
		Singleton<GameData>.Instance.Pause = false;
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_GAMEING;
	}

	/// <<Summary>
	/// HOME에 가기 버튼 터치 @@@@@@
	/// <summary>
	void onHomeButtonTouch()
	{
		// timeScale is restored before the reset, so the rebuilt scene runs at normal speed. The
		// reset stores the score and rebuilds everything through Start.
		Time.timeScale = 1.00000F;
		onResetButtonTouch();
		Singleton<GameData>.Instance.Pause = false;
		Singleton<GameData>.Instance.GamePlay = false;
		Singleton<GameData>.Instance.ChangeUI = true;
		Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_START;
	}

	/// <<Summary>
	/// 펫 설점 씬 좌 스크롤 @@@@@@
	/// <summary>
	void onPetShopLeftButtonTouch()
	{
		if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_PET_SHOP) return;
		if (isActivePetBuyButton)
		{
			hidePetBuyButton();
		}
		GameData.PET_ID petID = Singleton<GameData>.Instance.SelectPet;
		// Going below the first value wraps to PET_NON, the placeholder slot.
		petID--;
		if ((int)petID < 0)
		{
			petID = GameData.PET_ID.PET_NON;
		}
		Singleton<GameData>.Instance.SelectPet = petID;
		selectedPet(petID);
	}

	/// <<Summary>
	/// 펫 설점 씬 우 스크롤 @@@@@@
	/// <summary>
	void onPetShopRightButtonTouch()
	{
		if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_PET_SHOP) return;
		if (isActivePetBuyButton)
		{
			hidePetBuyButton();
		}
		GameData.PET_ID petID = Singleton<GameData>.Instance.SelectPet;
		// Reaching PET_MAX wraps to PET_EMPTY, so the rotation runs from "no pet" through the real
		// pets to PET_NON.
		petID++;
		if (petID == GameData.PET_ID.PET_MAX)
		{
			petID = GameData.PET_ID.PET_EMPTY;
		}
		Singleton<GameData>.Instance.SelectPet = petID;
		selectedPet(petID);
	}

	/// <summary>
	/// Resets all pet shop widgets, then handles three cases. PET_EMPTY hides the pet and is
	/// selectable. PET_NON plays a placeholder animation and is not selectable. Real pets are
	/// either unlocked, with evolution progress shown, or locked, with the price shown and
	/// _isActiveBuy set.
	/// </summary>
	public void selectedPet(GameData.PET_ID petID)
	{
		_isActiveBuy = false;
		PetCoinBuyLabel.SetActive(false);
		GameObject.Find("pet_buy_coin").GetComponent<UILabel>().enabled = false;
		
		GameObject.Find("petShopDown").GetComponent<UISprite>().enabled = false;
		Pet.transform.renderer.enabled = true;
		PetName.SetActive(false);
		PetNameEnglish.SetActive (false);

		PetEvolutionBg.SetActive (false);

		if (petID == GameData.PET_ID.PET_EMPTY)
		{
			Pet.transform.renderer.enabled = false;
			GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_select";

			if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN
					|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH
					|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH
					|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_JAPANESE)
			{
				PetName.SetActive(true);
				PetName.GetComponent<tk2dSprite>().SetSprite(Singleton<LanguageMgr>.Instance.PetLanguageName(petID));
			}
			else
			{
				PetNameEnglish.SetActive(true);
				PetNameEnglish.GetComponent<tk2dSprite>().SetSprite(Singleton<LanguageMgr>.Instance.PetLanguageName(petID));
			}
			bSelect = true;
		}
		else if (petID == GameData.PET_ID.PET_NON)
		{
			Pet.GetComponent<PetMove>().anim.Play("Pet_commingsoon");
			GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_select_lock";
			bSelect = false;
			GameObject.Find("pet_left_on").GetComponent<UISprite>().enabled = true;
		}
		else
		{
			PetEvolutionIng.SetActive(true);
			PetEvolutionIng.transform.localPosition = PetEvolution1.transform.localPosition;
			if (Singleton<GameData>.Instance.getIsUnlockPet(petID))
			{
				Pet.GetComponent<PetMove>().anim.Play(Singleton<GameData>.Instance.PetPath[petID].aniIdle);
				GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_select";

				// getPetEvolutionCount lists the count needed for each stage. Stage icons start
				// unlit, and the in-progress marker starts at stage 1.
				List<int> pet = Singleton<GameData>.Instance.getPetEvolutionCount(petID);

				int count = Singleton<UserData>.Instance.getPetInfo (petID).count;
				PetEvolution1.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID , 1 , false);
				PetEvolution2.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID , 2 , false);
				PetEvolution3.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID , 3 , false);
				int size = 0;
				// Takes each stage's requirement away from the pet's count while the count covers
				// it, lighting the stage icon and moving the marker on. Example: with requirements
				// [5,10,20] and a count of 12, stage 1 passes with 7 left, 7 is less than 10 so
				// the loop stops, size is 1, and the gauge shows 7/10 = 0.7.
				for(int i = 0 ; i < pet.Count ; i++)
				{
					if(count >= pet[i])
					{
						count -= pet[i];
						if(size == 0)
						{
							PetEvolution1.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID , 1 , true);
							PetEvolutionIng.transform.localPosition = PetEvolution2.transform.localPosition;
						}
						else if(size == 1)
						{
							PetEvolution2.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID , 2 , true);
							PetEvolutionIng.transform.localPosition = PetEvolution3.transform.localPosition;
						}
						else if(size == 2)
						{
							PetEvolution3.GetComponent<UISprite>().spriteName = Singleton<GameData>.Instance.getPetEvolutionIconName(petID , 3 , true);
						}
						size ++;
					}
					else
						break;
				}
				bool isMaxSize = false;
				// When every stage is reached, size is clamped to the last index, the marker is
				// hidden and the gauge is shown full. Example: a count of 40 with [5,10,20] shows
				// 20/20.
				if(size >= pet.Count)
				{
					size = pet.Count - 1;
					PetEvolutionIng.SetActive(false);
					isMaxSize = true;
				}

				int maxCount = pet[size];
				PetEvolutionBg.SetActive (true);
				// The ratio is the count left over toward the next stage, divided by that stage's
				// requirement.
				float ratio = (float)count / maxCount;

				if(isMaxSize)
				{
					ratio = 1.0F;
					count = maxCount;
				}

				PetEvolutionGauge.fillAmount = ratio;
				string labelCount = count + "/" + maxCount;
				PetEvolutionLabel.GetComponent<UILabel> ().text = labelCount;
				bSelect = true;
			}
			else
			{
				Pet.GetComponent<PetMove>().anim.Play(Singleton<GameData>.Instance.PetPath[petID].aniLock);
				GameObject.Find("pet_select").GetComponent<UISprite>().spriteName = "ui_button_coin_buy";
				bSelect = false;
				PetCoinBuyLabel.SetActive(true);
				PetCoinBuyLabel.GetComponent<UILabel>().text = Singleton<GameData>.Instance.PetPath[petID].price.ToString();
				_isActiveBuy = true;
			}

			if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN
					|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH
					|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH
					|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_JAPANESE)
			{
				PetName.SetActive(true);
				PetName.GetComponent<tk2dSprite>().SetSprite(Singleton<LanguageMgr>.Instance.PetLanguageName(petID));
			}
			else
			{
				PetNameEnglish.SetActive(true);
				PetNameEnglish.GetComponent<tk2dSprite>().SetSprite(Singleton<LanguageMgr>.Instance.PetLanguageName(petID));
			}
		}
	}

	/// <<Summary>
	/// 플레이어 선택
	/// <summary>
	public void selectCharacter(GameData.CHAR_ID charID)
	{
		// Clears every condition widget first, because each branch below only turns on the ones it
		// uses.
		CoinBuyLabel.SetActive(false);
		ShopConditionPanel.SetActive(false);
		ShopConditionCountPanel.SetActive(false);
		shopMapCondition.SetActive(false);
		charShopUnlockTimeLabel.enabled = false;
		_isActiveCharacterBuy = false;

		GameObject.Find("buy_pet1").GetComponent<UISprite>().enabled = false;
		GameObject.Find("buy_pet2").GetComponent<UISprite>().enabled = false;

		// The placeholder slot plays the coming-soon animation, hides the names and condition
		// panel, and cannot be selected.
		if(charID == GameData.CHAR_ID.CHAR_NON)
		{
			Player.GetComponent<PlayerMove>().anim.Play("comingsoon_non");
			ShopName.SetActive(false);
			ShopNameEnglish.SetActive(false);
			GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_select_lock";
			GameObject.Find("shopDown").GetComponent<UISprite>().enabled = false;
			GameObject.Find("buy_best").GetComponent<UILabel>().enabled = false;
			GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
			GameObject.Find("lock").GetComponent<UISprite>().enabled = false;
			bSelect = false;
			GameObject.Find("left_on").GetComponent<UISprite>().enabled = true;
		}
		else
		{
			// 캐릭터 베스트 누적 합계낸 값 입력해줌!!
			GameObject.Find("buy_best").GetComponent<UILabel>().text = Singleton<GameData>.Instance.CharacterPath[charID].BestCount.ToString();
			GameObject.Find("buy_total").GetComponent<UILabel>().text = Singleton<GameData>.Instance.CharacterPath[charID].TotalCont.ToString();
			GameObject.Find("lock").GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageLock(Singleton<GameData>.Instance.CharacterPath[charID].charName);

			if (Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN
					|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH
					|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH
					|| Singleton<LanguageMgr>.Instance.LanguageType == LanguageMgr.LANGUAGE_TYPE.LANGUAGE_JAPANESE)
			{
				ShopName.SetActive(true);
				ShopName.GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageName(Singleton<GameData>.Instance.CharacterPath[charID].charName);
				ShopNameEnglish.SetActive(false);
			}
			else
			{
				ShopNameEnglish.SetActive(true);
				ShopNameEnglish.GetComponent<UISprite>().spriteName = Singleton<LanguageMgr>.Instance.LanguageName(Singleton<GameData>.Instance.CharacterPath[charID].charName);
				ShopName.SetActive(false);
			}

			if(Singleton<GameData>.Instance.getIsUnlockCharacter(charID))
			{
				Player.GetComponent<PlayerMove>().anim.Play(Singleton<GameData>.Instance.CharacterPath[charID].aniIdle);
				bSelect = true;
				GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_select";
				GameObject.Find("shopDown").GetComponent<UISprite>().enabled = false;
				GameObject.Find("buy_best").GetComponent<UILabel>().enabled = false;
				GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
				GameObject.Find("lock").GetComponent<UISprite>().enabled = false;
			}
			else
			{
				Player.GetComponent<PlayerMove>().anim.Play(Singleton<GameData>.Instance.CharacterPath[charID].aniLock);
				GameData.CharacterAniInfo info = Singleton<GameData>.Instance.CharacterPath[charID];
				// Every locked unlock type except BEST gets the coin-buy button and price and sets
				// _isActiveCharacterBuy. It also still shows its unlock condition below.
				if(info.unlockType == GameData.UNLOCK_TYPE.BEST)
				{
					GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_select_lock";
				}
				else
				{
					GameObject.Find("select").GetComponent<UISprite>().spriteName = "ui_button_coin_buy";
					CoinBuyLabel.SetActive(true);
					CoinBuyLabel.GetComponent<UILabel>().text = info.price.ToString();
					_isActiveCharacterBuy = true;
				}
				// 구매할 캐릭터의 조건
				GameObject.Find("shopDown").GetComponent<UISprite>().enabled = true;
				GameObject.Find("buy_best").GetComponent<UILabel>().enabled = true;
				GameObject.Find("buy_total").GetComponent<UILabel>().enabled = true;
				GameObject.Find("buy_pet1").GetComponent<UISprite>().enabled = false;
				GameObject.Find("buy_pet2").GetComponent<UISprite>().enabled = false;
				GameObject.Find("lock").GetComponent<UISprite>().enabled = true;
				bSelect = false;

				// 구매할 캐릭터의 조건 익스큐션
				if(info.unlockType == GameData.UNLOCK_TYPE.BEST)
				{
					GameObject.Find("shopDown").GetComponent<UISprite>().spriteName = "ui_shop_down_best";
					GameObject.Find("buy_total").GetComponent<UILabel>().text = Singleton<GameData>.Instance.CharacterPath[charID].BestCount.ToString();
					GameObject.Find("buy_total").GetComponent<UILabel>().transform.localPosition = new Vector3(281F, -355F, 0.0F);
				}
				else if(info.unlockType == GameData.UNLOCK_TYPE.TOTAL)
				{
					GameObject.Find("shopDown").GetComponent<UISprite>().spriteName = "ui_shop_down";
					GameObject.Find("buy_total").GetComponent<UILabel>().text = Singleton<GameData>.Instance.CharacterPath[charID].TotalCont.ToString();
					GameObject.Find("buy_total").GetComponent<UILabel>().transform.localPosition = new Vector3(281F, -355F, 0.0F);
				}
				else if(info.unlockType == GameData.UNLOCK_TYPE.PET)
				{
					GameObject.Find("shopDown").GetComponent<UISprite>().spriteName = "ui_shop_down_pet";
					GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
					// Each pet condition lights the next buy_pet sprite, starting at buy_pet1, in
					// dictionary order. It shows the evolution icon of that pet at the required
					// stage.
					int num = 1;
					Dictionary<GameData.PET_ID, int> PETS = Singleton<GameData>.Instance.CharacterPath[charID].getPetCondition();
					
					foreach (KeyValuePair<GameData.PET_ID, int> kvp in PETS)
					{
						string petName = Singleton<GameData>.Instance.getPetEvolutionIconName(kvp.Key, kvp.Value, true);
						string LabelName = "buy_pet" + num;
						GameObject.Find(LabelName).GetComponent<UISprite>().enabled = true;
						GameObject.Find(LabelName).GetComponent<UISprite>().spriteName = petName;
						++num;
					}
				}
				else if(info.unlockType == GameData.UNLOCK_TYPE.WEEK)
				{
					GameObject.Find("shopDown").GetComponent<UISprite>().spriteName = "ui_shop_down_saturday";
					GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
					ShopConditionPanel.SetActive(true);
					ShopConditionPanel.transform.localPosition = new Vector3(0 , 0 , 0);
					// Hides all seven on/off markers, then shows ConditionCount of them: the first
					// nowData as on and the rest as off. Example: a ConditionCount of 4 with 1
					// counted Saturday gives 1 on and 3 off.
					for(int i=0; i<7; ++i)
					{
						string name = "buy_condition";
						GameObject.Find(name + (i + 1) + "_on").GetComponent<UISprite>().enabled = false;
						GameObject.Find(name + (i + 1) + "_off").GetComponent<UISprite>().enabled = false;
					}

					// This counter goes up in OnApplicationPause when the app resumes on a new day
					// that is a Saturday.
					int nowData = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_MAGICAN];
					for(int i=0; i<info.ConditionCount; ++i)
					{
						string name = "buy_condition";
						if(i < nowData)
						{
							GameObject.Find(name + (i + 1) + "_on").GetComponent<UISprite>().enabled = true;
						}
						else
						{
							GameObject.Find(name + (i + 1) + "_off").GetComponent<UISprite>().enabled = true;
						}
					}
				}
				else if(info.unlockType == GameData.UNLOCK_TYPE.DAY)
				{
					GameObject.Find("shopDown").GetComponent<UISprite>().spriteName = "ui_shop_down_day";
					GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
					ShopConditionPanel.SetActive(true);
					// Same marker layout as the week condition, moved 100 units left.
					ShopConditionPanel.transform.localPosition = new Vector3(-100 , 0 , 0);
					for(int i=0; i<7; ++i)
					{
						string name = "buy_condition";
						GameObject.Find(name + (i + 1) + "_on").GetComponent<UISprite>().enabled = false;
						GameObject.Find(name + (i + 1) + "_off").GetComponent<UISprite>().enabled = false;
					}

					// This counter goes up in OnApplicationPause once for each new calendar day
					// the app is resumed on.
					int nowData = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU];
					for(int i=0; i<info.ConditionCount; ++i)
					{
						string name = "buy_condition";
						if(i < nowData)
						{
							GameObject.Find(name + (i + 1) + "_on").GetComponent<UISprite>().enabled = true;
						}
						else
						{
							GameObject.Find(name + (i + 1) + "_off").GetComponent<UISprite>().enabled = true;
						}
					}
				}
				else if(info.unlockType == GameData.UNLOCK_TYPE.GAMEOVER)
				{
					GameObject.Find("shopDown").GetComponent<UISprite>().spriteName = "ui_shop_down_gameover";
					GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
					ShopConditionCountPanel.SetActive(true);

					// Shows progress as "current/required", for example "3/10", from the
					// CONDITION_SPECIAL counter.
					int nowData = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPECIAL];
					GameObject.Find("buy_condition_label").GetComponent<UILabel>().text = nowData + "/" + info.ConditionCount;
				}
				else if(info.unlockType == GameData.UNLOCK_TYPE.MAP)
				{
					GameObject.Find("shopDown").GetComponent<UISprite>().spriteName = "ui_shop_down_map";
					GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
					ShopConditionCountPanel.SetActive(true);
					shopMapCondition.SetActive(true);
					// Each listed pair of characters reads the counter and shows the stair sprite
					// of one map. Any other character keeps nowData at 0 and the sprite already
					// shown.
					int nowData = 0;
					if(charID == GameData.CHAR_ID.CHAR_PRINCESS || charID == GameData.CHAR_ID.CHAR_KNIGHT)
					{
						shopMapCondition.GetComponent<tk2dSprite>().SetSprite("Staircase_tower");
						nowData = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER];
					}
					else if(charID == GameData.CHAR_ID.CHAR_HUNTER || charID == GameData.CHAR_ID.CHAR_WOLFGIRL)
					{
						shopMapCondition.GetComponent<tk2dSprite>().SetSprite("Staircase_jungle");
						nowData = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_JUNGLE];
					}
					else if(charID == GameData.CHAR_ID.CHAR_CYBORG || charID == GameData.CHAR_ID.CHAR_ALIEN)
					{
						shopMapCondition.GetComponent<tk2dSprite>().SetSprite("Staircase_future");
						nowData = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPACECITY];
					}
					else if(charID == GameData.CHAR_ID.CHAR_WITCH || charID == GameData.CHAR_ID.CHAR_TROUBADO)
					{
						shopMapCondition.GetComponent<tk2dSprite>().SetSprite("Staircase_beanstalk");
						nowData = Singleton<UserData>.Instance.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TREE];
					}
					GameObject.Find("buy_condition_label").GetComponent<UILabel>().text = nowData + "/" + info.ConditionCount;
				}
				else if(info.unlockType == GameData.UNLOCK_TYPE.TIME)
				{
					charShopUnlockTimeLabel.enabled = true;
					GameObject.Find("shopDown").GetComponent<UISprite>().spriteName = "ui_shop_down_time";
					GameObject.Find("buy_total").GetComponent<UILabel>().enabled = false;
					
					// 스코어는 밀리세컨드 초 분 시
					int score = info.ConditionCount;
					
					// ConditionCount is a time in hundredths here, formatted as in
					// _updateTimeModeScore. For example, 3000 gives "0:30.00".
					int millisecond = score % 100;
					int second = (score / 100) % 60;
					int minute = score / 100 / 60;
					
					string secondStr = second.ToString();
					string millisecondStr = millisecond.ToString();
					
					if (second < 10)
						secondStr = "0" + secondStr;
					if (millisecond < 10)
						millisecondStr = "0" + millisecondStr;

					string timeStr = minute.ToString() + ":" + secondStr + "." + millisecondStr;
					charShopUnlockTimeLabel.text = timeStr;
				}
			}
		}
	}

	/// <<Summary>
	/// 캐릭터 설점 씬 좌 스크롤 @@@@@@
	/// <summary>
	void onShopLeftButtonTouch()
	{
		// An open buy panel is closed and the scroll ends there, while the map and pet shops close
		// the panel and still scroll.
		if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_SHOP) return;
		if (isActiveShopBuyButton)
		{
			hideShopBuyButton();
			return;
		}
		_characterSequence--;
		// The sequence wraps within 1 to 33, so going below 1 selects 33, the CHAR_NON slot.
		if (_characterSequence < 1)
		{
			_characterSequence = 33;
		}
		Singleton<GameData>.Instance.SelectCharacter = _getCharacterID(_characterSequence);
		selectCharacter(Singleton<GameData>.Instance.SelectCharacter);
	}

	/// <<Summary>
	/// 캐릭터 설점 씬 우 스크롤 @@@@@@
	/// <summary>
	void onShopRightButtonTouch()
	{
		if (Singleton<GameData>.Instance.UIScene != GameData.UI_SCENE.UI_SHOP) return;
		if (isActiveShopBuyButton)
		{
			hideShopBuyButton();
			return;
		}

		_characterSequence++;
		// Going past 33 wraps back to the first character in sequence order.
		if (_characterSequence > 33)
		{
			_characterSequence = 1;
		}

		Singleton<GameData>.Instance.SelectCharacter = _getCharacterID(_characterSequence);
		selectCharacter(Singleton<GameData>.Instance.SelectCharacter);
	}

	GameData.CHAR_ID _getCharacterID(int sequence)
	{
		// Finds the character whose CharacterPath sequence equals the argument, logging each one
		// it checks. 33 is reserved for CHAR_NON, and a sequence with no match falls back to
		// CHAR_SALESMAN.
		if (sequence == 33)
		{
			return GameData.CHAR_ID.CHAR_NON;
		}
		else
		{
			foreach (KeyValuePair<GameData.CHAR_ID, GameData.CharacterAniInfo> character in Singleton<GameData>.Instance.CharacterPath)
			{
				Debug.Log("CHARACTER SEQUENCE = " + character.Value.sequence);
				if (character.Value.sequence == sequence)
				{
					return character.Key;
				}
			}
		}
		return GameData.CHAR_ID.CHAR_SALESMAN;
	}

	public string StringRanking()
	{
		// Time attack turns the elapsed time into hundredths and compares it with rising limits,
		// so faster runs get better medals. A run whose timeModeCount is still above 0 gets
		// message index 0 and keeps medal_non.
		if (Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
		{
			int score = (int)(Singleton<GameData>.Instance.timeModeStartTime * 100);
			Medal.GetComponent<UISprite>().spriteName = "medal_non";

			Debug.Log("medal : " + Medal.GetComponent<UISprite>().name);
			
			int meadalCount = 17;

			int[] meadalTableTime = new int[] {2000 , 2100 , 2200 , 2300 , 2400 , 2500 , 2600 , 2700 , 2800 , 2900 , 3000 , 3200 , 3400 , 3600 , 3800 , 4000 , 4200};
			string[] meadalsizeListTime = new string[] {"medal_rainbow" , "medal_rainbow" , "medal_rainbow" ,
				"medal_diamond" , "medal_diamond" , "medal_diamond" ,
					"medal_gold" , "medal_gold" , "medal_gold" , "medal_gold" ,
					"medal_sliver" , "medal_sliver" , "medal_sliver" , "medal_sliver" ,
					"medal_bronze" , "medal_bronze" , "medal_bronze"};	
			
			int[] messageIndexListTime = new int[] {16 , 15 , 14 , 13 , 12 , 11 , 10 , 9 , 8 , 7 , 6 , 5 , 4 , 3 , 2 , 1 , 0};

			// 목표 계단에 도착하지 못했으면 가장 낮은 메시지
			if (Singleton<GameData>.Instance.timeModeCount > 0)
			{
				return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(messageIndexListTime[16] , score) ;
			}
			// Example: 24.5 s is 2450. The first limit at or above it is 2500, at index 5, giving
			// medal_diamond and message 11. Anything slower than 4200 falls through to message 0
			// with no medal.
			for (int i = 0; i < meadalCount; ++i)
			{
				if (score <= meadalTableTime[i])
				{
					Medal.GetComponent<UISprite>().spriteName = meadalsizeListTime[i];
					return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(messageIndexListTime[i] , score);
				}
			}
			return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(0 , score);
		}

		Medal.GetComponent<UISprite>().spriteName = "medal_non";
		
		Debug.Log("medal : " + Medal.GetComponent<UISprite>().name);
		
		int meadalCount2 = 17;
		// Normal mode compares GameData.Score with falling thresholds, and the first one reached
		// wins. Example: a Score of 620 fails 1000 down to 650 and matches 600 at index 5, giving
		// medal_diamond and message 11. Below 50 the result is message 0 with medal_non.
		int[] meadalTable = new int[] {1000 , 900 , 800 , 700 , 650 , 600 , 550 , 500 , 450 , 400 , 350 , 300 , 250 , 200 , 150 , 100 , 50};
		string[] meadalsizeList = new string[] {"medal_rainbow" , "medal_rainbow" , "medal_rainbow" , "medal_rainbow" ,
			"medal_diamond" , "medal_diamond" , "medal_diamond" , "medal_diamond" ,
				"medal_gold" , "medal_gold" , "medal_gold" , "medal_gold" ,
				"medal_sliver" , "medal_sliver" , "medal_sliver" , "medal_sliver" , "medal_bronze"};
		
		int[] messageIndexList = new int[] {16 , 15 , 14 , 13 , 12 , 11 , 10 , 9 , 8 , 7 , 6 , 5 , 4 , 3 , 2 , 1 , 0};
		
		for (int i = 0; i < meadalCount2; ++i)
		{
			if (Singleton<GameData>.Instance.Score >= meadalTable[i])
			{
				Medal.GetComponent<UISprite>().spriteName = meadalsizeList[i];
				return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(messageIndexList[i] , Singleton<GameData>.Instance.Score);
			}
		}
		return Singleton<LanguageMgr>.Instance.GetFaceBookMessage(0 , Singleton<GameData>.Instance.Score);
	}

	/// <<Summary>
	/// SHARE 버튼 터치 @@@@@@
	/// <summary>
	void onShareButtonTouch()
	{
		// Shares the localized share message with the image index chosen by LanguageMgr.
		AndroidPluginManager.GetInstance().AndroidPluginShare(Singleton<LanguageMgr>.Instance.GetShareMessage() , Singleton<LanguageMgr>.Instance.ShareImageNumber);
		Debug.Log(Singleton<LanguageMgr>.Instance.GetShareMessage());
	}

	/// <<Summary>
	/// AD REMOVE 버튼 터치 @@@@@@
	/// <summary>
	void onRemoveAdsButtonTouch()
	{
	}

	/// <<Summary>
	/// RESTORE 버튼 터치
	/// <summary>
	void onRestoreButtonTouch()
	{
		Debug.Log("onRestoreButtonTouch");
		AndroidPluginManager.GetInstance().AndroidPluginRestore();
	}

	void onReviewButtonTouch()
	{
		AndroidPluginManager.GetInstance().AndroidPluginReview();
	}

	void onPetBuyBg()
	{
		hidePetBuyButton();
	}

	void onPetBuyButton()
	{
		// Buys the pet on show at its PetPath price, then closes the panel and restarts the arrow
		// tweens.
		GameData.PetAniInfo info = Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet];
		_buyPet(Singleton<GameData>.Instance.SelectPet , info.price);
		hidePetBuyButton();
	}

	public void hidePetBuyButton()
	{
		// Closes the pet buy panel and restarts the arrow tweens that were paused when it opened.
		isActivePetBuyButton = false;
		petBuyPanel.SetActive(false);
		GameObject.Find("pet_left_on").GetComponent<TweenAlpha>().enabled = true;
		GameObject.Find("pet_right_on").GetComponent<TweenAlpha>().enabled = true;
	}
	
	void onMapBuyBg()
	{
		hideMapBuyButton();
	}
	
	void onMapBuyButton()
	{
		GameData.MapAniInfo info = Singleton<GameData>.Instance.MapPath[Singleton<GameData>.Instance.SelectMap];
		_buyMap(Singleton<GameData>.Instance.SelectMap , info.price);
		hideMapBuyButton();
	}
	
	public void hideMapBuyButton()
	{
		isActiveMapBuyButton = false;
		mapBuyPanel.SetActive(false);
		GameObject.Find("map_left_on").GetComponent<TweenAlpha>().enabled = true;
		GameObject.Find("map_right_on").GetComponent<TweenAlpha>().enabled = true;
	}

	void onShopBuyBg()
	{
		Debug.Log(" ON SHOP BUY BG ");
		hideShopBuyButton();
	}

	void onShopBuyButton()
	{
		Debug.Log(" ON SHOP BUY BUTTON ");
		GameData.CharacterAniInfo info = Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter];
		_buyCharacter(Singleton<GameData>.Instance.SelectCharacter , info.price);
		hideShopBuyButton();
	}

	public void hideShopBuyButton()
	{
		isActiveShopBuyButton = false;
		shopBuyPanel.SetActive(false);
		GameObject.Find("left_on").GetComponent<TweenAlpha>().enabled = true;
		GameObject.Find("right_on").GetComponent<TweenAlpha>().enabled = true;
	}


	void OnApplicationPause(bool pause)
	{
		// Unity calls this with true when the app goes into the background and false when it comes
		// back. Going into the background during play triggers the normal pause.
		if(pause)
		{
			if(Singleton<GameData>.Instance.UIScene == GameData.UI_SCENE.UI_GAMEING)
				onPauseButtonTouch();
		}
		else
		{
			UserData ud = Singleton<UserData>.Instance;

			string strWeek = DateTime.Today.DayOfWeek.ToString();
			int nDay = DateTime.Today.DayOfYear;
			int nYear = DateTime.Today.Year;

			Debug.Log("NOW WEEK = " + strWeek);
			Debug.Log("NOW DAY = " + nDay);
			Debug.Log("NOW YEAR = " + nYear);
			// A new calendar day, or a lateDay below 0 meaning no earlier record, adds one to the
			// daily counter. Example: last seen on day 40 and resumed on day 41 adds 1, and
			// resuming again on day 41 adds nothing.
			if(ud.lateDay < 0 || nYear > ud.lateYear || nYear == ud.lateYear && nDay > ud.lateDay)
			{
				ud.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU] = ud.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU] + 1;
			}
			
			string week = "Saturday";
			
			// The Saturday counter goes up only when the resume falls on a new day that is a
			// Saturday. It has no lateDay below 0 case.
			if((nYear > ud.lateYear || nYear == ud.lateYear && nDay > ud.lateDay) && strWeek == week)
			{
				ud.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_MAGICAN] = ud.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_MAGICAN] + 1;
			}
			
			// The stored date is updated on every resume, so each day is counted only once.
			ud.lateDay = nDay;
			ud.lateWeek = strWeek;
			ud.lateYear = nYear;
			
			// Adds any map missing from mapDictionary, with MAP_CITY unlocked and every other map
			// locked. Existing entries are left as they are.
			foreach (GameData.MAP_ID mapID in System.Enum.GetValues(typeof(GameData.MAP_ID)))
			{
				if(!ud.mapDictionary.ContainsKey(mapID))
				{
					if(mapID == GameData.MAP_ID.MAP_CITY)
					{
						ud.mapDictionary[mapID] = true;
					}
					else
					{
						ud.mapDictionary[mapID] = false;
					}
				}
			}
			
			// Saves the date and the condition counters through ES2 under fixed keys.
			ES2.Save(strWeek,"LateWeek");
			ES2.Save(nDay,"LateDay");
			ES2.Save(nYear,"LateYear");
			ES2.Save(ud.conditionDictionary,"ConditionInfo");
		}
	}
	void onTutorialTouch()
	{
		Tutorial.SetActive(false);
	}
	private void onPetPopupButtonTouch()
	{
		GameObject.Find("UnlockPetPopup").GetComponent<TweenScale>().ResetToBeginning();
		GameObject.Find("UnlockPetPopup").transform.localScale = new Vector3(0 , 0 , 1);
		GameObject.Find("PetPopup").SetActive(false);
	}

	private void onShowUnityAdsButton()
	{
		Singleton<GameData>.Instance.nVideoCount = -1;
		Singleton<GameData>.Instance.startTimeUnityAds = Time.time;
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().hideUnityAdsButton();
		onRewardYesTouch();
	}

	public void onPopupButtonTouch()
	{
		GameObject.Find("UnLookPopup").GetComponent<TweenScale>().ResetToBeginning();
		GameObject.Find("UnLookPopup").transform.localScale = new Vector3(0 , 0 , 1);
		GameObject.Find("CharacterPopup").SetActive(false);
	}

	public void onBonusButtonTouch()
	{

		// Remembers the current map in SelectPreviousMap and switches to MAP_BONUS, where climbs
		// add no gauge. It then rebuilds the stage and starts the play UI.
		Singleton<GameData>.Instance.SelectPreviousMap = Singleton<GameData>.Instance.SelectMap;
		Singleton<GameData>.Instance.SelectMap = GameData.MAP_ID.MAP_BONUS;
		Debug.Log("SELECTED MAP = " + Singleton<GameData>.Instance.SelectPreviousMap);
		_bonusNowTime = 0F;
		changeMap(Singleton<GameData>.Instance.SelectMap);

		onPlayButtonTouch();
	}

	public void changeMap(GameData.MAP_ID mapID)
	{
		// Rebuilds the stage and background for a map, leaving unlock state and shop widgets
		// untouched, unlike selectedMap.
		Destroy(Stage);
		Stage = Instantiate(StagePrefab) as GameObject;
		Stage.transform.parent = transform;
		StaircaseCount = 0;
		StaircaseSize = new Vector2(Stage.GetComponent<StageMgr>().fWidth,
			Stage.GetComponent<StageMgr>().fHeight);
		Stage.GetComponent<StageMgr>().listStageBlock[StaircaseCount].ojbBlock.transform.renderer.enabled = false;
		TestBG.GetComponent<ScrollingMap>().initScrollingMap(mapID);
	}
}
