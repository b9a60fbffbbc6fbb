/*
 * Holds the static catalogue of characters, pets and maps, plus the session state shared across
 * the game: current selections, settings flags, gauge and score values, UI scene and ad counters.
 * Awake builds the three lookup tables and copies the saved selections and settings from UserData.
 * It then runs a one-time cap on some saved condition counters and persists them through SaveData.
 * The unlock checks read these tables together with UserData progress to decide whether a
 * character is available. Pet animation names are built on each read from the pet's current level.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameData : Singleton<GameData>
{
    /// <summary>
    /// CHAR_NON and CHAR_MAX have no entry in the character table built in Awake, so passing them
    /// to any method that indexes CharacterPath throws KeyNotFoundException.
    /// </summary>
    public enum CHAR_ID { CHAR_SALESMAN, CHAR_CHEERLEADER, CHAR_SHERIFF, CHAR_BOXER, CHAR_TENNIS, CHAR_VAMPIRE, CHAR_TAEKWONDO, CHAR_BUNNY, CHAR_PLUMBER, CHAR_RAPPER, CHAR_SALESWOMAN, CHAR_NUTCRACKER, CHAR_DELIVERY, CHAR_ELF, CHAR_ZEUS, CHAR_BEAR, CHAR_RUNNER, CHAR_SPACE, CHAR_SKELETON, CHAR_EXPLORER, CHAR_BALLERINA, CHAR_KUNGFU, CHAR_SPECIAL, CHAR_MAGICIAN, CHAR_PRINCESS, CHAR_HUNTER, CHAR_CYBORG, CHAR_WITCH, CHAR_WOLFGIRL, CHAR_KNIGHT, CHAR_ALIEN, CHAR_TROUBADO, CHAR_NON, CHAR_MAX}
    /// <summary>
    /// PET_EMPTY, PET_NON and PET_MAX have no entry in the pet table, so getPetEvolutionCount
    /// throws for them.
    /// </summary>
    public enum PET_ID { PET_EMPTY, PET_DOG, PET_CAT, PET_PIG, PET_PENGUIN, PET_FLOWER, PET_GORILLA, PET_SNAIL, PET_PARROT, PET_TUNA, PET_RABBIT, PET_DINOSAUR, PET_ROBOT, PET_CHAMELEON, PET_TREE, PET_KANGAROO, PET_SCARECROW, PET_FROG, PET_NON, PET_MAX };
    public enum MODE_ID { NORMAL, TIME_ATTACK }
    /// <summary>
    /// MAP_BONUS and MAP_MAX get no entry in the map table built in Awake.
    /// </summary>
    public enum MAP_ID { MAP_CITY, MAP_JUNGLE, MAP_SPACECITY, MAP_TOWER, MAP_TREE, MAP_BONUS, MAP_MAX }
    public enum UI_SCENE { UI_START, UI_GAMEING, UI_OVER, UI_SHOP, UI_PET_SHOP, UI_MAP_SHOP, UI_SELECT_MODE, UI_SETTING, UI_PAUSE, UI_EXIT }
    /// <summary>
    /// INIT_COUNT is used in Awake as a saved one-time flag that marks the condition cap as already
    /// applied.
    /// </summary>
    public enum ICON_ID { ICON_PET_SHOP, PET_POPUP, REVIEW_POPUP, ICON_MAP_SHOP, ICON_MODE, INIT_COUNT }
    /// <summary>
    /// Each value keys a progress counter in UserData.conditionDictionary that the DAY, WEEK,
    /// GAMEOVER and MAP unlock checks compare against a character's ConditionCount.
    /// </summary>
    public enum CHAR_CONDITION { CONDITION_KUNGFU, CONDITION_SPECIAL, CONDITION_MAGICAN, CONDITION_TOWER, CONDITION_JUNGLE, CONDITION_SPACECITY, CONDITION_TREE }

    /// <summary>
    /// Chooses which branch of getIsUnlockCharacterCondition applies. BEST reads BestCount, TOTAL
    /// reads TotalCont, PET reads the pet condition list, and the other types read ConditionCount.
    /// </summary>
    public enum UNLOCK_TYPE { BEST, TOTAL, PET, DAY, WEEK, GAMEOVER, MAP, TIME }


    /// <summary>
    /// Static description of one pet: sprite and animation names, shop price and evolution
    /// thresholds. The idle, left and right names are completed on each read using the pet's saved
    /// level.
    /// </summary>
    public class PetAniInfo
    {
        public PET_ID petID;
        public string aniLock;
        /// <summary>
        /// These three hold base animation names that are not exposed directly. Callers read them
        /// through aniIdle, aniLeft and aniRight so the level suffix is applied.
        /// </summary>
        string _idle;
        string _left;
        string _right;
        public string petName;
        public string petPopup;
        public string sprDrop;
        public int price;
        /// <summary>
        /// The table gives each pet either two or three thresholds. The same list instance is
        /// returned by getPetEvolutionCount, so changes made through that result change this table.
        /// </summary>
        public List<int> evolutionList;

        public PetAniInfo(PET_ID _petID, string _aniLock, string _aniIdle, string _aniLeft, string _aniRight, string _petName, string _petPopup, string _sprDrop, int _price, List<int> _evolutionList) { petID = _petID; aniLock = _aniLock; _idle = _aniIdle; _left = _aniLeft; _right = _aniRight; petName = _petName; petPopup = _petPopup; sprDrop = _sprDrop; price = _price; evolutionList = _evolutionList; }

        /// <summary>
        /// Queries UserData for the level on every read, so the result follows level changes
        /// without rebuilding the table. For levels 0 and 1 the base name is returned unchanged.
        /// From level 2 the number is appended with no separator, so "Pet_dog_idle" at level 3
        /// becomes "Pet_dog_idle3".
        /// </summary>
        public string aniIdle
        {
            get
            {
                int level = Singleton<UserData>.Instance.getPetLevel(petID);
                if(level >= 2) { return _idle + level; }
                return _idle;
            }
        }

        /// <summary>
        /// Applies the same level-suffix rule as aniIdle to the left-facing base name.
        /// </summary>
        public string aniLeft
        {
            get
            {
                int level = Singleton<UserData>.Instance.getPetLevel(petID);
                if (level >= 2) { return _left + level; }
                return _left;
            }
        }
        /// <summary>
        /// Applies the same level-suffix rule as aniIdle to the right-facing base name.
        /// </summary>
        public string aniRight
        {
            get
            {
                int level = Singleton<UserData>.Instance.getPetLevel(petID);
                if (level >= 2) { return _right + level; }
                return _right;
            }
        }
    }
    /// <summary>
    /// Static description of one character: animation and sprite names, unlock rule and price. Some
    /// characters also carry a list of pets and the levels those pets must exceed.
    /// </summary>
    public class CharacterAniInfo
    {
        public string aniLock;
        public string aniIdle;
        public string aniDrop;
        public string aniLeft;
        public string aniRight;
        public string charName;
        public string charPopup;
        public string sprDrop;
        public string sprStand;
        /// <summary>
        /// BestCount is only read for UNLOCK_TYPE.BEST, and TotalCont only for UNLOCK_TYPE.TOTAL.
        /// In the table the unused one is always 0.
        /// </summary>
        public int BestCount;
        public int TotalCont;
        /// <summary>
        /// Threshold used by the DAY, WEEK, GAMEOVER, MAP and TIME unlock types. For TIME it is an
        /// upper bound, not a lower one.
        /// </summary>
        public int ConditionCount;
        /// <summary>
        /// Awake assigns sequence values 1 to 32, in the same order as the CHAR_ID declaration.
        /// </summary>
        public int sequence;
        public UNLOCK_TYPE unlockType;
        public int price;
        /// <summary>
        /// Maps a pet to a level value. The PET unlock type requires every listed pet's current
        /// level to be strictly greater than its value.
        /// </summary>
        private Dictionary<PET_ID, int> _petConditionList = new Dictionary<PET_ID, int>();

        /// <summary>
        /// The price parameter defaults to 0. Every BEST-type entry in the table omits it.
        /// </summary>
        public CharacterAniInfo(int _sequence, string _lock, string _idle, string _drop, string _left, string _right, string _charName, string _charPopup, string _sprDrop, string _sprStand, int _best, int _total, int _conditionCount, UNLOCK_TYPE _unlockType, int _price = 0)
        {
            sequence = _sequence;
            aniLock = _lock; aniIdle = _idle; aniDrop = _drop; aniLeft = _left; aniRight = _right; charName = _charName; charPopup = _charPopup; sprDrop = _sprDrop; sprStand = _sprStand; BestCount = _best; TotalCont = _total; ConditionCount = _conditionCount; unlockType = _unlockType; price = _price;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same pet is added twice to one character.
        /// </summary>
        public void addPetCondition(PET_ID petID, int evolutionCount)
        {
            _petConditionList.Add(petID, evolutionCount);
        }

        /// <summary>
        /// Returns the internal dictionary itself, not a copy, so callers can modify a character's
        /// pet conditions through it.
        /// </summary>
        public Dictionary<PET_ID, int> getPetCondition()
        {
            return _petConditionList;
        }
    }
    /// <summary>
    /// Unlock rule and price for one map. Its unlockType and totalCount are not read anywhere in
    /// this class. Map unlock state is read from UserData.mapDictionary instead.
    /// </summary>
    public class MapAniInfo
    {
        public UNLOCK_TYPE unlockType;
        public int totalCount;
        public int price;
        public MapAniInfo(UNLOCK_TYPE _unlockType, int _totalCount, int _price) { unlockType = _unlockType;  totalCount = _totalCount; price = _price; }
    }

    /// <summary>
    /// These three tables are filled in Awake and read by the unlock checks through the
    /// CharacterPath, PetPath and MapPath properties.
    /// </summary>
    public Dictionary<CHAR_ID, CharacterAniInfo> g_mapCharacterInfo;
    public Dictionary<PET_ID, PetAniInfo> g_mapPetInfo;
    public Dictionary<MAP_ID, MapAniInfo> g_mapMapInfo;

    /// <summary>
    /// The current selections start from UserData values in Awake. After that they change only
    /// through their setters, so nothing in this class writes them back to UserData.
    /// </summary>
    CHAR_ID g_SelectCharacter;
    PET_ID g_SelectPet;
    MODE_ID g_SelectMode;
    MAP_ID g_SelectMap;
    /// <summary>
    /// SelectPreviousMap is not initialised in Awake, so it keeps its default of MAP_CITY, the
    /// first enum value, until something sets it.
    /// </summary>
    MAP_ID g_SelectPreviousMap;

    bool g_bVibration;
    bool g_bMusic;
    bool g_bSound;
    bool g_bPause;
    bool g_bSwap;
    bool g_bFailed;
    bool g_bMiss;
    bool g_bGamePlay;

    /// <summary>
    /// g_fGuage starts at 0.5f in Awake. No range is enforced on it here.
    /// </summary>
    float g_fGuage;
    int g_StaircaseCount;
    int g_TimeModeCount;

    bool g_bChangeUI;
    UI_SCENE g_UIScene;
    GameObject g_GameMgr;
    GameObject g_UIMgr;
    GameObject g_AdMob;

    int g_nBestScore;
    int g_nScore;

    int g_nGameCount;
    int g_nVideoCount;

    bool g_RemoveAd;

    /// <summary>
    /// Awake sets these to 0, 2 and 50. Any later counting or comparison happens through the public
    /// properties.
    /// </summary>
    int g_nUnityAdsCount;
    int g_nUnityAdsMax;
    int g_nUnityAdsPercent;
    /// <summary>
    /// These timestamps come from Time.time in Awake, which is in seconds. The time-mode fields are
    /// left at 0 until set from outside.
    /// </summary>
    private float _startTime;
    private float _startTimeUnityAds;
    private bool _isActiveRewardPopup;
    private bool _isActiveReviewPopup;
    private float _timeModeStartTime;
    private float _timeModeDelay;
    private GameObject _timeFinishObject;

    public bool bRemoveAd { get { return g_RemoveAd; } set { g_RemoveAd = value; } }
    public int nGameCount { get { return g_nGameCount; } set { g_nGameCount = value; } }
    public int nVideoCount { get { return g_nVideoCount; } set { g_nVideoCount = value; } }

    public int Score { get { return g_nScore; } set { g_nScore = value; } }
    public int BestScore { get { return g_nBestScore; } set { g_nBestScore = value; } }

    /// <summary>
    /// Replacing a table through these setters changes what every unlock check and lookup in this
    /// class reads from then on.
    /// </summary>
    public Dictionary<CHAR_ID, CharacterAniInfo> CharacterPath { get { return g_mapCharacterInfo; } set { g_mapCharacterInfo = value; } }
    public Dictionary<PET_ID, PetAniInfo> PetPath { get { return g_mapPetInfo; } set { g_mapPetInfo = value; } }
    public Dictionary<MAP_ID, MapAniInfo> MapPath { get { return g_mapMapInfo; } set { g_mapMapInfo = value; } }

    public CHAR_ID SelectCharacter { get { return g_SelectCharacter; } set { g_SelectCharacter = value; } }
    public PET_ID SelectPet { get { return g_SelectPet; } set { g_SelectPet = value; } }
    public MODE_ID SelectMode { get { return g_SelectMode; } set { g_SelectMode = value; } }
    public MAP_ID SelectMap { get { return g_SelectMap; } set { g_SelectMap = value; } }
    public MAP_ID SelectPreviousMap { get { return g_SelectPreviousMap; } set { g_SelectPreviousMap = value; } }

    public bool Pause { get { return g_bPause; } set { g_bPause = value; } }

    public bool Vibration { get { return g_bVibration; } set { g_bVibration = value; } }

    public bool Music { get { return g_bMusic; } set { g_bMusic = value; } }
    public bool Sound { get { return g_bSound; } set { g_bSound = value; } }

    public bool Swap { get { return g_bSwap; } set { g_bSwap = value; } }
    public bool Failed { get { return g_bFailed; } set { g_bFailed = value; } }

    public bool isMiss { get { return g_bMiss; } set { g_bMiss = value; } }
    public float Guage { get { return g_fGuage; } set { g_fGuage = value; } }
    public bool GamePlay { get { return g_bGamePlay; } set { g_bGamePlay = value; } }
    public int StaircaseCount { get { return g_StaircaseCount; } set { g_StaircaseCount = value; } }

    public int timeModeCount { get { return g_TimeModeCount; } set { g_TimeModeCount = value; } }

    public bool ChangeUI { get { return g_bChangeUI; } set { g_bChangeUI = value; } }

    public GameObject GameMgr { get { return g_GameMgr; } set { g_GameMgr = value; } }
    public GameObject UIMgr { get { return g_UIMgr; } set { g_UIMgr = value; } }
    public GameObject AdMob { get { return g_AdMob; } set { g_AdMob = value; } }
    public UI_SCENE UIScene { get { return g_UIScene; } set { g_UIScene = value; } }
    public float startTime { get => _startTime; set => _startTime = value; }
    public float startTimeUnityAds { get => _startTimeUnityAds; set => _startTimeUnityAds = value; }
    public int unityAdsCount { get => g_nUnityAdsCount; set => g_nUnityAdsCount = value; }
    public int unityAdsMax { get => g_nUnityAdsMax; set => g_nUnityAdsMax = value; }
    public int unityAdsPercent { get => g_nUnityAdsPercent; set => g_nUnityAdsPercent = value; }
    public bool isActiveRewardPopup { get => _isActiveRewardPopup; set => _isActiveRewardPopup = value; }
    public bool isActiveReviewPopup { get => _isActiveReviewPopup; set => _isActiveReviewPopup = value; }

    public float timeModeStartTime { get => _timeModeStartTime; set => _timeModeStartTime = value; }
    public GameObject timeFinishObject { get => _timeFinishObject; set => _timeFinishObject = value; }

    public float timeModeDelay { get => _timeModeDelay; set => _timeModeDelay = value; }
    /// <summary>
    /// The three tables must be filled before any unlock check runs, because the checks index them
    /// directly. The later part of this method also reads and writes UserData and SaveData, so
    /// those singletons must already hold loaded data.
    /// </summary>
    private void Awake()
    {
        // Characters 1 to 8 unlock on best score. The BEST threshold rises by 100 per character,
        // from 0 for the salesman, who is always unlocked by condition, to 700. Characters 9 to 19
        // unlock on total score.
        g_mapCharacterInfo = new Dictionary<CHAR_ID, CharacterAniInfo>();
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESMAN] = new CharacterAniInfo(1, "salesman_lock", "salesman_idle", "salesman_drop", "salesman_left", "salesman_right", "character_name_salesman", "character_popup_plumber", "salesman_drop_hp", "salesman_stand", 0, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_CHEERLEADER] = new CharacterAniInfo(2, "cheerleader_lock", "cheerleader_idle", "cheerleader_drop", "cheerleader_left", "cheerleader_right", "character_name_cheerleader", "character_cheerleader_idle_3", "cheerleader_drop_hp", "cheerleader_stand", 100, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_SHERIFF] = new CharacterAniInfo(3, "sheriff_lock", "sheriff_idle", "sheriff_drop", "sheriff_left", "sheriff_right", "character_name_sheriff", "character_sheriff_idle_1", "sheriff_drop_hp", "sheriff_stand", 200, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_BOXER] = new CharacterAniInfo(4, "boxer_lock", "boxer_idle", "boxer_drop", "boxer_left", "boxer_right", "character_name_boxer", "character_boxer_idle_1", "boxer_drop_hp", "boxer_stand", 300, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_TENNIS] = new CharacterAniInfo(5, "tennis_lock", "tennis_idle", "tennis_drop", "tennis_left", "tennis_right", "character_name_tennis", "character_tennis_idle_1", "tennis_drop_hp", "tennis_stand", 400, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_VAMPIRE] = new CharacterAniInfo(6, "vampire_lock", "vampire_idle", "vampire_drop", "vampire_left", "vampire_right", "character_name_vampire", "character_tennis_idle_1", "vampire_drop_hp", "vampire_stand", 500, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_TAEKWONDO] = new CharacterAniInfo(7, "taekwondo_lock", "taekwondo_idle", "taekwondo_drop", "taekwondo_left", "taekwondo_right", "character_name_taekwondo", "character_taekwondo_idle_1", "taekwondo_drop_hp", "taekwondo_stand", 600, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_BUNNY] = new CharacterAniInfo(8, "bunny_lock", "bunny_idle", "bunny_drop", "bunny_left", "bunny_right", "character_name_bunny", "character_bunny_idle_1", "bunny_drop_hp", "bunny_stand", 700, 0, 0, UNLOCK_TYPE.BEST);
        g_mapCharacterInfo[CHAR_ID.CHAR_PLUMBER] = new CharacterAniInfo(9, "plumber_lock", "plumber_idle", "plumber_drop", "plumber_left", "plumber_right", "character_name_plumber", "character_plumber_idle_1", "plumber_drop_hp", "plumber_stand", 0, 5000, 0, UNLOCK_TYPE.TOTAL, 150);
        g_mapCharacterInfo[CHAR_ID.CHAR_RAPPER] = new CharacterAniInfo(10, "rapper_lock", "rapper_idle", "rapper_drop", "rapper_left", "rapper_right", "character_name_rapper", "character_rapper_idle_1", "rapper_drop_hp", "rapper_stand", 0, 10000, 0, UNLOCK_TYPE.TOTAL, 300);
        g_mapCharacterInfo[CHAR_ID.CHAR_SALESWOMAN] = new CharacterAniInfo(11, "saleswoman_lock", "saleswoman_idle", "saleswoman_drop", "saleswoman_left", "saleswoman_right", "character_name_saleswoman", "character_saleswoman_idle_1", "saleswoman_drop_hp", "saleswoman_stand", 0, 20000, 0, UNLOCK_TYPE.TOTAL, 600);
        g_mapCharacterInfo[CHAR_ID.CHAR_NUTCRACKER] = new CharacterAniInfo(12, "nutcracker_lock", "nutcracker_idle", "nutcracker_drop", "nutcracker_left", "nutcracker_right", "character_name_nutcracker", "character_nutcracker_idle_1", "nutcracker_drop_hp", "nutcracker_stand", 0, 30000, 0, UNLOCK_TYPE.TOTAL, 900);
        g_mapCharacterInfo[CHAR_ID.CHAR_DELIVERY] = new CharacterAniInfo(13, "delivery_lock", "delivery_idle", "delivery_drop", "delivery_left", "delivery_right", "character_name_delivery", "character_nutcracker_idle_1", "delivery_drop_hp", "delivery_stand", 0, 40000, 0, UNLOCK_TYPE.TOTAL, 1200);
        g_mapCharacterInfo[CHAR_ID.CHAR_ELF] = new CharacterAniInfo(14, "elf_lock", "elf_idle", "elf_drop", "elf_left", "elf_right", "character_name_elf", "character_elf_idle_1", "elf_drop_hp", "elf_stand", 0, 50000, 0, UNLOCK_TYPE.TOTAL, 1500);
        g_mapCharacterInfo[CHAR_ID.CHAR_ZEUS] = new CharacterAniInfo(15, "zeus_lock", "zeus_idle", "zeus_drop", "zeus_left", "zeus_right", "character_name_zeus", "character_zeus_idle_1", "zeus_drop_hp", "zeus_stand", 0, 60000, 0, UNLOCK_TYPE.TOTAL, 1800);
        g_mapCharacterInfo[CHAR_ID.CHAR_BEAR] = new CharacterAniInfo(16, "bear_lock", "bear_idle", "bear_drop", "bear_left", "bear_right", "character_name_bear", "character_bear_idle_1", "bear_drop_hp", "bear_stand", 0, 70000, 0, UNLOCK_TYPE.TOTAL, 2100);
        g_mapCharacterInfo[CHAR_ID.CHAR_RUNNER] = new CharacterAniInfo(17, "runner_lock", "runner_idle", "runner_drop", "runner_left", "runner_right", "character_name_runner", "character_runner_idle_1", "runner_drop_hp", "runner_stand", 0, 80000, 0, UNLOCK_TYPE.TOTAL, 2400);
        g_mapCharacterInfo[CHAR_ID.CHAR_SPACE] = new CharacterAniInfo(18, "space_lock", "space_idle", "space_drop", "space_left", "space_right", "character_name_space", "character_space_idle_1", "space_drop_hp", "space_stand", 0, 90000, 0, UNLOCK_TYPE.TOTAL, 2700);
        g_mapCharacterInfo[CHAR_ID.CHAR_SKELETON] = new CharacterAniInfo(19, "skeleton_lock", "skeleton_idle", "skeleton_drop", "skeleton_left", "skeleton_right", "character_name_skeleton", "character_skeleton_idle_1", "skeleton_drop_hp", "skeleton_stand", 0, 100000, 0, UNLOCK_TYPE.TOTAL, 3000);
        g_mapCharacterInfo[CHAR_ID.CHAR_EXPLORER] = new CharacterAniInfo(20, "explorer_lock", "explorer_idle", "explorer_drop", "explorer_left", "explorer_right", "character_name_explorer", "character_explorer_idle_1", "explorer_drop_hp", "explorer_stand", 0, 150000, 0, UNLOCK_TYPE.PET, 3500);
        // The explorer and ballerina use UNLOCK_TYPE.PET, so their 150000 and 200000 total values
        // are never read. The explorer unlocks when the dinosaur's level is 3 or more, since a
        // level of exactly 2 fails the strict comparison.
        g_mapCharacterInfo[CHAR_ID.CHAR_EXPLORER].addPetCondition(PET_ID.PET_DINOSAUR, 2);
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA] = new CharacterAniInfo(21, "ballerina_lock", "ballerina_idle", "ballerina_drop", "ballerina_left", "ballerina_right", "character_name_ballerina", "character_ballerina_idle_1", "ballerina_drop_hp", "ballerina_stand", 0, 200000, 0, UNLOCK_TYPE.PET, 3500);
        // Both pets must pass for the ballerina to unlock: the cat and the rabbit each need level
        // 3 or more.
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA].addPetCondition(PET_ID.PET_CAT, 2);
        g_mapCharacterInfo[CHAR_ID.CHAR_BALLERINA].addPetCondition(PET_ID.PET_RABBIT, 2);
        // Each of these three uses its own counter in conditionDictionary. The
        // getIsUnlockCharacterCondition branches for DAY, WEEK and GAMEOVER each accept only the
        // character listed here.
        g_mapCharacterInfo[CHAR_ID.CHAR_KUNGFU] = new CharacterAniInfo(22, "kungfu_lock", "kungfu_idle", "kungfu_drop", "kungfu_left", "kungfu_right", "character_name_kungfu", "character_kungfugirl_idle_3", "kungfu_drop_hp", "kungfu_stand", 0, 0, 7, UNLOCK_TYPE.DAY, 4000);
        g_mapCharacterInfo[CHAR_ID.CHAR_SPECIAL] = new CharacterAniInfo(23, "special_lock", "special_idle", "special_drop", "special_left", "special_right", "character_name_special", "character_specialforces_idle_1", "special_drop_hp", "special_stand", 0, 0, 200, UNLOCK_TYPE.GAMEOVER, 4000);
        g_mapCharacterInfo[CHAR_ID.CHAR_MAGICIAN] = new CharacterAniInfo(24, "magician_lock", "magician_idle", "magician_drop", "magician_left", "magician_right", "character_name_magician", "character_magician_idle_1", "magician_drop_hp", "magician_stand", 0, 0, 3, UNLOCK_TYPE.WEEK, 4000);
        // The eight MAP-type characters pair up on four counters. For example, a TOWER counter of
        // 12000 unlocks the princess (threshold 10000) but not the knight (threshold 30000).
        g_mapCharacterInfo[CHAR_ID.CHAR_PRINCESS] = new CharacterAniInfo(25, "princess_lock", "princess_idle", "princess_drop", "princess_left", "princess_right", "character_name_princess", "character_princess_idle_1", "princess_drop_hp", "princess_stand", 0, 0, 10000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_HUNTER] = new CharacterAniInfo(26, "hunter_lock", "hunter_idle", "hunter_drop", "hunter_left", "hunter_right", "character_name_hunter", "character_hunter_idle_1", "hunter_drop_hp", "hunter_stand", 0, 0, 10000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_CYBORG] = new CharacterAniInfo(27, "cyborg_lock", "cyborg_idle", "cyborg_drop", "cyborg_left", "cyborg_right", "character_name_cyborg", "character_cyborg_idle_1", "cyborg_drop_hp", "cyborg_stand", 0, 0, 10000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_WITCH] = new CharacterAniInfo(28, "witch_lock", "witch_idle", "witch_drop", "witch_left", "witch_right", "character_name_witch", "character_witch_idle_1", "witch_drop_hp", "witch_stand", 0, 0, 10000, UNLOCK_TYPE.MAP, 4500);
        g_mapCharacterInfo[CHAR_ID.CHAR_WOLFGIRL] = new CharacterAniInfo(29, "wolfgirl_lock", "wolfgirl_idle", "wolfgirl_drop", "wolfgirl_left", "wolfgirl_right", "character_name_wolfgirl", "character_wolfgirl_idle_1", "wolfgirl_drop_hp", "wolfgirl_stand", 0, 0, 30000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_KNIGHT] = new CharacterAniInfo(30, "knight_lock", "knight_idle", "knight_drop", "knight_left", "knight_right", "character_name_knight", "character_knight_idle_1", "knight_drop_hp", "knight_stand", 0, 0, 30000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_ALIEN] = new CharacterAniInfo(31, "alien_lock", "alien_idle", "alien_drop", "alien_left", "alien_right", "character_name_alien", "character_alien_idle_1", "alien_drop_hp", "alien_stand", 0, 0, 30000, UNLOCK_TYPE.MAP, 5000);
        g_mapCharacterInfo[CHAR_ID.CHAR_TROUBADO] = new CharacterAniInfo(32, "troubado_lock", "troubado_idle", "troubado_drop", "troubado_left", "troubado_right", "character_name_troubado", "character_troubado_idle_1", "troubado_drop_hp", "troubado_stand", 0, 0, 30000, UNLOCK_TYPE.MAP, 5000);

        // Pet prices run from 0 for the dog to 2500. Every pet ID except PET_EMPTY, PET_NON and
        // PET_MAX gets an entry.
        g_mapPetInfo = new Dictionary<PET_ID, PetAniInfo>();
        g_mapPetInfo[PET_ID.PET_DOG] = new PetAniInfo(PET_ID.PET_DOG, "Pet_dog_lock", "Pet_dog_idle", "Pet_dog_left", "Pet_dog_right", "Pet_dog_name", "Pet_dog_popup", "Pet_dog_drop", 0, new List<int> { 2000, 3000 });
        g_mapPetInfo[PET_ID.PET_CAT] = new PetAniInfo(PET_ID.PET_CAT, "Pet_cat_lock", "Pet_cat_idle", "Pet_cat_left", "Pet_cat_right", "Pet_cat_name", "Pet_cat_popup", "Pet_cat_drop", 300, new List<int> { 4000, 6000 });
        g_mapPetInfo[PET_ID.PET_PIG] = new PetAniInfo(PET_ID.PET_PIG, "Pet_pig_lock", "Pet_pig_idle", "Pet_pig_left", "Pet_pig_right", "Pet_pig_name", "Pet_pig_popup", "Pet_pig_drop", 450, new List<int> { 8000, 12000 });
        g_mapPetInfo[PET_ID.PET_PENGUIN] = new PetAniInfo(PET_ID.PET_PENGUIN, "Pet_penguin_lock", "Pet_penguin_idle", "Pet_penguin_left", "Pet_penguin_right", "Pet_penguin_name", "Pet_penguin_popup", "Pet_penguin_drop", 450, new List<int> { 8000, 12000 });
        g_mapPetInfo[PET_ID.PET_FLOWER] = new PetAniInfo(PET_ID.PET_FLOWER, "Pet_flower_lock", "Pet_flower_idle", "Pet_flower_left", "Pet_flower_right", "Pet_flower_name", "Pet_flower_popup", "Pet_flower_drop", 750, new List<int> { 12000, 18000 });
        g_mapPetInfo[PET_ID.PET_GORILLA] = new PetAniInfo(PET_ID.PET_GORILLA, "Pet_gorilla_lock", "Pet_gorilla_idle", "Pet_gorilla_left", "Pet_gorilla_right", "Pet_gorilla_name", "Pet_gorilla_popup", "Pet_gorilla_drop", 750, new List<int> { 12000, 18000 });
        g_mapPetInfo[PET_ID.PET_SNAIL] = new PetAniInfo(PET_ID.PET_SNAIL, "Pet_snail_lock", "Pet_snail_idle", "Pet_snail_left", "Pet_snail_right", "Pet_snail_name", "Pet_snail_popup", "Pet_snail_drop", 1200, new List<int> { 16000, 24000 });
        g_mapPetInfo[PET_ID.PET_PARROT] = new PetAniInfo(PET_ID.PET_PARROT, "Pet_parrot_lock", "Pet_parrot_idle", "Pet_parrot_left", "Pet_parrot_right", "Pet_parrot_name", "Pet_parrot_popup", "Pet_parrot_drop", 1200, new List<int> { 16000, 24000 });
        g_mapPetInfo[PET_ID.PET_TUNA] = new PetAniInfo(PET_ID.PET_TUNA, "Pet_tuna_lock", "Pet_tuna_idle", "Pet_tuna_left", "Pet_tuna_right", "Pet_tuna_name", "Pet_tuna_popup", "Pet_tuna_drop", 1800, new List<int> { 20000, 30000 });
        g_mapPetInfo[PET_ID.PET_RABBIT] = new PetAniInfo(PET_ID.PET_RABBIT, "Pet_rabbit_lock", "Pet_rabbit_idle", "Pet_rabbit_left", "Pet_rabbit_right", "Pet_rabbit_name", "Pet_rabbit_popup", "Pet_rabbit_drop", 1800, new List<int> { 20000, 30000 });
        g_mapPetInfo[PET_ID.PET_DINOSAUR] = new PetAniInfo(PET_ID.PET_DINOSAUR, "Pet_dinosaur_lock", "Pet_dinosaur_idle", "Pet_dinosaur_left", "Pet_dinosaur_right", "Pet_dinosaur_name", "Pet_dinosaur_popup", "Pet_dinosaur_drop", 2500, new List<int> { 24000, 36000 });
        g_mapPetInfo[PET_ID.PET_ROBOT] = new PetAniInfo(PET_ID.PET_ROBOT, "Pet_robot_lock", "Pet_robot_idle", "Pet_robot_left", "Pet_robot_right", "Pet_robot_name", "Pet_robot_popup", "Pet_robot_drop", 2500, new List<int> { 24000, 36000 });
        // The chameleon and tree are the only pets with three thresholds. Code that iterates
        // evolutionList should use its Count rather than assume two entries.
        g_mapPetInfo[PET_ID.PET_CHAMELEON] = new PetAniInfo(PET_ID.PET_CHAMELEON, "Pet_chameleon_lock", "Pet_chameleon_idle", "Pet_chameleon_left", "Pet_chameleon_right", "Pet_chameleon_name", "Pet_chameleon_popup", "Pet_chameleon_drop", 2500, new List<int> { 10000, 20000, 30000 });
        g_mapPetInfo[PET_ID.PET_TREE] = new PetAniInfo(PET_ID.PET_TREE, "Pet_tree_lock", "Pet_tree_idle", "Pet_tree_left", "Pet_tree_right", "Pet_tree_name", "Pet_tree_popup", "Pet_tree_drop", 2500, new List<int> { 10000, 20000, 30000 });
        g_mapPetInfo[PET_ID.PET_KANGAROO] = new PetAniInfo(PET_ID.PET_KANGAROO, "Pet_kangaroo_lock", "Pet_kangaroo_idle", "Pet_kangaroo_left", "Pet_kangaroo_right", "Pet_kangaroo_name", "Pet_kangaroo_popup", "Pet_kangaroo_drop", 2500, new List<int> { 24000, 36000 });
        g_mapPetInfo[PET_ID.PET_SCARECROW] = new PetAniInfo(PET_ID.PET_SCARECROW, "Pet_scarecrow_lock", "Pet_scarecrow_idle", "Pet_scarecrow_left", "Pet_scarecrow_right", "Pet_scarecrow_name", "Pet_scarecrow_popup", "Pet_scarecrow_drop", 2500, new List<int> { 24000, 36000 });
        g_mapPetInfo[PET_ID.PET_FROG] = new PetAniInfo(PET_ID.PET_FROG, "Pet_frog_lock", "Pet_frog_idle", "Pet_frog_left", "Pet_frog_right", "Pet_frog_name", "Pet_frog_popup", "Pet_frog_drop", 2500, new List<int> { 24000, 36000 });

        // The city has a zero threshold and zero price. Jungle differs from the other three listed
        // maps in both threshold and price.
        g_mapMapInfo = new Dictionary<MAP_ID, MapAniInfo>();
        g_mapMapInfo[MAP_ID.MAP_CITY] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 0, 0);
        g_mapMapInfo[MAP_ID.MAP_JUNGLE] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 100000, 2000);
        g_mapMapInfo[MAP_ID.MAP_SPACECITY] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 5000);
        g_mapMapInfo[MAP_ID.MAP_TOWER] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 5000);
        g_mapMapInfo[MAP_ID.MAP_TREE] = new MapAniInfo(UNLOCK_TYPE.TOTAL, 200000, 5000);

        // Copies the saved selections so the rest of the game reads them from this class.
        g_SelectCharacter = Singleton<UserData>.Instance.selectedCharID;
        g_SelectPet = Singleton<UserData>.Instance.selectedPetID;
        g_SelectMap = Singleton<UserData>.Instance.selectedMapID;
        g_SelectMode = Singleton<UserData>.Instance.selectedModeID;

        g_UIScene = UI_SCENE.UI_START;
        g_bChangeUI = true;
        g_bFailed = false;

        // Each new session starts with the gauge at its midpoint, no game in progress and no
        // pause.
        g_fGuage = 0.5f;
        g_bGamePlay = false;

        // Settings are copied from UserData, so a later change made here must be saved separately
        // to survive a restart.
        g_bVibration = Singleton<UserData>.Instance.bVibration;
        g_bSound = Singleton<UserData>.Instance.bSound;
        g_bMusic = Singleton<UserData>.Instance.bMusic;
        g_bSwap = Singleton<UserData>.Instance.bSwap;
        g_bPause = false;

        // The ad counter starts at 0 every session, so it is not carried between launches.
        g_nUnityAdsCount = 0;
        g_nUnityAdsMax = 2;
        g_nUnityAdsPercent = 50;

        g_nGameCount = 0;
        g_nVideoCount = 0;

        // Both timers share one starting point. The popup flags start cleared so that neither
        // popup is treated as active.
        _startTime = Time.time;
        _startTimeUnityAds = Time.time;
        _isActiveReviewPopup = false;
        _isActiveRewardPopup = false;

        // 언어 설정. 
        Singleton<LanguageMgr>.Instance.AppLanguageType("ko"); 
        // Fills the language texts after the app language is chosen on the line above. The order
        // matters because the texts are loaded for whichever language is set.
        Singleton<LanguageMgr>.Instance.LanguageText();

        // 조건달성과 다이얼로그 각 업데이트 
        if (!Singleton<UserData>.Instance.iconDictionary[ICON_ID.INIT_COUNT])
        {
            // 조건업데이트.
            if (Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TOWER] > 10000)
            {
                // Each of the three counters is cut down to 10000, the ConditionCount used by the
                // princess, cyborg and witch. A value of 25000 becomes 10000. The JUNGLE, KUNGFU,
                // SPECIAL and MAGICAN counters are left as they are.
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TOWER] = 10000;
            }

            if (Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_SPACECITY] > 10000)
            {
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_SPACECITY] = 10000;
            }

            if (Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TREE] > 10000)
            {
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TREE] = 10000;
            }

            // 팝업 업데이트.
            Singleton<UserData>.Instance.iconDictionary[ICON_ID.INIT_COUNT] = true;
            // The flag is set before saving so that the cap and the flag are written in the same
            // save. On later launches this block is then skipped.
            Debug.Log("CONDITION UPDATE");

            // Both dictionaries are serialised to strings and staged. updateSaveData is called
            // last to commit the staged values.
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CONDITION, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.conditionDictionary));
            Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ICON_NEW, Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.iconDictionary));
            Singleton<SaveData>.Instance.updateSaveData();

        }
        else
        {
            // Reached on every launch after the first one that applied the cap.
            Debug.Log("CONDITION NOT UPDATE");
        }
    }

    /// <summary>
    /// Returns true if the unlock condition is met now, or if UserData already marks the character
    /// as unlocked. The condition is evaluated first in every case, so an ID with no table entry
    /// throws even when UserData has a flag for it.
    /// </summary>
    public bool getIsUnlockCharacter(CHAR_ID charID)
    {
        bool result = getIsUnlockCharacterCondition(charID);

        // The stored flag overrides a condition that no longer holds. For example, a total-score
        // character stays unlocked even if the total value later drops below its threshold.
        if (Singleton<UserData>.Instance.charDictionary[charID] == true)
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Checks only the progress rule in the character's table entry, never the stored unlock flag.
    /// If no branch matches, the result stays false.
    /// </summary>
    public bool getIsUnlockCharacterCondition(CHAR_ID charID)
    {
        int userBest = Singleton<UserData>.Instance.BestScore;
        int Total = Singleton<UserData>.Instance.TotalScore;
        bool result = false;

        // Throws KeyNotFoundException for CHAR_NON, CHAR_MAX or any ID not added in Awake.
        UNLOCK_TYPE type = CharacterPath[charID].unlockType;

        // The comparison is inclusive. For the sheriff, a best score of exactly 200 unlocks.
        if (type == UNLOCK_TYPE.BEST)
        {
            if (userBest >= CharacterPath[charID].BestCount)
            {
                result = true;
            }
        }
        else if (type == UNLOCK_TYPE.TOTAL)
        {
            // Also inclusive. The plumber unlocks at a total of 5000.
            if (Total >= CharacterPath[charID].TotalCont)
            {
                result = true;
            }
        }
        else if (type == UNLOCK_TYPE.PET)
        {
            // Delegates to _isUnlockPetCondition, which needs every listed pet to pass.
            result = _isUnlockPetCondition(charID);
        }
        else if (type == UNLOCK_TYPE.DAY)
        {
            // The extra charID test means that any other character given UNLOCK_TYPE.DAY never
            // unlocks through this branch. The WEEK and GAMEOVER branches below work the same way
            // for their own characters.
            if (charID == CHAR_ID.CHAR_KUNGFU &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_KUNGFU] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
        }
        else if (type == UNLOCK_TYPE.WEEK)
        {
            if (charID == CHAR_ID.CHAR_MAGICIAN &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_MAGICAN] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
        }
        else if (type == UNLOCK_TYPE.GAMEOVER)
        {
            if (charID == CHAR_ID.CHAR_SPECIAL &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_SPECIAL] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
        }
        else if (type == UNLOCK_TYPE.MAP)
        {
            // Each MAP character is matched to one counter. Only the first matching charID is
            // tested, so a MAP-type character not listed here returns false.
            if (charID == CHAR_ID.CHAR_PRINCESS &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TOWER] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
            else if (charID == CHAR_ID.CHAR_HUNTER &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_JUNGLE] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
            else if (charID == CHAR_ID.CHAR_CYBORG &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_SPACECITY] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
            else if (charID == CHAR_ID.CHAR_WITCH &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TREE] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
            else if (charID == CHAR_ID.CHAR_WOLFGIRL &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_JUNGLE] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
            else if (charID == CHAR_ID.CHAR_KNIGHT &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TOWER] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
            else if (charID == CHAR_ID.CHAR_ALIEN &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_SPACECITY] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
            else if (charID == CHAR_ID.CHAR_TROUBADO &&
                Singleton<UserData>.Instance.conditionDictionary[CHAR_CONDITION.CONDITION_TREE] >=
                Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
        }else if(type == UNLOCK_TYPE.TIME)
        {
            // A stored TimeScore of 0 never unlocks. Any other value must be at or below
            // ConditionCount. With a ConditionCount of 60, a TimeScore of 45 unlocks and 75 does
            // not.
            if (Singleton<UserData>.Instance.TimeScore != 0 && Singleton<UserData>.Instance.TimeScore <= Singleton<GameData>.Instance.CharacterPath[charID].ConditionCount)
            {
                result = true;
            }
        }

        return result;
    }
    /// <summary>
    /// Starts from true and clears the result when any listed pet fails. A character whose list is
    /// empty therefore passes.
    /// </summary>
    bool _isUnlockPetCondition(CHAR_ID charID)
    {
        bool result = true;
        Dictionary<PET_ID, int> condition = CharacterPath[charID].getPetCondition();

        foreach (var item in condition)
        {
            // Uses a strict comparison: with a required value of 2, a pet at level 2 fails and a
            // pet at level 3 passes.
            if (Singleton<UserData>.Instance.getPetLevel(item.Key) <= item.Value)
            {
                result = false;
            }
        }

        // Returns the same value as result.
        if(result)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Throws KeyNotFoundException for a pet ID with no table entry. The returned list is the one
    /// stored in the table.
    /// </summary>
    public List<int> getPetEvolutionCount(PET_ID petID)
    {
        return g_mapPetInfo[petID].evolutionList;
    }

    /// <summary>
    /// Reads ownership only from UserData. Price and evolution data in the pet table play no part
    /// in this.
    /// </summary>
    public bool getIsUnlockPet(PET_ID petID)
    {
        return Singleton<UserData>.Instance.getPetInfo(petID).isGet;
    }

    /// <summary>
    /// Unlock state comes straight from UserData.mapDictionary. The thresholds in the map table are
    /// not consulted.
    /// </summary>
    public bool getIsUnlockMap(MAP_ID mapID)
    {
        return Singleton<UserData>.Instance.mapDictionary[mapID];
    }

    /// <summary>
    /// Builds a sprite name from a per-pet prefix, the level number and an on/off suffix. For
    /// example, PET_CAT at level 2 with isOn true gives "ui_evo_cat2_on".
    /// </summary>
    public string getPetEvolutionIconName(PET_ID petID, int level, bool isOn)
    {
        string name = string.Empty;

        switch (petID)
        {
            // IDs with no case here leave the prefix empty, so PET_EMPTY at level 1, off, yields
            // "1_off".
            case PET_ID.PET_DOG:
                name = "ui_evo_dog";
                break;
            case PET_ID.PET_CAT:
                name = "ui_evo_cat";
                break;
            case PET_ID.PET_FLOWER:
                name = "ui_evo_flower";
                break;
            case PET_ID.PET_GORILLA:
                name = "ui_evo_gorilla";
                break;
            case PET_ID.PET_PENGUIN:
                name = "ui_evo_penguin";
                break;
            case PET_ID.PET_PIG:
                name = "ui_evo_pig";
                break;
            case PET_ID.PET_SNAIL:
                name = "ui_evo_snail";
                break;
            case PET_ID.PET_PARROT:
                name = "ui_evo_parrot";
                break;
            case PET_ID.PET_TUNA:
                name = "ui_evo_tuna";
                break;
            case PET_ID.PET_RABBIT:
                name = "ui_evo_rabbit";
                break;
            case PET_ID.PET_DINOSAUR:
                name = "ui_evo_dinosaur";
                break;
            case PET_ID.PET_ROBOT:
                name = "ui_evo_robot";
                break;
            case PET_ID.PET_CHAMELEON:
                name = "ui_evo_chameleon";
                break;
            case PET_ID.PET_TREE:
                name = "ui_evo_tree";
                break;
            case PET_ID.PET_KANGAROO:
                name = "ui_evo_kangaroo";
                break;
            case PET_ID.PET_SCARECROW:
                name = "ui_evo_scarecrow";
                break;
            case PET_ID.PET_FROG:
                name = "ui_evo_frog";
                break;
        }

        // isOn only selects the final suffix, and the level is inserted exactly as given, with no
        // range check.
        string isOnText = "off";
        if(isOn)
        {
            isOnText = "on";
        }

        // The level is joined to the prefix with no separator, and the underscore comes before the
        // state. So level 10 gives "ui_evo_dog10_off", which is different from level 1 plus
        // "0_off".
        name = name + level + "_" + isOnText; 
        return name;
    }
}
