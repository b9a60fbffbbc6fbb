// The rules, branches and error paths that the jobs rest on, related cases grouped.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class StageMgrTest : Play
{
	[Fact]
	public void Runs_alternate_sides_and_the_last_stair_of_each_run_turns()
	{
		// scene.Stage() gives the StageMgr; the first stage's run lengths are in
		// listStage[0].listBlock and the placed stairs in listStageBlock, in climbing order.
		StageMgr stage = scene.Stage();
		List<BlockInfo> blocks = stage.listStageBlock;
		// The first stage has 10 runs; the first is 3 to 5 stairs long and the second 3 to 9.
		Assert.Equal(10, stage.listStage[0].listBlock.Count);
		Assert.InRange(stage.listStage[0].listBlock[0], 3, 5);
		Assert.InRange(stage.listStage[0].listBlock[1], 3, 9);
		int block = 0;
		// The loop walks the placed stairs run by run: with runs of 4 and 6, stairs 0 to 3 belong
		// to the first and only stair 3 turns, stairs 4 to 9 to the second and only stair 9 turns.
		for (int run = 0; run < stage.listStage[0].listBlock.Count; run++)
		{
			int length = stage.listStage[0].listBlock[run];
			for (int i = 0; i < length; i++, block++)
			{
				Assert.Equal(i == length - 1, blocks[block].turn);
				// Stair 0 has no predecessor to measure from.
				if (block == 0) continue;
				float dx = blocks[block].ojbBlock.transform.position.x - blocks[block - 1].ojbBlock.transform.position.x;
				// Even runs step left by fWidth and odd runs right, so the stair after a turn
				// already goes the other way; every stair rises by fHeight, compared to 3 decimals
				// for float rounding.
				Assert.Equal(run % 2 == 0 ? -stage.fWidth : stage.fWidth, dx, 3);
				Assert.Equal(stage.fHeight, blocks[block].ojbBlock.transform.position.y - blocks[block - 1].ojbBlock.transform.position.y, 3);
			}
		}
		// Nothing is laid beyond the sum of the first stage's runs.
		Assert.Equal(block, blocks.Count);
	}

	[Fact]
	public void More_stairs_are_laid_as_the_climb_nears_the_end()
	{
		StageMgr stage = scene.Stage();
		int laid = stage.listStageBlock.Count;
		Do("onPlayButtonTouch");
		// nextHeightCount - 19 steps lay nothing new and the next step does: with nextHeightCount
		// 40, 21 steps keep the count and the 22nd adds stairs.
		Climb(stage.nextHeightCount - 19);
		Assert.Equal(laid, stage.listStageBlock.Count);
		Climb(1);
		Assert.True(stage.listStageBlock.Count > laid);
	}

	[Fact]
	public void The_time_attack_lays_201_stairs_with_the_finish_on_the_last()
	{
		// With the hard toggle on, after 195 steps the time attack has laid exactly 201 stairs,
		// indices 0 to 200, and the finish stands over the last.
		Do("onSelectModeButtonTouch", "onSelectModeRightButtonTouch", "onModeSelectButtonTouch", "onHardButtonTouch", "onPlayButtonTouch");
		Climb(195);
		StageMgr stage = scene.Stage();
		Assert.Equal(201, stage.listStageBlock.Count);
		Assert.Equal(stage.listStageBlock[200].ojbBlock.transform.position.x, Data.timeFinishObject.transform.position.x, 3);
	}

	[Fact]
	public void Coins_lie_from_the_25th_stair_and_on_the_bonus_map_from_the_2nd()
	{
		Do("onPlayButtonTouch");
		// Twenty-three steps stay below the 25th stair, so no coin is taken.
		Climb(23);
		Assert.Equal(100, User.coinCount);
		// The idle wait ends the game; exit and the bonus button start the bonus climb, where one
		// step already collects a coin.
		Do("wait 10", "onExitButtonTouch", "onBonusButtonTouch");
		Climb(1);
		Assert.True(User.coinCount > 100);
	}
}

