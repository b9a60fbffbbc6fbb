/*
 * Maps a device language code to one of ten language values, saves that choice, and turns it into
 * localized share text and resource keys for titles, tutorials, maps, pets, characters and popups.
 * AppLanguageType sets LanguageType and persists it. LanguageText must run after that, because it
 * fills the rank sentence lists only for the language current at that moment. GetFaceBookMessage
 * then picks a rank sentence, formats the score as points or as a time, and SetDataToString puts
 * it where the '*' is. Most key lookups read LanguageType directly, and LanguageMainTitleString
 * also updates ShareImageNumber as a side effect.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shared holder of the current language and of the text tables built from it; callers reach it
/// through Singleton&lt;LanguageMgr&gt;.Instance, and GetFaceBookMessage and GetShareMessage also
/// read their data through that instance. All state sits in public fields, so any caller can change
/// LanguageType without rebuilding the tables. The rank lists for the new language can then stay
/// empty until LanguageText runs again.
/// </summary>
public class LanguageMgr : Singleton<LanguageMgr> 
{
	/// <summary>
	/// Language choices with implicit values 0 through 9 in declaration order, so KOREAN is 0,
	/// ENGLISH_US is 4 and GERMAN is 9. AppLanguageType saves the numeric value as text, so
	/// inserting or reordering members changes what a value saved earlier means; new members belong
	/// at the end. Both dictionaries use all ten members as keys. Methods that do not test a member
	/// by name send it to an English key.
	/// </summary>
	public enum LANGUAGE_TYPE
	{
		LANGUAGE_KOREAN = 0,
		LANGUAGE_JAPANESE,    
		LANGUAGE_CHINESE_SCH,
		LANGUAGE_CHINESE_TCH,
		LANGUAGE_ENGLISH_US,
		LANGUAGE_ENGLISH_UK,
		LANGUAGE_FRENCH,
		LANGUAGE_ITALIAN,
		LANGUAGE_RUSSIAN,
		LANGUAGE_GERMAN,
	};
	
	/// <summary>
	/// Current language, read by every lookup that takes no language parameter. AppLanguageType is
	/// the only method here that assigns it. LanguageText must be called after each change, because
	/// it fills rank sentences only for the value held at call time. Before any assignment the
	/// field holds LANGUAGE_KOREAN, the zero member of the enum.
	/// </summary>
	public LANGUAGE_TYPE LanguageType;	
	/// <summary>
	/// Number chosen by LanguageMainTitleString as a side effect: 1 for Korean, 2 for Japanese, 3
	/// for simplified Chinese, 4 for traditional Chinese and 0 for every other language. It keeps
	/// whatever the last call of that method left. Readers see an old value if LanguageType changed
	/// and that method was not called again; it starts at 0.
	/// </summary>
	public int ShareImageNumber = 0;	
	
	// 언어정보 리스트
	public class StringLanguagInfo
	{
		/// <summary>
		/// Text bundle for one language. In g_mapLanguageText, LanguageText sets the share text and
		/// the store text, and LanguageName sets the character name key. In g_mapLanguageTimeText
		/// only strRankingName is filled, and the string fields stay null. Each share text begins
		/// with a newline, and GetShareMessage returns it unchanged.
		/// </summary>
		public string strFaceBookText;
		/// <summary>
		/// LanguageName sets this to the key it returns. The current language's entry receives it
		/// for the four languages with their own prefix, and the ENGLISH_US entry receives it for
		/// the other six. It keeps only the last key returned, so reading it after LanguageName ran
		/// for another character gives that other character's key.
		/// </summary>
		public string strCharacterNamePath;
		public string strCharacterLockPath;
		public string strITunesText;
		/// <summary>
		/// Seventeen rank sentences, in the same rank order for every language, each holding one
		/// '*' where the score goes. The list is created empty with its bundle and filled by
		/// LanguageText only for the current language. GetFaceBookMessage therefore accepts an
		/// nRanking from 0 to 16. An index outside that range, or any read from a list that was
		/// never filled, throws ArgumentOutOfRangeException.
		/// </summary>
		public List<string> strRankingName = new List<string>();
	};
	
	/// <summary>
	/// Normal-mode text per language. LanguageText replaces every entry with a new bundle each time
	/// it runs, so repeated calls never stack duplicate sentences. The replacement also discards
	/// any strCharacterNamePath that LanguageName wrote earlier. Indexing this dictionary before
	/// the first LanguageText call throws KeyNotFoundException, because it starts with no entries.
	/// </summary>
	public Dictionary<LANGUAGE_TYPE,  StringLanguagInfo> g_mapLanguageText = new Dictionary<LANGUAGE_TYPE, StringLanguagInfo>();			
	/// <summary>
	/// Time-attack counterpart, read by GetFaceBookMessage when the selected mode is TIME_ATTACK.
	/// Its sentences carry a leading "[200TimeMode]" tag and no unit word after '*', because the
	/// score arrives already formatted as a time. Only strRankingName is ever filled in these
	/// bundles.
	/// </summary>
	public Dictionary<LANGUAGE_TYPE,  StringLanguagInfo> g_mapLanguageTimeText = new Dictionary<LANGUAGE_TYPE, StringLanguagInfo>();			

	//문자열 교체 함수
	public string SetDataToString(string src, char key, string score)
	{
		// Replaces the first key in src with score by splitting on key and joining the first two
		// pieces around score. Example: src "A *points B", key '*', score "120" gives pieces "A "
		// and "points B", so the result is "A 120points B". If src holds no key, Split returns one
		// piece and reading piece 1 throws IndexOutOfRangeException. If src holds two or more
		// keys, the text after the second key is left out.
		string result = null;
		string [] splitString = src.Split(key);
		
		// Every template in LanguageText carries exactly one '*'. That is the case in which this
		// join keeps the whole sentence, so new templates should keep to a single placeholder.
		result = splitString[0] + score + splitString[1];
		
		return result;
	}
		
	/// <summary>
	/// Maps a language code to LanguageType by exact, case-sensitive match, stores it on the user
	/// data singleton and saves it. Only the ten listed codes are recognized. Anything else,
	/// including regional forms such as "en-US" or "fr-CA" and a null code, ends in the default
	/// branch and selects ENGLISH_US. Example: "zh-Hant" selects LANGUAGE_CHINESE_TCH, whose value
	/// 3 is saved as "3".
	/// </summary>
	public void AppLanguageType(string languageCode)
	{
		// Presets English US before the switch. Every branch assigns the field again, so this
		// value only survives if a branch is changed so that it no longer assigns it.
		LanguageType = LANGUAGE_TYPE.LANGUAGE_ENGLISH_US;
		
		// Each branch also copies the result to Singleton<UserData>.Instance.userLanguage, which
		// keeps the two equal after this call; a new case must do the same.
		switch(languageCode)
		{  
				// Korean is the only branch that writes a Unity log line.
				case "ko":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_KOREAN;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					Debug.Log("korea");
					break;
				case "ja":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_JAPANESE;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					break;
				// The Chinese codes must be the script forms "zh-Hans" and "zh-Hant". A plain "zh"
				// or a regional "zh-CN" matches neither and falls back to English US.
				case "zh-Hans":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					break;
				case "zh-Hant":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					break;
				case "en":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_ENGLISH_US;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					break;
				// "en-GB" is the only code that reaches ENGLISH_UK. That language gets the same
				// share and store text as US English, and LanguageText copies its rank sentences
				// from the US lists.
				case "en-GB":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_ENGLISH_UK;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					break;
				case "fr":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_FRENCH;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					break;
				case "it":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_ITALIAN;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					break;
				case "ru":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_RUSSIAN;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					break;
				case "de":	
					LanguageType = LANGUAGE_TYPE.LANGUAGE_GERMAN;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
					break;
				default:
					LanguageType = LANGUAGE_TYPE.LANGUAGE_ENGLISH_US;
					Singleton<UserData>.Instance.userLanguage = LanguageType;
				 	break;
		}
		// Persists the enum's underlying integer as a decimal string under the LANGUAGE_TYPE save
		// key; LANGUAGE_FRENCH, for example, becomes "6". Because the stored value is the position
		// in the enum, changing the enum's order changes how saved data is read back.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LANGUAGE_TYPE, Convert.ToInt32(LanguageType).ToString());
		// Runs after setData, so the value just set is already present when updateSaveData is
		// called.
		Singleton<SaveData>.Instance.updateSaveData();
	}
		
	// 페이스북 메세지 (순위)
	public string GetFaceBookMessage(int nRanking, int score)
	{
		// Builds the ranked share sentence. nRanking picks a template from the current language's
		// list, score is turned into text, and SetDataToString puts that text where the '*' is.
		// Time attack reads the time list and formats score as minutes, seconds and two trailing
		// digits. Other modes use the normal list and the plain integer. LanguageText must have
		// run for the current LanguageType, and nRanking must be 0 to 16.
		string strRankingText = string.Empty;
		string strScore = string.Empty;
		
		// The mode comes from the GameData singleton at call time, not from a parameter, so the
		// same score is formatted one of two ways depending on the mode selected when this runs.
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK)
		{
			// Reads through Singleton<LanguageMgr>.Instance rather than this object's own fields.
			// A missing language key throws KeyNotFoundException, and an empty or short list
			// throws ArgumentOutOfRangeException.
			strRankingText = Singleton<LanguageMgr>.Instance.g_mapLanguageTimeText[LanguageType].strRankingName[nRanking];
			
			// score counts hundredths, and its last two digits become the part after the dot.
			// Example: score 12345 gives 45 here.
			int millisecond = score % 100;
			// Drops the two trailing digits, then keeps the remainder within one minute. For
			// 12345: 12345 / 100 = 123, and 123 % 60 = 3.
			int second = (score / 100) % 60;
			// Whole minutes, with no cap at 59 and no carry into hours. For 12345: 123 / 60 = 2,
			// so the full text becomes "2:03.45". For 360000 the result is 60 minutes, shown as
			// "60:00.00".
			int minute = ((score / 100) / 60);
			
			string secondString = second.ToString();
			// Pads to two digits, so 3 seconds shows as "03"; values from 10 to 59 already have
			// two digits.
			if(second < 10)
			{
				secondString = "0" + second;		
			}
			
			string millisecondString = millisecond.ToString();
			// Same padding for the trailing part. Score 6005 gives 5 here, shown as "05", and the
			// whole text becomes "1:00.05".
			if(millisecond < 10)
			{
				millisecondString = "0" + millisecondString;		
			}
                        
            // Format is minutes, colon, two-digit seconds, dot, two trailing digits, with no
            // leading zero on the minutes. Score 500 gives "0:05.00".
            strScore = minute.ToString() + ":" + secondString + "." + millisecondString;
		}
		else
		{
			// Normal modes read the points list, whose templates already place a unit word
			// directly after '*'.
			strRankingText = Singleton<LanguageMgr>.Instance.g_mapLanguageText[LanguageType].strRankingName[nRanking];
			// Plain integer text with no grouping separators, so 12345 is inserted as "12345".
			strScore = score.ToString();
		}
		
		//점교체
		string ret = Singleton<LanguageMgr>.Instance.SetDataToString(strRankingText, '*', strScore);
			
		// Returns the template with the score spliced in. A normal-mode score of 120 at rank 0 in
		// English yields "...having achieved 120points in..." with no space, because the template
		// has none between '*' and the unit.
		return ret;
	}

	// 페이스북 메세지
	public string GetShareMessage()
	{
		// Returns the general share text for the current language; neither rank nor mode affects
		// it. LanguageText must have run first, since until then the dictionary has no entries and
		// the indexer throws KeyNotFoundException.
		return Singleton<LanguageMgr>.Instance.g_mapLanguageText[LanguageType].strFaceBookText;
	}
	
	/// <summary>
	/// Returns the resource key of the exit text for the language passed in; LanguageType does not
	/// affect it. Eight languages have their own prefix, and ENGLISH_US and ENGLISH_UK both reach
	/// the final "en_exit_text". The Chinese prefixes here are lower case ("hans", "hant"), unlike
	/// the capitalized ones in the tutorial keys, so one set cannot stand in for the other.
	/// </summary>
	public string LanguageExitText(LANGUAGE_TYPE language)
	{
		// Starts empty, but every path overwrites it before returning, so the method never returns
		// an empty key.
		string findTile = string.Empty;
		
		// The tests are independent equality checks on one value, so their order does not change
		// which key is returned.
		if(language == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
		{
			findTile = "hans_exit_text";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
		{
			findTile = "hant_exit_text";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_FRENCH)
		{
			findTile = "fr_exit_text";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_GERMAN)
		{
			findTile = "de_exit_text";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_ITALIAN)
		{
			findTile = "it_exit_text";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_RUSSIAN)
		{
			findTile = "ru_exit_text";
			return findTile;	
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
		{
			findTile = "ja_exit_text";
			return findTile;	
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_KOREAN)
		{
			findTile = "ko_exit_text";
			return findTile;	
		}
		
		// Fallback for both English values and for any value outside the enum, such as an integer
		// cast to LANGUAGE_TYPE.
		findTile = "en_exit_text";
		return findTile;	
	}
	
	/// <summary>
	/// Returns the resource key of the first tutorial text for the language passed in: the chosen
	/// prefix followed by "_tutorial_account_1". The Chinese keys start with capitalized "Hans" and
	/// "Hant". Both English values, and any value not tested, fall through to the "en" key.
	/// LanguageTutorialStringRight mirrors this with suffix 2, so adding a language means adding a
	/// branch to both.
	/// </summary>
	public string LanguageTutorialStringLeft(LANGUAGE_TYPE language)
	{
		string findTile = string.Empty;
		
		if(language == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
		{
			findTile = "Hans_tutorial_account_1";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
		{
			findTile = "Hant_tutorial_account_1";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_FRENCH)
		{
			findTile = "fr_tutorial_account_1";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_GERMAN)
		{
			findTile = "de_tutorial_account_1";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_ITALIAN)
		{
			findTile = "it_tutorial_account_1";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_RUSSIAN)
		{
			findTile = "ru_tutorial_account_1";
			return findTile;	
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
		{
			findTile = "ja_tutorial_account_1";
			return findTile;	
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_KOREAN)
		{
			findTile = "ko_tutorial_account_1";
			return findTile;	
		}
		
		// Fallback reached by ENGLISH_US, ENGLISH_UK and any value not tested above.
		findTile = "en_tutorial_account_1";
		return findTile;		
	}
	
	/// <summary>
	/// Same branch order and prefixes as LanguageTutorialStringLeft, ending in "_account_2"
	/// instead; LANGUAGE_RUSSIAN, for example, gives "ru_tutorial_account_2".
	/// </summary>
	public string LanguageTutorialStringRight(LANGUAGE_TYPE language)
	{
		string findTile = string.Empty;
		
		if(language == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
		{
			findTile = "Hans_tutorial_account_2";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
		{
			findTile = "Hant_tutorial_account_2";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_FRENCH)
		{
			findTile = "fr_tutorial_account_2";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_GERMAN)
		{
			findTile = "de_tutorial_account_2";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_ITALIAN)
		{
			findTile = "it_tutorial_account_2";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_RUSSIAN)
		{
			findTile = "ru_tutorial_account_2";
			return findTile;	
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
		{
			findTile = "ja_tutorial_account_2";
			return findTile;	
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_KOREAN)
		{
			findTile = "ko_tutorial_account_2";
			return findTile;	
		}
		
		findTile = "en_tutorial_account_2";
		return findTile;		
	}
	
	/// <summary>
	/// Returns the title resource key for the language passed in and also writes ShareImageNumber,
	/// so calling this is how that number gets set. Only the two Chinese scripts, Japanese and
	/// Korean have their own titles. French, Italian, Russian, German and both English values get
	/// the "en" title with number 0. Example: LANGUAGE_GERMAN returns "en_title_infiniteStaircase"
	/// and sets 0.
	/// </summary>
	public string LanguageMainTitleString(LANGUAGE_TYPE language)
	{
		string findTile = string.Empty;
		
		if(language == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
		{
			// Each branch sets the number before it returns. A new branch that returned early
			// without setting it would leave the value from the previous call.
			ShareImageNumber = 3;
			findTile = "Hans_title_infiniteStaircase";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
		{
			ShareImageNumber = 4;	
			findTile = "Hant_title_infiniteStaircase";
			return findTile;
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
		{
			ShareImageNumber = 2;	
			findTile = "ja_title_infiniteStaircase";
			return findTile;	
		}
		
		if(language == LANGUAGE_TYPE.LANGUAGE_KOREAN)
		{
			ShareImageNumber = 1;	
			findTile = "ko_title_infiniteStaircase";
			return findTile;	
		}
		
		// Reached by six languages. It resets the number to 0, so switching away from one of the
		// four languages above does not keep that language's number.
		ShareImageNumber = 0;
		findTile = "en_title_infiniteStaircase";  
		return findTile;			
	}
		
	/// <summary>
	/// Returns "en_Banner" for every language; the argument does not change the result.
	/// </summary>
	public string LanguageBunnerString(LANGUAGE_TYPE language)
	{
		return "en_Banner";			
	}
		
	/// <summary>
	/// Picks the unlock popup key from LanguageType rather than from a parameter. Only simplified
	/// Chinese, traditional Chinese and Japanese have their own keys, so Korean falls into the
	/// English branch here. MapLanguageName, PetLanguageName and LanguageLock do give Korean its
	/// own key.
	/// </summary>
	public string LanguageUnLockString()
	{
		if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
			return "popup_Hans_unlock";
		else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
			return "popup_Hant_unlock";
		else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
			return "popup_ja_unlock";
		else
			return "popup_en_unlock";
	}
	
	/// <summary>
	/// Rebuilds both dictionaries. It puts a fresh bundle for every language into each, sets the
	/// share and store texts for all ten languages, and adds rank sentences only for the current
	/// LanguageType. Call it after AppLanguageType and again after any change of LanguageType,
	/// because the lists for other languages start empty. Since the bundles are replaced, repeated
	/// calls do not duplicate sentences.
	/// </summary>
	public void LanguageText()
	{
		string f_String = string.Empty;
		 	
		/////////언어지원 map
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN] 	 = new LanguageMgr.StringLanguagInfo();
		// Assigning through the indexer adds the key on the first call and overwrites it on later
		// calls, so a second run does not throw the duplicate-key exception that Add would.
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_UK] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH] 	 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN] 	 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN] 	 	= new LanguageMgr.StringLanguagInfo();
							
		// The time dictionary gets its own separate bundles, so filling one language's time list
		// never touches that language's normal list.
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN] 	 = new LanguageMgr.StringLanguagInfo();
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_UK] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH] 	 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN] 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN] 	 	= new LanguageMgr.StringLanguagInfo();
		g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN] 	 	= new LanguageMgr.StringLanguagInfo();
		
		///////SNS 지원
		
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strFaceBookText = "\n단순중독 게임, 무한의 계단 등장! 여러분도 정상을 향해 도전해 보세요!" + f_String;
		// Share texts are set for all ten languages whatever LanguageType is, so once this runs
		// GetShareMessage works for any current language. The US and UK entries hold identical
		// text.
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strFaceBookText = "\n単純中毒ゲーム。「無限の階段」皆さんも頂上を目指して挑戦しましょう！" + f_String;
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strFaceBookText = "\n简单并令人中毒性游戏，挑战巅峰上市了！大家也向着巅峰挑战吧！" + f_String;
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strFaceBookText = "\n簡單並令人中毒性遊戲，挑戰巔峰上市了！大家也向著巔峰挑戰吧！" + f_String;
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strFaceBookText = "\nIntroducing you to the simple yet addictive game: Infinite Stairs! Climb up an endless series of stairs to the top!" + f_String;
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_UK].strFaceBookText = "\nIntroducing you to the simple yet addictive game: Infinite Stairs! Climb up an endless series of stairs to the top!" + f_String;
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strFaceBookText = "\nDécouvrez ce nouveau jeu, simple mais addictif : Infinite Stairs ! Monter une infinité d'escaliers jusqu'au sommet!" + f_String;
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strFaceBookText = "\nTi introduciamo al semplice gioco che crea dipendenza: Scale Infinite! Sali su una serie infinita di scale fino alla cima!" + f_String;
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strFaceBookText = "\nПредставляем вашему вниманию простую, но увлекательнейшею игру: Бесконечные лестницы! Взберитесь по бесконечной череде лестниц на вершину!" + f_String;
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strFaceBookText = "\nEinführung in ein einfaches aber aufregendes Spiel: Infinite Stairs! Erklimme eine endlose Treppe!" + f_String;
		
		//////아이튠즈
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strITunesText = "GOOGLE PLAY에서 무한의 계단을 자세히 알아보고 다운로드 합니다.";
		// Store prompt texts, also set for every language; both English entries share one
		// sentence.
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strITunesText = "GOOGLE PLAYで「無限の階段」をよく確認してからダウンロードしてください。";
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strITunesText = "在GOOGLE PLAY中详细了解挑战巅峰后进行下载。";
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strITunesText = "在GOOGLE PLAY中詳細瞭解挑戰巔峰後進行下載。";
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strITunesText = "Check out Infinite Stairs at Google Play and download the game.";
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_UK].strITunesText = "Check out Infinite Stairs at Google Play and download the game.";
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strITunesText = "Retrouvez Infinite Stairs sur Google Play et téléchargez le jeu.";
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strITunesText = "Controlla Scale Infinite su Google Play e scarica il gioco!";
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strITunesText = "Найдите игру «Бесконечные лестницы» на Google Play и скачайте ее.";
		g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strITunesText = "Hol dir Infinite Stairs im Google Play.";
		
		///이메일공유용 텍스트
		
		switch(LanguageType)
		{	
			// Only the branch for the current language runs. It adds 17 templates to the normal
			// list and 17 to the time list in the same rank order, so index n means the same rank
			// in both lists and in every language.
			case LANGUAGE_TYPE.LANGUAGE_KOREAN:
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 새싹이 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 풋내기가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 초심자가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 하수가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 중수가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 고수가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 숙련가가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 전문가가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 명인이 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 거장이 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 일류가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 초일류가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 달인이 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 세계최고가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 선각자가 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 초인이 되었어!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("내가 무한의 계단에서 *점을 달성해 신이 되었어!");
								
                // The time templates repeat the normal ones with a "[200TimeMode]" prefix and
                // without the points unit after '*', because GetFaceBookMessage inserts text such
                // as "2:03.45" there.
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 새싹이 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 풋내기가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 초심자가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 하수가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 중수가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 고수가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 숙련가가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 전문가가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 명인이 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 거장이 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 일류가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 초일류가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 달인이 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 세계최고가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 선각자가 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 초인이 되었어!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strRankingName.Add("[200TimeMode]내가 무한의 계단에서 *을 달성해 신이 되었어!");
                break;
			// Same shape as the Korean branch: 17 normal and 17 time templates, each with one '*'.
			// Keeping the count equal across languages matters, because callers pass the same
			// nRanking whatever the language.
			case LANGUAGE_TYPE.LANGUAGE_JAPANESE:
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出してヒヨコになった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出してド素人になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して初心者になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して下段者になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して中段者になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して高段者になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して熟練者になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して専門家になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して名人になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して巨匠になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して一流になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して超一流になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して達人になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して世界最高になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して先駆者になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して超人になった！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("私は「無限の階段」で*点を出して神になった！");
				
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出してヒヨコになった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出してド素人になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して初心者になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して下段者になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して中段者になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して高段者になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して熟練者になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して専門家になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して名人になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して巨匠になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して一流になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して超一流になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して達人になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して世界最高になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して先駆者になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して超人になった！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strRankingName.Add("[200TimeMode]私は「無限の階段」で*を出して神になった！");
                break;
			// Simplified Chinese follows the same 17-step order; its time versions drop the unit
			// character after '*'.
			case LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH:
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为嫩苗了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为菜鸟了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为新手了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为下手了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为中游了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为高手了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为熟练者了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为专家了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为名匠了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为巨匠了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为一流了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为超一流了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为达人了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为世界第一了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为未卜先知了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为超凡脱俗了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("我在挑战巅峰达到*点，成为登峰造极了！");
				
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为嫩苗了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为菜鸟了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为新手了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为下手了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为中游了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为高手了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为熟练者了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为专家了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为名匠了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为巨匠了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为一流了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为超一流了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为达人了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为世界第一了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为未卜先知了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为超凡脱俗了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strRankingName.Add("[200TimeMode]我在挑战巅峰达到*，成为登峰造极了！");
                break;
			// Traditional Chinese mirrors the simplified list entry for entry, so an nRanking
			// gives the matching rank in either script.
			case LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH:
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為嫩苗了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為菜鳥了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為新手了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為下手了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為中游了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為高手了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為熟練者了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為專家了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為名匠了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為巨匠了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為一流了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為超一流了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為達人了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為世界第一了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為未卜先知了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為超凡脫俗了！");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("我在挑戰巔峰達到*點，成為登峰造極了！");

                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為嫩苗了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為菜鳥了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為新手了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為下手了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為中游了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為高手了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為熟練者了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為專家了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為名匠了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為巨匠了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為一流了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為超一流了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為達人了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為世界第一了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為未卜先知了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為超凡脫俗了！");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strRankingName.Add("[200TimeMode]我在挑戰巔峰達到*，成為登峰造極了！");
                break;
			// ENGLISH_US and ENGLISH_UK share this branch. The sentences are always written into
			// the ENGLISH_US lists, whichever of the two is current.
			case LANGUAGE_TYPE.LANGUAGE_ENGLISH_US:
			case LANGUAGE_TYPE.LANGUAGE_ENGLISH_UK:
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Bud, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Rookie, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Novice, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Inexperienced, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Experienced, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Intermediate, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Advanced, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Expert, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Veteran, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Master, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called First-rate, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Superior, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Virtuoso, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called World-class, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Pioneer, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called Superman, having achieved *points in Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("I've been called God, having achieved *points in Infinite Stairs!");
				
                // The English time templates put a space on both sides of '*' ("achieved * in").
                // The points templates attach the unit directly ("*points"), so a score of 120
                // reads "120points".
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Bud, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Rookie, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Novice, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Inexperienced, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Experienced, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Intermediate, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Advanced, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Expert, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Veteran, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Master, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called First-rate, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Superior, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Virtuoso, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called World-class, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Pioneer, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called Superman, having achieved * in Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName.Add("[200TimeMode]I've been called God, having achieved * in Infinite Stairs!");

				// For UK, the US lists just filled are copied into the UK lists, giving both 17
				// entries. For US, the UK lists stay empty, which GetFaceBookMessage never reads
				// while LanguageType stays US.
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_ENGLISH_UK)
				{
					// AddRange copies the string references into the UK list, so later additions
					// to the US list do not appear in it. Because the UK list was created empty in
					// this same call, it ends with exactly 17 entries.
					g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_UK].strRankingName.AddRange(g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName);
					g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_UK].strRankingName.AddRange(g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strRankingName);
				}
                break;
			// French follows the same rank order. Like the English templates, its normal ones have
			// no space between '*' and the unit word.
			case LANGUAGE_TYPE.LANGUAGE_FRENCH:
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle petit bourgeon car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Débutant car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Novice car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Inexpérimenté car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Expérimenté car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Intermédiaire car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Avancé car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Expert car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Vétéran car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Maître car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Première classe car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Supérieur car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Virtuose car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Classe mondiale car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Pionnier car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Superman car j'ai atteint *points dans Infinite Stairs!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("On m'appelle Dieu car j'ai atteint *points dans Infinite Stairs!");
				
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle petit bourgeon car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Débutant car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Novice car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Inexpérimenté car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Expérimenté car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Intermédiaire car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Avancé car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Expert car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Vétéran car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Maître car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Première classe car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Supérieur car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Virtuose car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Classe mondiale car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Pionnier car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Superman car j'ai atteint * dans Infinite Stairs!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_FRENCH].strRankingName.Add("[200TimeMode]On m'appelle Dieu car j'ai atteint * dans Infinite Stairs!");
                break;
			// Italian uses the same 17-entry layout, with the unit word in the normal list and a
			// bare '*' in the time list.
			case LANGUAGE_TYPE.LANGUAGE_ITALIAN:
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Compagno, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Principiante, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Novizio, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Inesperto, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Competente, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Intermedio, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Avanzato, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Esperto, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Veterano, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Maestro, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Prima-classe, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Superiore, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Virtuoso, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Classe mondiale, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Pioniere, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Superuomo, avendo raggiunto *punti in Scale Infinite!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("Mi hanno chiamato Dio, avendo raggiunto *punti in Scale Infinite!");
				
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Compagno, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Principiante, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Novizio, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Inesperto, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Competente, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Intermedio, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Avanzato, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Esperto, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Veterano, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Maestro, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Prima-classe, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Superiore, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Virtuoso, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Classe mondiale, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Pioniere, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Superuomo, avendo raggiunto * in Scale Infinite!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_ITALIAN].strRankingName.Add("[200TimeMode]Mi hanno chiamato Dio, avendo raggiunto * in Scale Infinite!");
                break;
			// Russian keeps the same order; its normal templates put the unit word directly after
			// '*', so a score reads as digits joined to that word.
			case LANGUAGE_TYPE.LANGUAGE_RUSSIAN:
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Приятель за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Новобранец за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Новичок за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Неопытный за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Опытный за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Спец средней руки за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Продвинутый за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Эксперт за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Ветеран за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Мастер за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Первоклассный за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Отличный за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Виртуоз за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Спец мирового уровня за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Пионер за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Супермен за получение *очков в Бесконечных лестницах!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("Меня прозвали Бог за получение *очков в Бесконечных лестницах!");
				
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Приятель за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Новобранец за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Новичок за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Неопытный за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Опытный за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Спец средней руки за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Продвинутый за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Эксперт за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Ветеран за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Мастер за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Первоклассный за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Отличный за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Виртуоз за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Спец мирового уровня за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Пионер за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Супермен за получение * в Бесконечных лестницах!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_RUSSIAN].strRankingName.Add("[200TimeMode]Меня прозвали Бог за получение * в Бесконечных лестницах!");
                break;
			// German is the last language branch and keeps the same 17-entry layout.
			case LANGUAGE_TYPE.LANGUAGE_GERMAN:
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum blutigen Anfänger ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum Anfänger ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum Neuling ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin unerfahren genannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin erfahren genannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum fortgeschrittenen Anfänger ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum Fortgeschrittenen ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum Experten ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum Veteran ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum Meister ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin erstklassig genannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin überragend genannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin virtuos genannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zur Weltklasse gehörend ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum Pionier ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum Superman ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("Ich bin zum Gott ernannt worden, da ich *Punkte bei Infinite Stairs erreicht habe!");
				
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum blutigen Anfänger ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum Anfänger ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum Neuling ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin unerfahren genannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin erfahren genannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum fortgeschrittenen Anfänger ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum Fortgeschrittenen ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum Experten ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum Veteran ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum Meister ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin erstklassig genannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin überragend genannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin virtuos genannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zur Weltklasse gehörend ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum Pionier ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum Superman ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                g_mapLanguageTimeText[LANGUAGE_TYPE.LANGUAGE_GERMAN].strRankingName.Add("[200TimeMode]Ich bin zum Gott ernannt worden, da ich * bei Infinite Stairs erreicht habe!");
                // There is no default case. Every enum member has a branch, and a value outside
                // the enum adds nothing, leaving all the lists empty.
                break;			
		}		
	}
	
	
	/// <summary>
	/// Returns the name-image key for a map in the current LanguageType. The korean, japanese,
	/// chinese_sch and chinese_tch prefixes cover those four languages, and the english prefix
	/// covers the other six. A map ID with no case keeps the initial empty string, so callers get
	/// "" rather than null or an exception. Example: MAP_SPACECITY with LANGUAGE_FRENCH gives
	/// "english_name_spacecity".
	/// </summary>
	public string MapLanguageName(GameData.MAP_ID mapID)
	{
		string mapName = string.Empty;

		// Five maps are handled. A map added to GameData.MAP_ID needs a case here, or its name key
		// comes back empty.
		switch(mapID)
		{
			case GameData.MAP_ID.MAP_CITY:
				// Within each case the four explicit languages are tested in the order Korean,
				// Japanese, simplified Chinese, traditional Chinese. The final else covers both
				// English values and French, Italian, Russian and German.
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					mapName = "korean_name_city";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					mapName = "japanese_name_city";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					mapName = "chinese_sch_name_city";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					mapName = "chinese_tch_name_city";
				else
					mapName = "english_name_city";
				break;

			case GameData.MAP_ID.MAP_JUNGLE:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					mapName = "korean_name_jungle";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					mapName = "japanese_name_jungle";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					mapName = "chinese_sch_name_jungle";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					mapName = "chinese_tch_name_jungle";
				else
					mapName = "english_name_jungle";
				break;

			case GameData.MAP_ID.MAP_SPACECITY:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					mapName = "korean_name_spacecity";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					mapName = "japanese_name_spacecity";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					mapName = "chinese_sch_name_spacecity";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					mapName = "chinese_tch_name_spacecity";
				else
					mapName = "english_name_spacecity";
				break;
	
			case GameData.MAP_ID.MAP_TOWER:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					mapName = "korean_name_tower";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					mapName = "japanese_name_tower";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					mapName = "chinese_sch_name_tower";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					mapName = "chinese_tch_name_tower";
				else
					mapName = "english_name_tower";
				break;

			// MAP_TREE is the one case whose key suffix differs from its ID: it uses "beanstalk",
			// as in "korean_name_beanstalk".
			case GameData.MAP_ID.MAP_TREE:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					mapName = "korean_name_beanstalk";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					mapName = "japanese_name_beanstalk";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					mapName = "chinese_sch_name_beanstalk";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					mapName = "chinese_tch_name_beanstalk";
				else
					mapName = "english_name_beanstalk";
				break;
		}

		// Single exit point, so the empty-string fallback applies to every unmatched ID.
		return mapName;
	}
	
	
	/// <summary>
	/// Same scheme as MapLanguageName, for pets: the prefix comes from LanguageType and the suffix
	/// from the pet ID. Unlike the map lookup, an unknown pet ID does not give an empty string,
	/// because the default branch returns the dog key. Example: PET_TUNA with LANGUAGE_JAPANESE
	/// gives "japanese_name_tuna".
	/// </summary>
	public string PetLanguageName(GameData.PET_ID petID)
	{
		string petName = string.Empty;

		// Eighteen named cases plus a default. All of them except PET_EMPTY use the lower-case
		// word after PET_ as the suffix.
		switch(petID)
		{
			case GameData.PET_ID.PET_DOG:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_dog";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_dog";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_dog";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_dog";
				else
					petName = "english_name_dog";
				break;

			case GameData.PET_ID.PET_GORILLA:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_gorilla";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_gorilla";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_gorilla";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_gorilla";
				else
					petName = "english_name_gorilla";
				break;

			case GameData.PET_ID.PET_FLOWER:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_flower";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_flower";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_flower";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_flower";
				else
					petName = "english_name_flower";
				break;
	
			case GameData.PET_ID.PET_CAT:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_cat";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_cat";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_cat";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_cat";
				else
					petName = "english_name_cat";
				break;

			case GameData.PET_ID.PET_PIG:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_pig";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_pig";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_pig";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_pig";
				else
					petName = "english_name_pig";
				break;

			case GameData.PET_ID.PET_PENGUIN:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_penguin";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_penguin";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_penguin";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_penguin";
				else
					petName = "english_name_penguin";
				break;
	
			case GameData.PET_ID.PET_SNAIL:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_snail";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_snail";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_snail";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_snail";
				else
					petName = "english_name_snail";
				break;

			case GameData.PET_ID.PET_PARROT:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_parrot";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_parrot";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_parrot";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_parrot";
				else
					petName = "english_name_parrot";
				break;

			case GameData.PET_ID.PET_TUNA:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_tuna";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_tuna";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_tuna";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_tuna";
				else
					petName = "english_name_tuna";
				break;
	
			case GameData.PET_ID.PET_RABBIT:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_rabbit";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_rabbit";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_rabbit";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_rabbit";
				else
					petName = "english_name_rabbit";
				break;

			case GameData.PET_ID.PET_DINOSAUR:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_dinosaur";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_dinosaur";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_dinosaur";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_dinosaur";
				else
					petName = "english_name_dinosaur";
				break;

			case GameData.PET_ID.PET_ROBOT:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_robot";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_robot";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_robot";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_robot";
				else
					petName = "english_name_robot";
				break;
	
			case GameData.PET_ID.PET_CHAMELEON:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_chameleon";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_chameleon";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_chameleon";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_chameleon";
				else
					petName = "english_name_chameleon";
				break;

			case GameData.PET_ID.PET_TREE:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_tree";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_tree";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_tree";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_tree";
				else
					petName = "english_name_tree";
				break;

			case GameData.PET_ID.PET_KANGAROO:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_kangaroo";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_kangaroo";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_kangaroo";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_kangaroo";
				else
					petName = "english_name_kangaroo";
				break;
	
			case GameData.PET_ID.PET_SCARECROW:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_scarecrow";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_scarecrow";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_scarecrow";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_scarecrow";
				else
					petName = "english_name_scarecrow";
				break;

			case GameData.PET_ID.PET_FROG:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_frog";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_frog";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_frog";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_frog";
				else
					petName = "english_name_frog";
				break;
				
			// PET_EMPTY maps to the "none" key, so an empty slot gets its own key rather than the
			// dog fallback.
			case GameData.PET_ID.PET_EMPTY:
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_none";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_none";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_none";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_none";
				else
					petName = "english_name_none";
				break;
				
			// Any other ID, including integers cast to PET_ID that lie outside the enum, returns
			// the dog key for the current language.
			default :
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					petName = "korean_name_dog";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					petName = "japanese_name_dog";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					petName = "chinese_sch_name_dog";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					petName = "chinese_tch_name_dog";
				else
					petName = "english_name_dog";
				break;
		}

		// Never empty, because every branch, the default included, assigns a key.
		return petName;
	}
	
	/// <summary>
	/// Returns the unlocked-label key for LanguageType; selectName does not affect the result.
	/// Korean, both Chinese scripts and Japanese have their own keys, and the six other languages
	/// get "english_unlocked".
	/// </summary>
	public string LanguageLock(string selectName)
	{
		// Each test compares against one distinct value, so the order of the tests does not change
		// the result.
		if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
			return "korean_unlocked";
		else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
			return "chinese_sch_unlocked";
		else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
			return "chinese_tch_unlocked";
		else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
			return "japanese_unlocked";
		else
			return "english_unlocked";	
	}
	
	/// <summary>
	/// Maps a character key such as "character_name_boxer" to the name-image key for LanguageType,
	/// and stores that key in strCharacterNamePath before returning it. The store goes to the
	/// current language's entry for the four languages with their own prefix, and to the ENGLISH_US
	/// entry for the rest. LanguageText must have run first, or the indexer throws
	/// KeyNotFoundException. An unknown key returns null without storing anything.
	/// </summary>
	public string LanguageName(string selectName)
	{
		// Thirty-five character keys are matched exactly and case-sensitively. Every one except
		// the troubado case returns a key whose suffix equals the text after "character_name_".
		switch(selectName)
		{
			// Each case uses the same five-way chain. The assignment expression both writes the
			// field and yields the assigned string, which is what gets returned. Example:
			// "character_name_salesman" under LANGUAGE_ITALIAN sets the ENGLISH_US entry to
			// "english_name_salesman" and returns it.
			case "character_name_salesman":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_salesman";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_salesman";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_salesman";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_salesman";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_salesman";
					
			case "character_name_plumber":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_plumber";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_plumber";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_plumber";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_plumber";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_plumber";
					
			case "character_name_sheriff":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_sheriff";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_sheriff";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_sheriff";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_sheriff";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_sheriff";
					
			case "character_name_rapper":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_rapper";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_rapper";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_rapper";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_rapper";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_rapper";
					
			case "character_name_saleswoman":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_saleswoman";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_saleswoman";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_saleswoman";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_saleswoman";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_saleswoman";
					
			case "character_name_cheerleader":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_cheerleader";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_cheerleader";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_cheerleader";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_cheerleader";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_cheerleader";
					
			case "character_name_boxer":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_boxer";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_boxer";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_boxer";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_boxer";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_boxer";
					
			case "character_name_tennis":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_tennis";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_tennis";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_tennis";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_tennis";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_tennis";
					
			case "character_name_nutcracker":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_nutcracker";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_nutcracker";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_nutcracker";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_nutcracker";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_nutcracker";
					
			case "character_name_vampire":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_vampire";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_vampire";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_vampire";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_vampire";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_vampire";
					
			case "character_name_taekwondo":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_taekwondo";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_taekwondo";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_taekwondo";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_taekwondo";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_taekwondo";
					
			case "character_name_zeus":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_zeus";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_zeus";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_zeus";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_zeus";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_zeus";
					
			case "character_name_bear":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_bear";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_bear";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_bear";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_bear";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_bear";
					
			case "character_name_bunny":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_bunny";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_bunny";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_bunny";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_bunny";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_bunny";
					
			case "character_name_elf":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_elf";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_elf";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_elf";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_elf";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_elf";

			// "space" here is a character key suffix, separate from the map key "spacecity" in
			// MapLanguageName.
			case "character_name_space":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_space";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_space";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_space";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_space";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_space";
							
			case "character_name_runner":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_runner";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_runner";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_runner";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_runner";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_runner";

			case "character_name_delivery":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_delivery";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_delivery";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_delivery";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_delivery";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_delivery";
				
			case "character_name_skeleton":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_skeleton";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_skeleton";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_skeleton";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_skeleton";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_skeleton";

			case "character_name_explorer":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_explorer";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_explorer";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_explorer";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_explorer";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_explorer";

			case "character_name_ballerina":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_ballerina";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_ballerina";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_ballerina";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_ballerina";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_ballerina";

			case "character_name_kungfu":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_kungfu";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_kungfu";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_kungfu";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_kungfu";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_kungfu";

			case "character_name_special":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_special";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_special";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_special";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_special";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_special";

			case "character_name_magician":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_magician";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_magician";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_magician";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_magician";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_magician";

			case "character_name_princess":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_princess";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_princess";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_princess";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_princess";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_princess";

			case "character_name_hunter":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_hunter";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_hunter";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_hunter";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_hunter";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_hunter";

			case "character_name_cyborg":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_cyborg";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_cyborg";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_cyborg";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_cyborg";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_cyborg";

			case "character_name_witch":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_witch";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_witch";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_witch";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_witch";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_witch";

			case "character_name_wolfgirl":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_wolfgirl";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_wolfgirl";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_wolfgirl";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_wolfgirl";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_wolfgirl";

			case "character_name_americanfootball":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_americanfootball";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_americanfootball";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_americanfootball";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_americanfootball";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_americanfootball";

			case "character_name_muaythai":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_muaythai";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_muaythai";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_muaythai";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_muaythai";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_muaythai";

			case "character_name_rhythmicgymnast":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_rhythmicgymnast";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_rhythmicgymnast";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_rhythmicgymnast";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_rhythmicgymnast";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_rhythmicgymnast";

			case "character_name_knight":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_knight";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_knight";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_knight";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_knight";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_knight";

			case "character_name_alien":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_alien";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_alien";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_alien";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_alien";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_alien";

			// The input key is spelled "character_name_troubado", while the returned keys end in
			// "troubadour". Callers must pass the shorter spelling, and renaming either side
			// without the other stops this case from matching.
			case "character_name_troubado":
				if(LanguageType == LANGUAGE_TYPE.LANGUAGE_KOREAN)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_KOREAN].strCharacterNamePath = "korean_name_troubadour";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_JAPANESE)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_JAPANESE].strCharacterNamePath = "japanese_name_troubadour";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_SCH].strCharacterNamePath = "chinese_sch_name_troubadour";
				else if(LanguageType == LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH)
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_CHINESE_TCH].strCharacterNamePath = "chinese_tch_name_troubadour";
				else
					return g_mapLanguageText[LANGUAGE_TYPE.LANGUAGE_ENGLISH_US].strCharacterNamePath = "english_name_troubadour";

			// Unknown character keys, and a null selectName, return null, so callers that pass the
			// result on have to handle null.
			default :
			return null;
		}
	}	
};
