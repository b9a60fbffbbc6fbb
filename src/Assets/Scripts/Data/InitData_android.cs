/*
 * Restores the Android player's state into the shared UserData singleton from the SaveData string
 * store, then writes it all back. initData first sets the default map. If save data exists, it
 * reads each key as a string: an empty string means the key is missing and a default is used,
 * numbers and booleans go through Convert, and dictionaries are decoded from Base64
 * BinaryFormatter blobs and then filled in for any enum members they lack. Otherwise _initSaveData
 * puts new-player values into UserData. Both paths then share the daily condition counters, the
 * last-visit day stamp and the map-unlock fill, and _updateSaveData turns the result back into
 * strings for SaveData.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Used as Singleton&lt;InitData_android&gt;.Instance and holds no fields of its own, so every call
/// reads and writes only the UserData and SaveData singletons.
/// </summary>
public class InitData_android : Singleton<InitData_android>
{
    /// <summary>
    /// Fills UserData in place and ends by saving it. Calling it a second time on the same day
    /// re-reads the store but leaves the condition counters unchanged, because the stored lateDay
    /// already equals today's DayOfYear.
    /// </summary>
    public void initData()
    {
        UserData userData = Singleton<UserData>.Instance;

        // Set before the branch because only the loading path can replace it and _initSaveData
        // leaves it alone, so a new player starts on MAP_CITY.
        userData.selectedMapID = GameData.MAP_ID.MAP_CITY;

        // existSaveData chooses between reading every key below and writing new-player defaults in
        // _initSaveData. No value is taken from both paths.
        if (Singleton<SaveData>.Instance.existSaveData() == true)
        {
            // CHARACTER
            String strChar = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SELECTED_CHARACTER);
            // String.Empty stands for a missing key. A stored string that is present but not
            // numeric makes Convert.ToInt32 throw a FormatException, and the rest of initData does
            // not run.
            if (strChar == String.Empty)
                userData.selectedCharID = GameData.CHAR_ID.CHAR_SALESMAN;
            else
                userData.selectedCharID = (GameData.CHAR_ID)Convert.ToInt32(strChar);

            // PET
            String strPet = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SELECTED_PET);
            if (strPet == String.Empty)
                userData.selectedPetID = GameData.PET_ID.PET_EMPTY;
            else
                userData.selectedPetID = (GameData.PET_ID)Convert.ToInt32(strPet);

            // Total Score
            String strTScore = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.TOTAL_SCORE);
            if (strTScore == String.Empty)
                userData.TotalScore = 0;
            else
                userData.TotalScore = Convert.ToInt32(strTScore);

            // Best Score
            String strBScore = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BEST_SCORE);
            if (strBScore == String.Empty)
                userData.BestScore = 0;
            else
                userData.BestScore = Convert.ToInt32(strBScore);

            String strPlayCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.PLAY_COUNT);
            if (strPlayCount == String.Empty)
                userData.PlayCount = 0;
            else
                userData.PlayCount = Convert.ToInt32(strPlayCount);

            // IS_ON_MUSIC
            String strBGM = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_ON_BGM);
            // Convert.ToBoolean accepts "True" and "False" without regard to case, which matches
            // what bool.ToString writes in _updateSaveData. A missing key turns the option on.
            if (strBGM == String.Empty)
                userData.bMusic = true;
            else
                userData.bMusic = Convert.ToBoolean(strBGM);

            // IS_ON_SOUND
            String strSound = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_ON_EFFECT);
            if (strSound == String.Empty)
                userData.bSound = true;
            else
                userData.bSound = Convert.ToBoolean(strSound);

            // IS_ON_VIBRATION
            String strVibrator = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_ON_VIBRATOR);
            if (strVibrator == String.Empty)
                userData.bVibration = true;
            else
                userData.bVibration = Convert.ToBoolean(strVibrator);

            // IS_ON_SWAP
            String strSwap = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.IS_ON_SWAP);
            if (strSwap == String.Empty)
                userData.bSwap = true;
            else
                userData.bSwap = Convert.ToBoolean(strSwap);

            // Coin Count
            String strCoinCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.COIN_COUNT);
            // A missing coin key starts the player with 100 coins, the same amount _initSaveData
            // gives a new save.
            if (strCoinCount == String.Empty)
                userData.coinCount = 100;
            else
                userData.coinCount = Convert.ToInt32(strCoinCount);

            // Coin Incentive
            String strCoinIncentive = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.COIN_INCENTIVE);
            if (strCoinIncentive == String.Empty)
                userData.coinIncentive = 0;
            else
                userData.coinIncentive = Convert.ToInt32(strCoinIncentive);

            // Tapjoy Incentive
            String strTapjoyIncentive = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.TAPJOY_INCENTIVE);
            if (strTapjoyIncentive == String.Empty)
                userData.tapjoyIncentive = 0;
            else
                userData.tapjoyIncentive = Convert.ToInt32(strTapjoyIncentive);

            // Icon Dictionary
            String strIconNew = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.ICON_NEW);
            if (strIconNew != String.Empty)
            {
                // Each dictionary is stored as Base64 text of a BinaryFormatter stream, with
                // SaveData.DictionaryBinder set as the binder that maps type names while
                // deserialising. The result is cast to the exact generic type, so a blob holding
                // another type throws InvalidCastException.
                BinaryFormatter bf = new BinaryFormatter { Binder = new SaveData.DictionaryBinder() };
                MemoryStream memStream = new MemoryStream(Convert.FromBase64String(strIconNew));
                userData.iconDictionary = (Dictionary<GameData.ICON_ID, bool>)bf.Deserialize(memStream);
            }

            // Adds enum members that the stored blob lacks, so a later lookup by any ICON_ID finds
            // a key, while stored entries keep their values. When the key is empty, this runs on
            // whatever iconDictionary UserData already held.
            foreach (GameData.ICON_ID eId in Enum.GetValues(typeof(GameData.ICON_ID)))
            {
                if (!userData.iconDictionary.ContainsKey(eId))
                {
                    userData.iconDictionary[eId] = false;
                }
            }

            // Pet Dictionary
            String strUserPet = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.USER_PET);
            if (strUserPet != String.Empty)
            {
                BinaryFormatter bf = new BinaryFormatter { Binder = new SaveData.DictionaryBinder() };
                MemoryStream memStream = new MemoryStream(Convert.FromBase64String(strUserPet));
                userData.petDictionary = (Dictionary<GameData.PET_ID, String>)bf.Deserialize(memStream);
            }

            // Missing pets are added with PET_DOG as "1/0" and every other pet as "0/0", the same
            // values _initSaveData uses for a new save.
            foreach (GameData.PET_ID eId in Enum.GetValues(typeof(GameData.PET_ID)))
            {
                if (!userData.petDictionary.ContainsKey(eId))
                {
                    if (eId == GameData.PET_ID.PET_DOG)
                    {
                        userData.petDictionary[eId] = "1/0";
                    }
                    else
                    {
                        userData.petDictionary[eId] = "0/0";
                    }
                }
            }

            // Character Dictionary
            String strUserChar = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.USER_CHARACTER);
            if (strUserChar != String.Empty)
            {
                BinaryFormatter bf = new BinaryFormatter { Binder = new SaveData.DictionaryBinder() };
                MemoryStream memStream = new MemoryStream(Convert.FromBase64String(strUserChar));
                userData.charDictionary = (Dictionary<GameData.CHAR_ID, bool>)bf.Deserialize(memStream);
            }
            // Unlike _initSaveData, this fill does not skip CHAR_NON or CHAR_MAX, so a loaded
            // dictionary can gain them as false. CHAR_SALESMAN is added as true, which keeps the
            // default selected character present.
            foreach (GameData.CHAR_ID eId in Enum.GetValues(typeof(GameData.CHAR_ID)))
            {
                if (!userData.charDictionary.ContainsKey(eId))
                {
                    if (eId == GameData.CHAR_ID.CHAR_SALESMAN)
                    {
                        userData.charDictionary[eId] = true;
                    }
                    else
                    {
                        userData.charDictionary[eId] = false;
                    }
                }
            }

            // Condition Dictionary
            String strCond = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.CONDITION);
            if (strCond != String.Empty)
            {
                BinaryFormatter bf = new BinaryFormatter { Binder = new SaveData.DictionaryBinder() };
                MemoryStream memStream = new MemoryStream(Convert.FromBase64String(strCond));
                userData.conditionDictionary = (Dictionary<GameData.CHAR_CONDITION, int>)bf.Deserialize(memStream);
            }

            // Every CHAR_CONDITION must be a key, because the ++ on the indexer further down
            // throws KeyNotFoundException when the key is absent.
            foreach (GameData.CHAR_CONDITION eId in Enum.GetValues(typeof(GameData.CHAR_CONDITION)))
            {
                if (!userData.conditionDictionary.ContainsKey(eId))
                {
                    userData.conditionDictionary[eId] = 0;
                }
            }

            // NOW LOGIN TIME
            userData.lateWeek = String.Empty;
            String strLateWeek = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.LATE_WEEK);
            if (strLateWeek != String.Empty)
            {
                userData.lateWeek = strLateWeek;
                UnityEngine.Debug.Log("LATE WEEK = " + userData.lateWeek);
            }

            // -1 means no previous visit. The new-day check below treats lateDay < 0 as a new day
            // on its own.
            userData.lateDay = -1;
            String strLateDay = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.LATE_DAY);
            if (strLateDay != String.Empty)
            {
                userData.lateDay = Convert.ToInt32(strLateDay);
                UnityEngine.Debug.Log("LATE DAY = " + userData.lateDay);
            }

            userData.lateYear = -1;
            String strLateYear = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.LATE_YEAR);
            if (strLateYear != String.Empty)
            {
                userData.lateYear = Convert.ToInt32(strLateYear);
                UnityEngine.Debug.Log("LATE YEAR = " + userData.lateYear);
            }

            // SELECTED MAP
            String strSelectedMap = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SELECTED_MAP);
            // Without a stored value, the MAP_CITY set at the top of initData stays.
            if (strSelectedMap != String.Empty)
                userData.selectedMapID = (GameData.MAP_ID)Convert.ToInt32(strSelectedMap);

            // MAP INFO
            String strMap = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.USER_MAP);
            if (strMap != String.Empty)
            {
                BinaryFormatter bf = new BinaryFormatter { Binder = new SaveData.DictionaryBinder() };
                MemoryStream memStream = new MemoryStream(Convert.FromBase64String(strMap));
                // mapDictionary is not filled in for missing maps here. The map loop after the
                // branch does that for both the load and the new-save paths.
                Singleton<UserData>.Instance.mapDictionary = (Dictionary<GameData.MAP_ID, bool>)bf.Deserialize(memStream);
            }

            // BONUS COUNT
            userData.bonusCount = 0;
            String strBonusCount = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.BONUS_COUNT);
            if (strBonusCount != String.Empty)
                userData.bonusCount = Convert.ToInt32(strBonusCount);

            // SELECTED MODE
            userData.selectedModeID = GameData.MODE_ID.NORMAL;
            String strModeId = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.SELECTED_MODE);
            if (strModeId != String.Empty)
                userData.selectedModeID = (GameData.MODE_ID)Convert.ToInt32(strModeId);

            // TIME SCORE
            userData.TimeScore = 0;
            String strTimeScore = Singleton<SaveData>.Instance.getData(SaveData.SAVE_DATA.TIME_SCORE);
            if (strTimeScore != String.Empty)
            {
                userData.TimeScore = Convert.ToInt32(strTimeScore);
                UnityEngine.Debug.Log("TIME SCORE = " + userData.TimeScore);
            }
        }
        else
        {
            // Reached only when no save exists. It sets lateDay and lateYear to -1, so the checks
            // below count this first start as a new day.
            _initSaveData();
        }

        // NOW_TIME
        String strNowWeek = System.DateTime.Today.DayOfWeek.ToString();
        // DayOfYear runs from 1 to 366 and starts again each year, which is why both checks below
        // also compare the year.
        Int32 nowDay = System.DateTime.Today.DayOfYear;
        Int32 nowYear = System.DateTime.Today.Year;
        UnityEngine.Debug.Log("NOW WEEK = " + strNowWeek);
        UnityEngine.Debug.Log("NOW DAY = " + nowDay);
        UnityEngine.Debug.Log("NOW YEAR = " + nowYear);

        // 1일 1번 1벌
        if (userData.lateDay < 0 || (nowYear > userData.lateYear) || ((nowYear == userData.lateYear) && (nowDay > userData.lateDay)))
        {
            // Counts each new calendar day once. With lateYear equal to nowYear, lateDay 40 and
            // nowDay 41, the counter goes up, but a second start on day 41 does not. A change of
            // year counts even when nowDay is lower, for example lateDay 365 and nowDay 1.
            userData.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU]++;
        }
        // 주말에 1벌
        String strHoliday = "Saturday";
        // The same new-day test, but without the lateDay < 0 clause and also requiring a Saturday.
        // DayOfWeek.ToString returns the enum name, so the match does not depend on culture. On a
        // first run lateYear is -1, so nowYear > lateYear holds and a first start on a Saturday
        // also counts.
        if (((nowYear > userData.lateYear) || ((nowYear == userData.lateYear) && (nowDay > userData.lateDay))) && (strNowWeek == strHoliday))
        {
            userData.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_MAGICAN]++;
        }
        // The stamp is written only after both checks, because they compare against the previous
        // visit. Stamping first would make today equal the last visit, and neither counter could
        // rise.
        userData.lateDay = nowDay;
        userData.lateWeek = strNowWeek;
        userData.lateYear = nowYear;

        // INIT UNLOCK MAP
        foreach (GameData.MAP_ID eId in Enum.GetValues(typeof(GameData.MAP_ID)))
        {
            // Adds only the maps that are missing, with MAP_CITY unlocked and the rest locked, so
            // stored unlock flags are kept. On the new-save path this is what fills the whole map
            // dictionary.
            if (!userData.mapDictionary.ContainsKey(eId))
            {
                if (eId == GameData.MAP_ID.MAP_CITY)
                {
                    userData.mapDictionary[eId] = true;
                }
                else
                {
                    userData.mapDictionary[eId] = false;
                }
            }
        }

        // Saves the updated state, including today's stamp, so the next start treats today as the
        // previous visit.
        _updateSaveData();
    }

    /// <summary>
    /// Converts each UserData field to the string form that initData parses back: enum IDs as their
    /// integer value, numbers and booleans through ToString, and dictionaries through
    /// getDictionaryToString. updateSaveData is called once, after every setData.
    /// </summary>
    void _updateSaveData()
    {
        // CHARACTER
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_CHARACTER,
            Convert.ToInt32(Singleton<UserData>.Instance.selectedCharID).ToString());

        // TOTAL SCORE
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.TOTAL_SCORE, Singleton<UserData>.Instance.TotalScore.ToString());

        // BEST SCORE
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.BEST_SCORE, Singleton<UserData>.Instance.BestScore.ToString());

        // CHARACTER ICON
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.ICON_NEW,
            Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.iconDictionary));

        // PET
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.SELECTED_PET,
            Convert.ToInt32(Singleton<UserData>.Instance.selectedPetID).ToString());

        // PLAY COUNT
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.PLAY_COUNT, Singleton<UserData>.Instance.PlayCount.ToString());

        // BGM ON / OFF
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_BGM, Singleton<UserData>.Instance.bMusic.ToString());

        // SOUND ON / OFF
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_EFFECT, Singleton<UserData>.Instance.bSound.ToString());

        // VIBRATION ON / OFF
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_VIBRATOR, Singleton<UserData>.Instance.bVibration.ToString());

        // SWAP ON / OFF
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.IS_ON_SWAP, Singleton<UserData>.Instance.bSwap.ToString());

        // COIN COUNT
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_COUNT, Singleton<UserData>.Instance.coinCount.ToString());

        // COIN INCENTIVE
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.COIN_INCENTIVE, Singleton<UserData>.Instance.coinIncentive.ToString());

        // CHARACTER
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_CHARACTER,
            Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.charDictionary));

        // PET INFO
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.USER_PET,
            Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.petDictionary));

        // CONDITION INFO
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.CONDITION,
            Singleton<SaveData>.Instance.getDictionaryToString(Singleton<UserData>.Instance.conditionDictionary));

        // LATE TIME
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LATE_DAY, Singleton<UserData>.Instance.lateDay.ToString());
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LATE_YEAR, Singleton<UserData>.Instance.lateYear.ToString());
        // lateWeek is set from DayOfWeek in initData before this runs, so it holds a day name here
        // rather than String.Empty.
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LATE_WEEK, Singleton<UserData>.Instance.lateWeek);

        // VERSION
        Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.VERSION, "1.0.9");

        // Comes last, after every key above has been passed to setData.
        Singleton<SaveData>.Instance.updateSaveData();
    }

    /// <summary>
    /// Resets UserData to new-player values for the path where no save exists. It writes nothing to
    /// SaveData; that happens in the _updateSaveData call at the end of initData. Each dictionary
    /// is cleared before it is refilled, which drops any entries UserData held earlier.
    /// </summary>
    void _initSaveData()
    {
        Singleton<UserData>.Instance.selectedCharID = GameData.CHAR_ID.CHAR_SALESMAN;
        Singleton<UserData>.Instance.TotalScore = 0;
        Singleton<UserData>.Instance.BestScore = 0;
        Singleton<UserData>.Instance.selectedPetID = GameData.PET_ID.PET_EMPTY;
        Singleton<UserData>.Instance.PlayCount = 0;
        Singleton<UserData>.Instance.bMusic = true;
        Singleton<UserData>.Instance.bSound = true;
        // Vibration and swap start off here, while the loading path turns them on when their keys
        // are missing.
        Singleton<UserData>.Instance.bVibration = false;
        Singleton<UserData>.Instance.bSwap = false;
        Singleton<UserData>.Instance.coinCount = 100;
        Singleton<UserData>.Instance.coinIncentive = 0;

        // -1 for both lateDay and lateYear makes the first run pass the new-day tests in initData.
        Singleton<UserData>.Instance.lateDay = -1;
        Singleton<UserData>.Instance.lateYear = -1;
        Singleton<UserData>.Instance.lateWeek = String.Empty;

        Singleton<UserData>.Instance.iconDictionary.Clear();
        foreach (GameData.ICON_ID eId in Enum.GetValues(typeof(GameData.ICON_ID)))
        {
            Singleton<UserData>.Instance.iconDictionary[eId] = false;
        }

        Singleton<UserData>.Instance.petDictionary.Clear();
        foreach (GameData.PET_ID eId in Enum.GetValues(typeof(GameData.PET_ID)))
        {
            if (eId == GameData.PET_ID.PET_DOG)
            {
                Singleton<UserData>.Instance.petDictionary[eId] = "1/0";
            }
            else
            {
                Singleton<UserData>.Instance.petDictionary[eId] = "0/0";
            }
        }

        Singleton<UserData>.Instance.charDictionary.Clear();
        foreach (GameData.CHAR_ID eId in Enum.GetValues(typeof(GameData.CHAR_ID)))
        {
            // CHAR_NON and CHAR_MAX are kept out of a new character dictionary, and only
            // CHAR_SALESMAN starts unlocked.
            if (eId == GameData.CHAR_ID.CHAR_NON) continue;
            if (eId == GameData.CHAR_ID.CHAR_MAX) continue;
            if (eId == GameData.CHAR_ID.CHAR_SALESMAN)
            {
                Singleton<UserData>.Instance.charDictionary[eId] = true;
            }
            else
            {
                Singleton<UserData>.Instance.charDictionary[eId] = false;
            }
        }

        // The condition dictionary is not cleared. Instead every CHAR_CONDITION is set to 0, which
        // also provides the keys that the increments in initData need.
        foreach (GameData.CHAR_CONDITION eId in Enum.GetValues(typeof(GameData.CHAR_CONDITION)))
        {
            Singleton<UserData>.Instance.conditionDictionary[eId] = 0;
        }
    }
}