public class GameMgrTest : Play
{
	/// <summary>
	/// Returns the drain per second: the fill lost over 0.1 s of frames divided by 0.1, so 0.800
	/// falling to 0.788 gives 0.12; no climb may happen and the gauge may not empty inside the
	/// window.
	/// </summary>
	float _drain()
	{
		float before = Sprite("GuageBar").fillAmount;
		Do("wait 0.1");
		return (before - Sprite("GuageBar").fillAmount) / 0.1f;
	}

	[Fact]
	public void The_gauge_drains_faster_every_20_stairs_with_other_steps_from_100_320_and_500()
	{
		// The rates follow the stairs climbed so far: 20 gives 0.12, 21 gives 0.20, 101 gives 0.52
		// (0.08 more per 20 from 21), 121 gives 0.56, 321 gives 0.96 (0.04 per 20), 501 still
		// 0.96, and 602 gives 0.97.
		Do("onPlayButtonTouch");
		Climb(20);
		Assert.Equal(0.12f, _drain(), 3);
		Climb(1);
		Assert.Equal(0.20f, _drain(), 3);
		Climb(80);
		Assert.Equal(0.52f, _drain(), 3);
		Climb(20);
		Assert.Equal(0.56f, _drain(), 3);
		Climb(200);
		Assert.Equal(0.96f, _drain(), 3);
		Climb(180);
		Assert.Equal(0.96f, _drain(), 3);
		Climb(101);
		Assert.Equal(0.97f, _drain(), 3);
	}

	[Fact]
	public void The_swap_setting_exchanges_the_buttons()
	{
		// With swap on, the turn button shows the up sprite; Climb follows bSwap, so its steps
		// stay correct.
		Do("onSettingButtonTouch", "onSwapButtonTouch", "onExitButtonTouch", "onPlayButtonTouch");
		Assert.Equal("ui_button_up", Sprite("Trun_Button").spriteName);
		Climb(5);
		Assert.False(Data.Failed);
		// With bSwap true Climb presses right for "turn" and left for "up"; this line presses the
		// other button.
		Do(scene.StairsAhead(1) == "turn" ? "onLeftButtonTouch" : "onRightButtonTouch");
		Assert.True(Data.Failed);
	}

	[Fact]
	public void Medals_and_ranking_messages_follow_the_score_in_both_modes()
	{
		// The score is set straight on GameData after a game over, and the medal is read only
		// after StringRanking has run for it; each pair sits on two sides of a bound, such as 1000
		// and 999, which share a medal but not the ranking text, or 50 and 49, bronze and none.
		GameMgr g = scene.gameMgr;
		Action<int, string, string> normal = (score, medal, rank) =>
		{
			Data.Score = score;
			Assert.Contains(rank, g.StringRanking());
			Assert.Equal(medal, Sprite("medal").spriteName);
		};
		Do("onPlayButtonTouch");
		Climb(1);
		Do("wait 10");
		normal(1000, "medal_rainbow", "1000점을 달성해 신이");
		normal(999, "medal_rainbow", "999점을 달성해 초인이");
		normal(450, "medal_gold", "450점을 달성해 명인이");
		normal(449, "medal_gold", "449점을 달성해 전문가가");
		normal(50, "medal_bronze", "새싹");
		normal(49, "medal_non", "49점을 달성해 새싹");

		// In the time attack timeModeStartTime is the run's time in seconds: with timeModeCount 0,
		// 20 s earns rainbow, 22.5 diamond, 42 bronze and 42.5 none.
		Data.SelectMode = GameData.MODE_ID.TIME_ATTACK;
		Action<float, string, string> timed = (seconds, medal, text) =>
		{
			Data.timeModeStartTime = seconds;
			Assert.Contains(text, g.StringRanking());
			Assert.Equal(medal, Sprite("medal").spriteName);
		};
		Data.timeModeCount = 0;
		timed(20f, "medal_rainbow", "0:20.00을 달성해 신이");
		timed(22.5f, "medal_diamond", "0:22.50을 달성해 세계최고가");
		timed(42f, "medal_bronze", "0:42.00을 달성해 새싹이");
		timed(42.5f, "medal_non", "0:42.50을 달성해 새싹이");
		// With timeModeCount 1 even 20 s earns no medal and the lowest ranking text.
		Data.timeModeCount = 1;
		timed(20f, "medal_non", "0:20.00을 달성해 새싹이");
		Assert.Equal(g.StringRanking(), Singleton<LanguageMgr>.Instance.GetFaceBookMessage(0, 2000));
	}

