/*
 * Keeps game settings and progress as strings in a dictionary keyed by SAVE_DATA. The dictionary
 * is stored in PlayerPrefs under saveDatas as a Base64 BinaryFormatter blob. setData and getData
 * work only in memory, so updateSaveData must be called to write. existSaveData checks for a
 * stored blob and, if it finds one, loads it in place of the in-memory dictionary. Loading goes
 * through DictionaryBinder, which lets only the listed dictionary types and their parts be
 * created.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;
using System.Collections.Generic;

public class SaveData : Singleton<SaveData> {

	public Dictionary<SAVE_DATA,string> saveDatas = new Dictionary<SAVE_DATA,string>();
	
	/// <summary>
	/// Saved blobs hold these keys by their numeric value, so inserting or reordering members
	/// changes which stored entry each name reads.
	/// </summary>
	public enum SAVE_DATA {
		SELECTED_CHARACTER,
		SELECTED_PET,
		TOTAL_SCORE,
		BEST_SCORE,
		PLAY_COUNT,

		// 옵션 설정
		IS_ON_BGM,
		IS_ON_EFFECT,
		IS_ON_VIBRATOR,
		IS_ON_SWAP,
		COIN_COUNT,
		COIN_INCENTIVE,

		// 신규 펫 아이콘 표시 - 펫 레벨업 처리시 완료 처리됨.
		ICON_NEW,

		// 상점에서 보유, 구입하는 항목 표시
		USER_CHARACTER,
		USER_PET,

		// 모바일 앱 버전 정보
		VERSION,
		LANGUAGE_TYPE,
		
		// 본문 컨디션 처리를 위한 데이터
		CONDITION,
		LATE_WEEK,
		LATE_DAY,
		LATE_YEAR,

		SELECTED_MAP,
		USER_MAP,

		// 타입젭 Action 지급 코드
		TAPJOY_INCENTIVE,

		// 인기상자 가챠 지급 코드
		BONUS_COUNT,

		// 타입어택 저장 key
		SELECTED_MODE,
		TIME_SCORE

	}
	
	public class DataKeyPair {
		
		public string key;
		public string data;
		
	}

	// 저장 데이터의 Dictionary와 그 부품 타입만 BinaryFormatter가 만들도록 한다.
	public class DictionaryBinder : System.Runtime.Serialization.SerializationBinder {

		/// <summary>
		/// The dictionary types a save may contain. Their generic arguments are also used to accept
		/// their entry and comparer types.
		/// </summary>
		static readonly Type[] dictionaries = { typeof(Dictionary<SAVE_DATA,string>), typeof(Dictionary<GameData.ICON_ID,bool>), typeof(Dictionary<GameData.PET_ID,string>),
			typeof(Dictionary<GameData.CHAR_ID,bool>), typeof(Dictionary<GameData.CHAR_CONDITION,int>), typeof(Dictionary<GameData.MAP_ID,bool>) };

		/// <summary>
		/// Accepts a type only if it is a listed dictionary, its KeyValuePair, an array of those
		/// pairs, its key type, or a comparer for that key. Any other type throws, and
		/// deserialization stops.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName) {
			Type type = Type.GetType(typeName + ", " + assemblyName);
			foreach(Type dictionary in dictionaries) {
				Type[] args = dictionary.GetGenericArguments();
				Type pair = typeof(KeyValuePair<,>).MakeGenericType(args);
				if(type == dictionary || type == pair || type == pair.MakeArrayType() || type == args[0] || typeof(IEqualityComparer<>).MakeGenericType(args[0]).IsAssignableFrom(type))
					return type;
			}
			throw new System.Runtime.Serialization.SerializationException("Not a save data type: " + typeName);
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	//*************************************
	// Function
	//*************************************
	// Save Data 지우기 (PlayerPrefs)
	//*************************************
	public void deleteSaveData() {
		// Removes only the stored blob; saveDatas in memory keeps its entries until it is
		// replaced.
		PlayerPrefs.DeleteKey("saveDatas");
	}

	//*************************************
	
	//*************************************
	// Data 변경 (Dictionary)
	//*************************************
	public void setData(SAVE_DATA key, string data ) {

		// Adds the key or overwrites its value; nothing is written to PlayerPrefs until
		// updateSaveData is called.
		saveDatas[key] = data;
	}

	//*************************************
	
	
	public string getDictionaryToString(object dicObject) {
		// Uses the same Base64 BinaryFormatter form as updateSaveData for any object passed in.
		// The binder applies only when reading.
		BinaryFormatter formatter = new BinaryFormatter();
		MemoryStream saveData = new MemoryStream();
		formatter.Serialize(saveData, dicObject);
		return Convert.ToBase64String(saveData.GetBuffer());
	}

	//*************************************
	// Data 읽기 (Dictionary)
	//*************************************
	public string getData(SAVE_DATA key) {
		
		// A missing key returns an empty string, so callers cannot tell an unset key from one
		// saved as empty.
		if(saveDatas.ContainsKey(key))
		{
			return saveDatas[key];
		}
		
		return string.Empty;
	}
	
	//*************************************
	
	
	public void updateSaveData() {
		
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		MemoryStream memoryStream = new MemoryStream();

		binaryFormatter.Serialize(memoryStream, saveDatas);
		PlayerPrefs.SetString("saveDatas", Convert.ToBase64String(memoryStream.GetBuffer()));
	}
	
	
	public bool existSaveData() {

		// GetString returns an empty string when the key is absent, which leads to the false
		// branch.
		string str = PlayerPrefs.GetString("saveDatas");
		if(!string.IsNullOrEmpty(str)) {
			BinaryFormatter binaryFormatter = new BinaryFormatter { Binder = new DictionaryBinder() };
			MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(str));
			// The whole dictionary is replaced, so keys added in memory before this call are lost.
			saveDatas = (Dictionary<SAVE_DATA,string>)binaryFormatter.Deserialize(memoryStream);
			
			Debug.Log("EXIST SAVE DATA");

			return true;
		} else {

			Debug.Log("NOT EXIST SAVE DATA");

			return false;
		}

	}

}
