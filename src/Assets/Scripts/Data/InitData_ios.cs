/*
 * Restores the iOS player's state into the UserData singleton from ES2 key-value storage. Each
 * value is loaded only when ES2.Exists reports its key, and otherwise a default is used. Several
 * defaults (icons, coins, characters, pets) are saved as soon as they are created, so later starts
 * load them instead. Dictionaries are then filled in for enum members they lack. The daily and
 * Saturday condition counters are raised by comparing today with the stored last visit, and only
 * that stamp and the condition dictionary are saved at the end.
 */
using UnityEngine;
using System;

/// <summary>
/// Used as Singleton&lt;InitData_ios&gt;.Instance and holds no state of its own.
/// </summary>
public class InitData_ios : Singleton<InitData_ios>
{
    public void initData()
    {
        UserData userData = Singleton<UserData>.Instance;

        // The default is set first and is replaced only when the key exists.
        userData.selectedCharID = GameData.CHAR_ID.CHAR_SALESMAN;
        if (ES2.Exists("character") == true)
            userData.selectedCharID = ES2.Load<GameData.CHAR_ID>("character");

        if (ES2.Exists("totalScore") == true)
        {
            userData.TotalScore = ES2.Load<Int32>("totalScore");
            Debug.Log("TotalScore : " + userData.TotalScore);
        }

        if (ES2.Exists("bestScore") == true)
        {
            userData.BestScore = ES2.Load<Int32>("bestScore");
            Debug.Log("BestScore : " + userData.BestScore);
        }

        if (ES2.Exists("IconNew") == true)
        {
            userData.iconDictionary = ES2.LoadDictionary<GameData.ICON_ID, Boolean>("IconNew");
        }
        else
        {
            foreach (GameData.ICON_ID eId in Enum.GetValues(typeof(GameData.ICON_ID)))
            {
                userData.iconDictionary[eId] = false;
            }
            // Saved at once, so later starts take the load branch.
            ES2.Save<GameData.ICON_ID, Boolean>(userData.iconDictionary, "IconNew");
        }

        if (ES2.Exists("selectedpet") == true)
        {
            userData.selectedPetID = ES2.Load<GameData.PET_ID>("selectedpet");
        }
        else
        {
            // TotalScore is loaded above, so the choice depends on the saved score: 5000 gives
            // PET_DOG, while 4999 gives PET_EMPTY and calls updateIconNew for the pet-shop icon.
            // iconDictionary is already set by this point.
            if (userData.TotalScore >= 5000)
            {
                userData.selectedPetID = GameData.PET_ID.PET_DOG;
            }
            else
            {
                userData.selectedPetID = GameData.PET_ID.PET_EMPTY;

                userData.updateIconNew(GameData.ICON_ID.ICON_PET_SHOP);
            }
        }

        if (ES2.Exists("playCount") == true)
            userData.PlayCount = ES2.Load<Int32>("playCount");

        if (ES2.Exists("music") == true)
            userData.bMusic = ES2.Load<Boolean>("music");
        else
            userData.bMusic = true;

        if (ES2.Exists("sound") == true)
            userData.bSound = ES2.Load<Boolean>("sound");
        else
            userData.bSound = true;

        if (ES2.Exists("vibration") == true)
            userData.bVibration = ES2.Load<Boolean>("vibration");
        else
            userData.bVibration = false;

        if (ES2.Exists("swap") == true)
            userData.bSwap = ES2.Load<Boolean>("swap");
        else
            userData.bSwap = false;

        if (ES2.Exists("coinCount") == true)
        {
            userData.coinCount = ES2.Load<Int32>("coinCount");
        }
        else
        {
            userData.coinCount = 100;
             // Saved only when it is created, so the starting 100 coins come from this branch only
             // once.
             ES2.Save<Int32>(userData.coinCount, "coinCount");
        }

        if (ES2.Exists("coinIncentive") == true)
        {
            userData.coinIncentive = ES2.Load<Int32>("coinIncentive");
        }
        else
        {
            userData.coinIncentive = 0;
            // This call runs only on the default branch, after coinIncentive has been set to 0.
            userData.updateCoinIncentive();
        }
 
        if (ES2.Exists("UserCharacter") == true)
        {
            userData.charDictionary = ES2.LoadDictionary<GameData.CHAR_ID, Boolean>("UserCharacter");
        }
        else
        {
            foreach (GameData.CHAR_ID eId in Enum.GetValues(typeof(GameData.CHAR_ID)))
            {
                // CHAR_NON and CHAR_MAX are left out of a new dictionary, but the fill loop below
                // adds them as false.
                if (eId == GameData.CHAR_ID.CHAR_NON) continue;
                if (eId == GameData.CHAR_ID.CHAR_MAX) continue;

                if (eId == GameData.CHAR_ID.CHAR_SALESMAN)
                {
                    userData.charDictionary[eId] = true;
                }
                else
                {
                    userData.charDictionary[eId] = false;
                }
            }
            ES2.Save<GameData.CHAR_ID, Boolean>(userData.charDictionary, "UserCharacter");
        }

        // Gives every CHAR_ID a key, whether it came from storage or from the defaults just built.
        // Missing entries are added as locked.
        foreach (GameData.CHAR_ID eId in Enum.GetValues(typeof(GameData.CHAR_ID)))
        {
            if (!userData.charDictionary.ContainsKey(eId))
            {
                userData.charDictionary[eId] = false;
            }
        }

        if (ES2.Exists("PetInfo") == true)
        {
            userData.petDictionary = ES2.LoadDictionary<GameData.PET_ID, String>("PetInfo");
        }
        else
        {
            foreach (GameData.PET_ID eId in Enum.GetValues(typeof(GameData.PET_ID)))
            {
                if (eId == GameData.PET_ID.PET_DOG)
                {
                    userData.petDictionary[eId] = "1/0";
                }
                else
                {
                    userData.petDictionary[eId] = "0/0";
                }
                Debug.Log("PET UNLOCK = " + userData.petDictionary[eId]);
            }
            ES2.Save<GameData.PET_ID, String>(userData.petDictionary, "PetInfo");
        }

        foreach (GameData.ICON_ID eId in Enum.GetValues(typeof(GameData.ICON_ID)))
        {
            if (!userData.iconDictionary.ContainsKey(eId))
            {
                userData.iconDictionary[eId] = false;
            }
        }

        // Missing pets are filled in as "0/0", PET_DOG included. The new-dictionary branch above
        // is the only place PET_DOG gets "1/0".
        foreach (GameData.PET_ID eId in Enum.GetValues(typeof(GameData.PET_ID)))
        {
            if (!userData.petDictionary.ContainsKey(eId))
            {
                userData.petDictionary[eId] = "0/0";
            }
        }

        if (ES2.Exists("ConditionInfo") == true)
        {
            userData.conditionDictionary = ES2.LoadDictionary<GameData.CHAR_CONDITION, Int32>("ConditionInfo");
        }
        // Every condition needs a key, because the ++ below throws KeyNotFoundException when the
        // key is missing.
        foreach (GameData.CHAR_CONDITION eId in Enum.GetValues(typeof(GameData.CHAR_CONDITION)))
        {
            if (!userData.conditionDictionary.ContainsKey(eId))
            {
                userData.conditionDictionary[eId] = 0;
            }
        }

        // NOW LOGIN TIME
        userData.lateWeek = String.Empty;
        if (ES2.Exists("LateWeek") == true)
        {
            userData.lateWeek = ES2.Load<String>("LateWeek");
        }

        // -1 means no previous visit, which the daily check treats as a new day.
        userData.lateDay = -1;
        if (ES2.Exists("LateDay") == true)
        {
            userData.lateDay = ES2.Load<Int32>("LateDay");
        }

        userData.lateYear = -1;
        if (ES2.Exists("LateYear") == true)
        {
            userData.lateYear = ES2.Load<Int32>("LateYear");
        }

        // SELECTED MAP
        userData.selectedMapID = GameData.MAP_ID.MAP_CITY;
        if (ES2.Exists("selectedMapID") == true)
            userData.selectedMapID = ES2.Load<GameData.MAP_ID>("selectedMapID");

        if (ES2.Exists("MapInfo") == true)
        {
            userData.mapDictionary = ES2.LoadDictionary<GameData.MAP_ID, Boolean>("MapInfo");
        }

        // SELECTED MODE
        userData.selectedModeID = GameData.MODE_ID.NORMAL;
        if (ES2.Exists("selectedModeID") == true)
            userData.selectedModeID = ES2.Load<GameData.MODE_ID>("selectedModeID");

        // TIME SCORE
        userData.TimeScore = 0;
        if (ES2.Exists("timeScore") == true)
        {
            userData.TimeScore = ES2.Load<Int32>("timeScore");
        }

        // NOW_TIME
        String strNowWeek = System.DateTime.Today.DayOfWeek.ToString();
        Int32 nowDay = System.DateTime.Today.DayOfYear;
        Int32 nowYear = System.DateTime.Today.Year;
        Debug.Log("NOW WEEK = " + strNowWeek);
        Debug.Log("NOW DAY = " + nowDay);
        Debug.Log("NOW YEAR = " + nowYear);

        // 1일 1번 1벌
        if (userData.lateDay < 0 || (nowYear > userData.lateYear) || ((nowYear == userData.lateYear) && (nowDay > userData.lateDay)))
        {
            // Counts each new calendar day once. For example, lateYear equal to nowYear with
            // lateDay 40 and nowDay 41 raises the counter, and a year change counts even when
            // nowDay is lower.
            userData.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU]++;
        }
        // 주말에 1벌
        String strHoliday = "Saturday";
        // Requires a Saturday and a later day than the stored one. With no stored year, lateYear
        // is -1, so a first start on a Saturday counts.
        if (((nowYear > userData.lateYear) || ((nowYear == userData.lateYear) && (nowDay > userData.lateDay))) && (strNowWeek == strHoliday))
        {
            userData.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_MAGICAN]++;
        }
        // The stamp is updated only after both comparisons, because they read the previous visit.
        userData.lateDay = nowDay;
        userData.lateWeek = strNowWeek;
        userData.lateYear = nowYear;

        // INIT UNLOCK MAP
        foreach (GameData.MAP_ID eId in Enum.GetValues(typeof(GameData.MAP_ID)))
        {
            // Adds only missing maps, with MAP_CITY unlocked, so stored unlock flags are kept.
            // These additions are not saved here.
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

        // Only the day stamp and the condition counters are written at the end. Other values set
        // in this method are saved only in the branches above where their defaults were created.
        ES2.Save<String>(strNowWeek, "LateWeek");
        ES2.Save<Int32>(nowDay, "LateDay");
        ES2.Save<Int32>(nowYear, "LateYear");

        ES2.Save<GameData.CHAR_CONDITION, Int32>(userData.conditionDictionary, "ConditionInfo");
    }
}