	[Fact]
	public void Times_show_as_m_ss_cc_and_a_missing_best_time_as_dashes()
	{
		Do("onSelectModeButtonTouch", "onSelectModeRightButtonTouch");
		// Right from the normal mode shows the time attack, which has no best yet.
		Assert.Equal("-:--.--", Label("mode_best"));
		User.TimeScore = 6507;
		// TimeScore holds hundredths: 6507 is 65.07 s, shown as 1:05.07; two steps left bring the
		// time attack back so the label is redrawn.
		Do("onSelectModeLeftButtonTouch", "onSelectModeLeftButtonTouch");
		Assert.Equal("1:05.07", Label("mode_best"));

		Data.timeModeStartTime = 65.07f;
		scene.gameMgr.updateTimeMode();
		Assert.Equal("1:05.07", scene.gameMgr.timeModeLabel.text);
		// 600 s is past the largest time shown, which stops at 9:59.99.
		Data.timeModeStartTime = 600f;
		scene.gameMgr.updateTimeMode();
		Assert.Equal("9:59.99", scene.gameMgr.timeModeLabel.text);
	}

	[Fact]
	public void The_shops_wrap_around()
	{
		// Left from the salesman reaches CHAR_NON and left again wraps to the last character,
		// CHAR_TROUBADO; two rights come back to the salesman.
		Do("onShopButtonTouch", "onShopLeftButtonTouch");
		Assert.Equal(GameData.CHAR_ID.CHAR_NON, Data.SelectCharacter);
		Do("onShopLeftButtonTouch");
		Assert.Equal(GameData.CHAR_ID.CHAR_TROUBADO, Data.SelectCharacter);
		Do("onShopRightButtonTouch", "onShopRightButtonTouch");
		Assert.Equal(GameData.CHAR_ID.CHAR_SALESMAN, Data.SelectCharacter);
		// The pet list wraps the same way between PET_EMPTY and PET_NON, and the maps between the
		// city and the tree.
		Do("onExitButtonTouch", "onPetShopButtonTouch", "onPetShopLeftButtonTouch");
		Assert.Equal(GameData.PET_ID.PET_NON, Data.SelectPet);
		Do("onPetShopRightButtonTouch");
		Assert.Equal(GameData.PET_ID.PET_EMPTY, Data.SelectPet);
		Do("onExitButtonTouch", "onMapShopButtonTouch", "onMapShopLeftButtonTouch");
		Assert.Equal(GameData.MAP_ID.MAP_TREE, Data.SelectMap);
		Do("onMapShopRightButtonTouch");
		Assert.Equal(GameData.MAP_ID.MAP_CITY, Data.SelectMap);
	}

