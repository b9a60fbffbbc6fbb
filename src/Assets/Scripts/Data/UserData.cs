/*
 * Holds the player's progress, choices and settings as a singleton component. Each update method
 * changes one value and saves it at once through SaveData. For a collection it writes the whole
 * dictionary, and on iPhone it also writes the value with Easy Save under a fixed key. Pets are
 * kept as strings of an owned flag and a count, which getPetInfo parses and getPetLevel turns into
 * an evolution level.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;
using System.Collections.Generic;

public class UserData : Singleton<UserData>
{
	public class PetInfo
	{
		public bool isGet;
		public int count;
	}

	public GameData.CHAR_ID selectedCharID;
	public GameData.PET_ID selectedPetID;
	public GameData.MAP_ID selectedMapID;
	public GameData.MODE_ID selectedModeID;
	public GameData.MODE_ID gameMode;

	public int BestScore;
	public int TotalScore;
	public int TimeScore;
	public int PlayCount;
	public int coinCount;
	public int coinIncentive;
	public int tapjoyIncentive;
	public int bonusCount;

	public bool bMusic;
	public bool bSound;
	public bool bVibration;
	public bool bSwap;

	public int lateDay;
	public string lateWeek;
	public int lateYear;

	public LanguageMgr.LANGUAGE_TYPE userLanguage;

	public bool isLoadTnk;
	public bool isLoadInterstitial;
	public bool isLoadIncentive;

	public Dictionary<GameData.CHAR_ID, bool> charDictionary = new Dictionary<GameData.CHAR_ID, bool>();
	// "보유/카운트" 예) "1/0"
	public Dictionary<GameData.PET_ID, string> petDictionary = new Dictionary<GameData.PET_ID, string>();
	public Dictionary<GameData.MAP_ID, bool> mapDictionary = new Dictionary<GameData.MAP_ID, bool>();
	public Dictionary<GameData.ICON_ID, bool> iconDictionary = new Dictionary<GameData.ICON_ID, bool>();
	public Dictionary<GameData.CHAR_CONDITION, int> conditionDictionary = new Dictionary<GameData.CHAR_CONDITION, int>();

	/// <summary>
	/// Each change sets its key and then calls updateSaveData, so a save is made for each update
	/// rather than in a batch.
	/// </summary>
	void _save(SaveData.SAVE_DATA key, string data)
	{
		Singleton<SaveData>.Instance.setData(key, data);
		Singleton<SaveData>.Instance.updateSaveData();
	}

	// 아이폰은 InitData_ios 가 Easy Save 에서 읽는다
	void _saveIos(int data, string key) { if (Application.platform == RuntimePlatform.IPhonePlayer) ES2.Save<Int32>(data, key); }
	/// <summary>
	/// Saves the whole dictionary under one key, only on iPhone.
	/// </summary>
	void _saveIos<K, V>(Dictionary<K, V> data, string key) { if (Application.platform == RuntimePlatform.IPhonePlayer) ES2.Save<K, V>(data, key); }

	public void updateCoinCount() { _save(SaveData.SAVE_DATA.COIN_COUNT, coinCount.ToString()); _saveIos(coinCount, "coinCount"); }
	public void updateCoinIncentive() { _save(SaveData.SAVE_DATA.COIN_INCENTIVE, coinIncentive.ToString()); _saveIos(coinIncentive, "coinIncentive"); }
	public void updateTotalScore() { _save(SaveData.SAVE_DATA.TOTAL_SCORE, TotalScore.ToString()); _saveIos(TotalScore, "totalScore"); }
	public void updateBestScore() { _save(SaveData.SAVE_DATA.BEST_SCORE, BestScore.ToString()); _saveIos(BestScore, "bestScore"); }

	public void updateCharUnlock(GameData.CHAR_ID charID)
	{
		charDictionary[charID] = true;
		_save(SaveData.SAVE_DATA.USER_CHARACTER, Singleton<SaveData>.Instance.getDictionaryToString(charDictionary));
		_saveIos(charDictionary, "UserCharacter");
	}

	public void updateMapUnlock(GameData.MAP_ID mapID)
	{
		mapDictionary[mapID] = true;
		_save(SaveData.SAVE_DATA.USER_MAP, Singleton<SaveData>.Instance.getDictionaryToString(mapDictionary));
		_saveIos(mapDictionary, "MapInfo");
	}

	public void updateIconNew(GameData.ICON_ID iconID)
	{
		iconDictionary[iconID] = true;
		_save(SaveData.SAVE_DATA.ICON_NEW, Singleton<SaveData>.Instance.getDictionaryToString(iconDictionary));
		_saveIos(iconDictionary, "IconNew");
	}

	// 펫 구매 - 가격만큼 코인 차감
	public void updatePetUnlock(GameData.PET_ID petID)
	{
		// The price comes from GameData's PetPath. The pet's count is kept and the pet is marked
		// owned, so 0/3 becomes 1/3, and then the coin total is saved.
		coinCount -= Singleton<GameData>.Instance.PetPath[petID].price;
		updatePetCount(petID, getPetInfo(petID).count);
		updateCoinCount();
	}

	public PetInfo getPetInfo(GameData.PET_ID petID)
	{
		// A pet missing from the dictionary throws KeyNotFoundException, and a value without a
		// slash throws on info[1].
		string[] info = petDictionary[petID].Split('/');
		PetInfo petInfo = new PetInfo();
		petInfo.isGet = info[0] == "1";
		petInfo.count = Convert.ToInt32(info[1]);
		return petInfo;
	}

	public void updatePetCount(GameData.PET_ID petID, int count)
	{
		// Always writes an owned flag of 1, so setting a count also marks the pet owned.
		petDictionary[petID] = "1/" + count;
		_save(SaveData.SAVE_DATA.USER_PET, Singleton<SaveData>.Instance.getDictionaryToString(petDictionary));
		_saveIos(petDictionary, "PetInfo");
	}

	// 진화 단계를 넘을 때마다 레벨 1 증가 (GameMgr.selectedPet 과 같은 계산)
	public int getPetLevel(GameData.PET_ID petID)
	{
		// Example with evolution counts 10 and 20: a count of 25 passes the first step, leaving
		// 15, and stops at 20, giving level 2. A count of 30 passes both steps and gives level 3.
		int level = 1;
		int count = getPetInfo(petID).count;
		foreach (int evolution in Singleton<GameData>.Instance.getPetEvolutionCount(petID))
		{
			if (count < evolution)
				break;
			count -= evolution;
			level++;
		}
		return level;
	}

	public bool getIsReadyUnityAds()
	{
		return Advertisement.IsReady();
	}

	public void showUnityAds()
	{
		// Does nothing when no ad is ready.
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}
}