	[Fact]
	public void The_shop_shows_each_kind_of_unlock_condition()
	{
		Do("onShopButtonTouch");
		// Steps right until the shop shows the given character, then checks its condition banner.
		Action<GameData.CHAR_ID, string> at = (character, shopDown) =>
		{
			while (Data.SelectCharacter != character) Do("onShopRightButtonTouch");
			Assert.Equal(shopDown, Sprite("shopDown").spriteName);
		};
		// The counters are set part way: 2 Saturdays, 17 finished games and 42 tower stairs, so
		// each banner shows progress short of its target.
		User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_MAGICAN] = 2;
		User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPECIAL] = 17;
		User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] = 42;
		// The explorer waits on a grown dinosaur, drawn with its second evolution sprite.
		at(GameData.CHAR_ID.CHAR_EXPLORER, "ui_shop_down_pet");
		Assert.Equal("ui_evo_dinosaur2_on", Sprite("buy_pet1").spriteName);
		// The first day is already counted, so the first day mark is on and the second off; for
		// the magician, two counted Saturdays turn the second mark on and leave the third off.
		at(GameData.CHAR_ID.CHAR_KUNGFU, "ui_shop_down_day");
		Assert.True(Sprite("buy_condition1_on").enabled);
		Assert.True(Sprite("buy_condition2_off").enabled);
		at(GameData.CHAR_ID.CHAR_SPECIAL, "ui_shop_down_gameover");
		Assert.Equal("17/200", Label("buy_condition_label"));
		at(GameData.CHAR_ID.CHAR_MAGICIAN, "ui_shop_down_saturday");
		Assert.True(Sprite("buy_condition2_on").enabled);
		Assert.True(Sprite("buy_condition3_off").enabled);
		at(GameData.CHAR_ID.CHAR_PRINCESS, "ui_shop_down_map");
		Assert.Equal("42/10000", Label("buy_condition_label"));
		Assert.Equal("Staircase_tower", GameObject.Find("shop_map_condition").GetComponent<tk2dSprite>().spriteName);

		// Turning the saleswoman into a TIME unlock with 3050 hundredths shows the target as
		// 0:30.50.
		Data.CharacterPath[GameData.CHAR_ID.CHAR_SALESWOMAN].unlockType = GameData.UNLOCK_TYPE.TIME;
		Data.CharacterPath[GameData.CHAR_ID.CHAR_SALESWOMAN].ConditionCount = 3050;
		at(GameData.CHAR_ID.CHAR_SALESWOMAN, "ui_shop_down_time");
		Assert.Equal("0:30.50", Label("unlock_time"));
	}
}

public class GameDataTest : Play
{
	[Fact]
	public void Each_unlock_type_opens_at_its_threshold()
	{
		// open checks a character's unlock condition against the current UserData; each pair sets
		// a counter just below and then at the threshold.
		Func<GameData.CHAR_ID, bool> open = Data.getIsUnlockCharacterCondition;
		Dictionary<GameData.CHAR_CONDITION, int> c = User.conditionDictionary;
		User.BestScore = 99;
		Assert.False(open(GameData.CHAR_ID.CHAR_CHEERLEADER));
		User.BestScore = 100;
		Assert.True(open(GameData.CHAR_ID.CHAR_CHEERLEADER));
		User.TotalScore = 4999;
		Assert.False(open(GameData.CHAR_ID.CHAR_PLUMBER));
		User.TotalScore = 5000;
		Assert.True(open(GameData.CHAR_ID.CHAR_PLUMBER));
		User.updatePetCount(GameData.PET_ID.PET_DINOSAUR, 59999);
		Assert.False(open(GameData.CHAR_ID.CHAR_EXPLORER));
		User.updatePetCount(GameData.PET_ID.PET_DINOSAUR, 60000);
		Assert.True(open(GameData.CHAR_ID.CHAR_EXPLORER));
		c[GameData.CHAR_CONDITION.CONDITION_KUNGFU] = 6;
		Assert.False(open(GameData.CHAR_ID.CHAR_KUNGFU));
		c[GameData.CHAR_CONDITION.CONDITION_KUNGFU] = 7;
		Assert.True(open(GameData.CHAR_ID.CHAR_KUNGFU));
		c[GameData.CHAR_CONDITION.CONDITION_MAGICAN] = 2;
		Assert.False(open(GameData.CHAR_ID.CHAR_MAGICIAN));
		c[GameData.CHAR_CONDITION.CONDITION_MAGICAN] = 3;
		Assert.True(open(GameData.CHAR_ID.CHAR_MAGICIAN));
		c[GameData.CHAR_CONDITION.CONDITION_SPECIAL] = 199;
		Assert.False(open(GameData.CHAR_ID.CHAR_SPECIAL));
		c[GameData.CHAR_CONDITION.CONDITION_SPECIAL] = 200;
		Assert.True(open(GameData.CHAR_ID.CHAR_SPECIAL));
		// At 29999 jungle stairs the hunter is already open, while the wolf girl needs 30000; the
		// princess uses the tower counter instead.
		c[GameData.CHAR_CONDITION.CONDITION_JUNGLE] = 29999;
		Assert.True(open(GameData.CHAR_ID.CHAR_HUNTER));
		Assert.False(open(GameData.CHAR_ID.CHAR_WOLFGIRL));
		Assert.False(open(GameData.CHAR_ID.CHAR_PRINCESS));
		c[GameData.CHAR_CONDITION.CONDITION_JUNGLE] = 30000;
		Assert.True(open(GameData.CHAR_ID.CHAR_WOLFGIRL));

		// A TIME unlock needs a saved time at or under ConditionCount: no time saved yet and 3001
		// stay closed, 3000 opens.
		Data.CharacterPath[GameData.CHAR_ID.CHAR_RAPPER].unlockType = GameData.UNLOCK_TYPE.TIME;
		Data.CharacterPath[GameData.CHAR_ID.CHAR_RAPPER].ConditionCount = 3000;
		Assert.False(open(GameData.CHAR_ID.CHAR_RAPPER));
		User.TimeScore = 3001;
		Assert.False(open(GameData.CHAR_ID.CHAR_RAPPER));
		User.TimeScore = 3000;
		Assert.True(open(GameData.CHAR_ID.CHAR_RAPPER));
	}

	[Fact]
	public void A_pet_levels_up_at_each_evolution_threshold()
	{
		// Sets a pet's count, then reads the level it gives.
		Action<GameData.PET_ID, int, int> level = (pet, count, expected) =>
		{
			User.updatePetCount(pet, count);
			Assert.Equal(expected, User.getPetLevel(pet));
		};
		// The dog reaches level 2 at 2000 and level 3 at 5000; the chameleon reaches 4 at 60000,
		// and its idle clip name ends in that level.
		level(GameData.PET_ID.PET_DOG, 1999, 1);
		level(GameData.PET_ID.PET_DOG, 2000, 2);
		level(GameData.PET_ID.PET_DOG, 4999, 2);
		level(GameData.PET_ID.PET_DOG, 5000, 3);
		level(GameData.PET_ID.PET_CHAMELEON, 59999, 3);
		level(GameData.PET_ID.PET_CHAMELEON, 60000, 4);
		Assert.Equal("Pet_chameleon_idle4", Data.PetPath[GameData.PET_ID.PET_CHAMELEON].aniIdle);
	}
}

public class SaveTest : Play
{
	[Fact]
	public void InitData_reads_back_what_the_game_saved()
	{
		// Each update call writes one part of the save; Boot then reads them all back.
		User.coinCount = 321;
		User.updateCoinCount();
		User.updateCharUnlock(GameData.CHAR_ID.CHAR_BOXER);
		User.updateMapUnlock(GameData.MAP_ID.MAP_TOWER);
		User.updatePetCount(GameData.PET_ID.PET_FROG, 12);
		User.updateIconNew(GameData.ICON_ID.ICON_PET_SHOP);
		Do("onSelectModeButtonTouch", "onSelectModeRightButtonTouch", "onModeSelectButtonTouch");
		Boot();
		Assert.Equal(321, User.coinCount);
		Assert.True(User.charDictionary[GameData.CHAR_ID.CHAR_BOXER]);
		Assert.True(User.mapDictionary[GameData.MAP_ID.MAP_TOWER]);
		// A pet counted 12 is stored as the text "1/12".
		Assert.Equal("1/12", User.petDictionary[GameData.PET_ID.PET_FROG]);
		Assert.True(User.iconDictionary[GameData.ICON_ID.ICON_PET_SHOP]);
		// Passes when the pet-shop badge is absent or disabled, so the saved icon flag keeps it
		// hidden.
		Assert.Null(GameObject.Find("pet_shop_new") != null && Sprite("pet_shop_new").enabled ? "shown" : null);
		// The mode chosen on the select screen is saved too.
		Assert.Equal(GameData.MODE_ID.TIME_ATTACK, Data.SelectMode);
	}

	void _lastSeen(DateTime day)
	{
		// Writes the last-seen day and year into SaveData and saves them, so the next Boot takes
		// that date as the previous visit.
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LATE_DAY, day.DayOfYear.ToString());
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.LATE_YEAR, day.Year.ToString());
		Singleton<SaveData>.Instance.updateSaveData();
	}

	[Fact]
	public void The_day_and_saturday_counters_rise_at_start_across_a_day_and_a_year()
	{
		// The Saturday counter rises only when the test runs on a Saturday, so its expected values
		// scale by 0 or 1.
		int saturday = DateTime.Today.DayOfWeek == DayOfWeek.Saturday ? 1 : 0;
		Dictionary<GameData.CHAR_CONDITION, int> c = User.conditionDictionary;
		Assert.Equal(1, c[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
		Assert.Equal(saturday, c[GameData.CHAR_CONDITION.CONDITION_MAGICAN]);
		// A second start on the same day adds nothing.
		Boot();
		Assert.Equal(1, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
		_lastSeen(DateTime.Today.AddDays(-1));
		Boot();
		Assert.Equal(2, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
		// December 31 of last year usually has a larger day number than today, so the year must be
		// compared to see that a day has passed.
		_lastSeen(new DateTime(DateTime.Today.Year - 1, 12, 31));
		Boot();
		Assert.Equal(3, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
		Assert.Equal(3 * saturday, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_MAGICAN]);
	}

	[Fact]
	public void The_day_and_saturday_counters_rise_on_resume_across_a_day_and_a_year()
	{
		int saturday = DateTime.Today.DayOfWeek == DayOfWeek.Saturday ? 1 : 0;
		Dictionary<GameData.CHAR_CONDITION, int> c = User.conditionDictionary;
		// The resume path reads lateDay and lateYear from UserData, so the test moves them
		// directly instead of through SaveData.
		User.lateDay = DateTime.Today.AddDays(-1).DayOfYear;
		User.lateYear = DateTime.Today.AddDays(-1).Year;
		Do("background", "foreground");
		Assert.Equal(2, c[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
		Assert.Equal(2 * saturday, c[GameData.CHAR_CONDITION.CONDITION_MAGICAN]);
		// Day 365 of last year, again a larger day number than most of today's year.
		User.lateDay = 365;
		User.lateYear = DateTime.Today.Year - 1;
		Do("background", "foreground");
		Assert.Equal(3, c[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
		Assert.Equal(3 * saturday, c[GameData.CHAR_CONDITION.CONDITION_MAGICAN]);
		// The counters raised on resume are also written to the ES2 key "ConditionInfo".
		Assert.Equal(c, ES2.LoadDictionary<GameData.CHAR_CONDITION, int>("ConditionInfo"));
	}
}

public class CouponRepliesTest : Play
{
	/// <summary>
	/// Ten taps open the keyboard, and the typed code goes to the coupon server through the
	/// http_proxy that Coupons set.
	/// </summary>
	void _coupon(string code)
	{
		for (int i = 0; i < 10; i++) Do("onCouponButtonTouch");
		Do("type " + code);
	}

	[Fact]
	public void Each_coupon_reply_and_the_network_error_get_their_message()
	{
		// Item type 2 gives the total score, 3 the best and 103 the pig's count, each checked by
		// the value granted.
		using (new Coupons("TOTAL123=2:7000", "BEST1234=3:250", "PETPIG12=103:2500"))
		{
			_coupon("TOTAL123");
			Assert.Equal(7000, User.TotalScore);
			_coupon("BEST1234");
			Assert.Equal(250, User.BestScore);
			_coupon("PETPIG12");
			Assert.Equal("1/2500", User.petDictionary[GameData.PET_ID.PET_PIG]);
			// Splitting on the message and subtracting one counts its occurrences: three grants,
			// three messages.
			Assert.Equal(3, Output.Split(new[] { "쿠폰 지급이 완료되었습니다." }, StringSplitOptions.None).Length - 1);
			// Reusing a code gets error 2 from the server and an unknown code error 1, each with
			// its own message.
			_coupon("BEST1234");
			Assert.Contains("[device] AndroidMessageBox(이미 사용된 쿠폰 입니다.)", Output);
			_coupon("NOSUCH12");
			Assert.Contains("[device] AndroidMessageBox(잘 못된 쿠폰 번호 입니다.)", Output);
			// The server prints every code it receives to this same console, so no "SHORT" in the
			// output shows that the 5-letter code was never sent.
			_coupon("SHORT");
			Assert.DoesNotContain("SHORT", Output.Substring(Output.IndexOf("> type SHORT", StringComparison.Ordinal) + 1));
		}
		// Outside the using the server is stopped, and the restart still shows the granted scores.
		Boot();
		Assert.Equal(7000, User.TotalScore);
		Assert.Equal(250, User.BestScore);
		// With the proxy pointed where the request fails, the game shows the network error and
		// turns touch input back on.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:1");
		_coupon("TOTAL123");
		Environment.SetEnvironmentVariable("http_proxy", null);
		Assert.Contains("[device] AndroidMessageBox(네트워크 에러가 발생했습니다.)", Output);
		Assert.True(GameObject.Find("Camera").GetComponent<UICamera>().useTouch);
	}
}

public class GameOverRulesTest : Play
{
	// A quick game: the first wrong button drops the player.
	void _fall()
	{
		// The wait lets the fall reach the game-over panel, and exit returns to the main screen
		// for the next game.
		Do("onPlayButtonTouch", "onLeftButtonTouch", "onRightButtonTouch", "wait 2");
		Assert.True(Shown("OverUI"));
		Do("onExitButtonTouch");
	}

	[Fact]
	public void The_selected_pet_grows_and_the_map_counts_for_its_characters()
	{
		// The tower is unlocked so it can be selected: two steps left from the city go tree,
		// tower.
		User.updateMapUnlock(GameData.MAP_ID.MAP_TOWER);
		Do("onPetShopButtonTouch", "onPetShopRightButtonTouch", "onPetSelectButtonTouch");
		Do("onMapShopButtonTouch", "onMapShopLeftButtonTouch", "onMapShopLeftButtonTouch", "onMapSelectButtonTouch");
		Game(5);
		// Five stairs on the tower with the dog add 5 to each, so the dog's text is "1/5".
		Assert.Equal("1/5", User.petDictionary[GameData.PET_ID.PET_DOG]);
		Assert.Equal(5, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER]);
		// The tower counter stops at 30000: 29999 + 2 stairs give 30000.
		User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER] = 29999;
		Do("onExitButtonTouch");
		Game(2);
		Assert.Equal(30000, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_TOWER]);
	}

	[Fact]
	public void The_interstitial_comes_every_fifth_game_after_45_seconds_then_the_review_popup()
	{
		// Five quick games inside 45 seconds show no interstitial; after 45 more seconds the sixth
		// does.
		for (int i = 0; i < 5; i++) _fall();
		Assert.DoesNotContain("AndroidPluginShowInterstitial", Output);
		Do("wait 45");
		_fall();
		Assert.Contains("[device] AndroidPluginShowInterstitial()", Output);

		// With the video count at its maximum, a 100 percent chance and a game count of 5, the
		// next game shows the review popup; yes calls the device review and sets the REVIEW_POPUP
		// icon flag.
		Data.unityAdsCount = Data.unityAdsMax;
		Data.unityAdsPercent = 100;
		Data.nGameCount = 5;
		Do("wait 45");
		_fall();
		Assert.NotNull(GameObject.Find("ReviewPopup"));
		Do("onReviewYesTouch");
		Assert.Null(GameObject.Find("ReviewPopup"));
		Assert.Contains("[device] AndroidPluginReview()", Output);
		Assert.True(User.iconDictionary[GameData.ICON_ID.REVIEW_POPUP]);
	}

	[Fact]
	public void A_new_best_of_100_after_ten_plays_is_shared_to_facebook()
	{
		// PlayCount 9 makes this the tenth game, and its best of 100 goes to the Facebook share
		// with the ranking text for 100.
		User.PlayCount = 9;
		Game(100);
		Assert.Contains("[device] AndroidPluginFaceBook(https://assets.example/share/infinitestairs_best_1.png", Output);
		Assert.Contains("100점을 달성해 풋내기가", Output);
	}

	[Fact]
	public void The_reward_video_button_shows_after_five_games_when_an_ad_is_ready()
	{
		// None of the first five games shows the video button.
		for (int i = 0; i < 5; i++)
		{
			Assert.Null(GameObject.Find("unity_ads_button"));
			Game(1);
			Do("onExitButtonTouch");
		}
		// The sixth game qualifies but no ad is ready, so no button shows; once
		// Advertisement.ready is set the next game shows it, and tapping it plays the video and
		// hides it.
		Game(1);
		Assert.Null(GameObject.Find("unity_ads_button"));
		Advertisement.ready = true;
		Do("onExitButtonTouch");
		Game(1);
		Do("onShowUnityAdsButton");
		Assert.Contains("[ads] reward video shown", Output);
		Assert.Null(GameObject.Find("unity_ads_button"));
	}

	[Fact]
	public void A_fall_in_the_time_attack_shows_the_failed_result_and_keeps_the_best_time()
	{
		// A saved best of 3000 hundredths, shown as 0:30.00.
		User.TimeScore = 3000;
		Do("onSelectModeButtonTouch", "onSelectModeRightButtonTouch", "onModeSelectButtonTouch", "onPlayButtonTouch");
		Climb(10);
		// A wrong step after ten ends the time attack as a fall: the failed badge shows, the score
		// label is disabled and the best time stays as it was.
		Do(scene.StairsAhead(1) == "turn" ? "onRightButtonTouch" : "onLeftButtonTouch", "wait 2");
		Assert.True(Shown("OverUI"));
		Assert.NotNull(GameObject.Find("time_mode_failed"));
		Assert.False(GameObject.Find("over_score").GetComponent<UILabel>().enabled);
		Assert.Equal("0:30.00", Label("over_best"));
		Assert.Equal(3000, User.TimeScore);
	}
}

public class AdsRulesTest : Play
{
	[Fact]
	public void The_close_ad_quits_on_its_exit_close_type()
	{
		// Close type 2 makes the closing close ad quit; Plugin.Instance is static and the Play
		// constructor resets only publishState and point, so closeType is put back here.
		TnkAd.Plugin.Instance.closeType = 2;
		Do("back", "wait 0.1");
		Assert.True(Runtime.quit);
		TnkAd.Plugin.Instance.closeType = 0;
	}

	[Fact]
	public void The_close_ad_is_prepared_again_ten_seconds_after_it_closes()
	{
		// The first back shows the close ad and the second opens the exit dialog; after no and 10
		// seconds the ad is loaded again, so the next back shows it instead of the dialog.
		Do("back", "wait 0.1", "back", "onExitNoButtonTouch", "wait 10");
		Assert.True(User.isLoadInterstitial);
		Do("back");
		Assert.False(Shown("ExitUI"));
	}

	[Fact]
	public void The_reward_and_review_popups_answer_yes_and_no()
	{
		// The popups are switched on directly; no on the reward popup closes it, with unityAdsMax
		// at 999 afterwards.
		Data.UIMgr.GetComponent<UISpriteMgr>().RewardPopup.SetActive(true);
		Do("onRewardNoTouch");
		Assert.Null(GameObject.Find("RewardPopup"));
		Assert.Equal(999, Data.unityAdsMax);
		Data.UIMgr.GetComponent<UISpriteMgr>().RewardPopup.SetActive(true);
		// With an ad ready, yes plays the reward video.
		Advertisement.ready = true;
		Do("onRewardYesTouch");
		Assert.Contains("[ads] reward video shown", Output);
		Data.UIMgr.GetComponent<UISpriteMgr>().ReviewPopup.SetActive(true);
		// No on the review popup closes it without calling the device review.
		Do("onReviewNoTouch");
		Assert.Null(GameObject.Find("ReviewPopup"));
		Assert.DoesNotContain("AndroidPluginReview", Output);
	}
}
