// One short test a job (../shared/JOBS.md), played as the example plays it.
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The Play base constructor has already booted the game on a new temporary save folder, so every
/// assertion here describes a first start with no saved data.
/// </summary>
public class StartTest : Play
{
	[Fact]
	public void A_new_save_starts_with_100_coins_on_the_main_screen_and_the_start_ad()
	{
		// Shown reads activeInHierarchy of the panel kept in scene.panels, so a panel under an
		// inactive parent counts as hidden.
		Assert.True(Shown("MainUI"));
		Assert.Equal("100", Label("main_coin"));
		Assert.Equal(GameData.CHAR_ID.CHAR_SALESMAN, User.selectedCharID);
		Assert.Equal(GameData.PET_ID.PET_EMPTY, User.selectedPetID);
		Assert.Equal(GameData.MAP_ID.MAP_CITY, User.selectedMapID);
		Assert.Equal(GameData.MODE_ID.NORMAL, User.selectedModeID);
		// The character and pet tables are expected to hold 32 and 17 entries; adding or removing
		// an entry in either table fails this line.
		Assert.Equal(32, Data.CharacterPath.Count);
		Assert.Equal(17, Data.PetPath.Count);
		Assert.Equal(LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN, Singleton<LanguageMgr>.Instance.LanguageType);
		// The Tnk stub prints this line only when showInterstitialAd finds an ad whose onLoad
		// already ran on a later frame, so it shows that the popup ad was prepared, loaded and
		// shown during Boot.
		Assert.Contains("[tnk] show ad of tnkhandler_popup", Output);
		// Program.Play rejects "wait" with no number, and with text that float.TryParse cannot
		// read in the invariant culture, returning false without running a frame.
		Assert.False(Program.Play(scene, "wait"));
		Assert.False(Program.Play(scene, "wait soon"));
	}
}

public class NormalClimbTest : Play
{
	[Fact]
	public void Up_and_turn_climb_raise_the_count_and_gauge_collect_coins_and_a_wrong_button_drops_the_player()
	{
		Do("onPlayButtonTouch");
		Assert.True(Shown("GameUI"));
		// The tutorial overlay is present when a game starts and is expected to be gone after the
		// first correct step.
		Assert.NotNull(GameObject.Find("Tutorial"));
		// The gauge is read before the first step so that the comparison shows a correct climb
		// refills it.
		float gauge = Sprite("GuageBar").fillAmount;
		// Climb reads the next stair with scene.StairsAhead(1) and presses the matching button for
		// the current swap setting, so every step it takes is a correct one.
		Climb(1);
		Assert.Null(GameObject.Find("Tutorial"));
		Assert.Equal("1", Label("Score"));
		Assert.True(Sprite("GuageBar").fillAmount > gauge);

		// 199 more steps make 200; coins lie from the 25th stair on, so the count passes the
		// starting 100 and the in-game label must match it.
		Climb(199);
		Assert.Equal("200", Label("Score"));
		Assert.True(User.coinCount > 100);
		Assert.Equal(User.coinCount.ToString(), Label("game_coin"));

		// On a new save bSwap is false, so Climb presses left for "turn" and right for "up"; this
		// line presses the other button to force a wrong step.
		Do(scene.StairsAhead(1) == "turn" ? "onRightButtonTouch" : "onLeftButtonTouch");
		Assert.True(Data.Failed);
		// The fall plays out over several frames; two seconds are enough for the game-over panel
		// to appear.
		Do("wait 2");
		Assert.True(Shown("OverUI"));
	}

	[Fact]
	public void An_empty_gauge_drops_the_player_and_the_selected_pet_follows()
	{
		// One step right from PET_EMPTY lands on the dog, which is selected before the game
		// starts.
		Do("onPetShopButtonTouch", "onPetShopRightButtonTouch", "onPetSelectButtonTouch", "onPlayButtonTouch");
		Vector3 start = scene.gameMgr.Pet.transform.position;
		Climb(3);
		// The pet's height changes over three steps, showing that it follows the player.
		Assert.NotEqual(start.y, scene.gameMgr.Pet.transform.position.y);

		// With no further steps the gauge runs out between 7 and 7.5 seconds after the last climb,
		// and the game-over panel follows within 1.5 seconds more.
		Do("wait 7");
		Assert.False(Data.Failed);
		Do("wait 0.5");
		Assert.True(Data.Failed);
		Do("wait 1.5");
		Assert.True(Shown("OverUI"));
	}
}

public class GameOverTest : Play
{
	[Fact]
	public void Game_over_shows_and_saves_the_new_best_adds_the_total_and_reports_the_score()
	{
		Do("onPlayButtonTouch");
		// 100 correct steps and then 8 idle seconds: the gauge empties and the game ends with a
		// score of 100, which is also the first best.
		Climb(100);
		Do("wait 8");
		Assert.True(Shown("OverUI"));
		Assert.Equal("100", Label("over_score"));
		Assert.Equal("100", Label("over_best"));
		Assert.Equal(100, User.TotalScore);
		// A score of 100 earns this medal; GameMgrTest checks the other bounds.
		Assert.Equal("medal_sliver", Sprite("medal").spriteName);
		// The device layer prints each plugin call as "[device] Name(arguments)", so the
		// leaderboard receives 100 and the achievement is unlocked at game over.
		Assert.Contains("[device] AndroidPluginSetLeaderboard(100)", Output);
		Assert.Contains("[device] AndroidPluginSetAchievement(ACHIEVEMENT_ID_03)", Output);
		// A best of 100 meets the cheerleader's BestScore condition, so the character popup opens
		// and the character is granted; CONDITION_SPECIAL counts finished games and is 1 after
		// this one.
		Assert.NotNull(GameObject.Find("CharacterPopup"));
		Assert.True(User.charDictionary[GameData.CHAR_ID.CHAR_CHEERLEADER]);
		Assert.Equal(1, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPECIAL]);

		// Boot rebuilds the scene from the same save folder, so these values must have been
		// written to disk, not only held in memory.
		Boot();
		Assert.Equal(100, User.BestScore);
		Assert.Equal(100, User.TotalScore);
	}
}

public class TimeAttackTest : Play
{
	[Fact]
	public void Two_hundred_stairs_finish_the_time_attack_and_save_the_time()
	{
		// Right in the mode selector picks the time attack, where the Score label counts the
		// stairs left, starting at 200.
		Do("onSelectModeButtonTouch", "onSelectModeRightButtonTouch", "onModeSelectButtonTouch", "onPlayButtonTouch");
		Assert.Equal("200", Label("Score"));
		Climb(199);
		Assert.Equal("1", Label("Score"));
		Do("wait 0.1");
		// After 0.1 s of frames the timer label has moved off zero.
		Assert.NotEqual("0:00.00", Label("time_mode_label"));
		// The 200th step ends the run through Data.Failed and starts the "time_finish" clip on the
		// finish object.
		Climb(1);
		Assert.True(Data.Failed);
		Assert.Equal("time_finish", Data.timeFinishObject.GetComponent<tk2dSpriteAnimator>().CurrentClip.name);
		Do("wait 2");
		Assert.True(Shown("OverUI"));
		// TimeScore holds hundredths of a second, truncated by the cast: a run of 31.257 s saves
		// 3125.
		int time = (int)(Data.timeModeStartTime * 100);
		Assert.Equal(time, User.TimeScore);
		// The first finished run is also the best, so both labels show the same time, and the
		// failed badge stays hidden on a finish.
		Assert.Equal(Label("over_best"), Label("over_score"));
		Assert.False(GameObject.Find("time_mode_failed") != null);
	}
}

public class DashTest : Play
{
	[Fact]
	public void With_a_best_of_400_the_dash_costs_100_coins_and_climbs_250_stairs()
	{
		// A best of 400 makes the dash button appear at the start; 150 coins cover its 100-coin
		// price, leaving 50.
		User.BestScore = 400;
		User.coinCount = 150;
		Do("onPlayButtonTouch");
		Assert.NotNull(GameObject.Find("dash_button"));
		Do("onDashButtonTouch");
		Assert.Equal(50, User.coinCount);
		Assert.Equal("50", Label("game_coin"));
		// Eight seconds let the dash carry the player 250 stairs or more, after which the player
		// stands, has not fallen, and can go on with a correct step.
		Do("wait 8");
		Assert.True(Data.StaircaseCount >= 250);
		Assert.Equal(Data.StaircaseCount.ToString(), Label("Score"));
		Assert.True(scene.gameMgr.Player.activeSelf);
		Assert.False(Data.Failed);
		Climb(1);
		Assert.False(Data.Failed);
	}
}

public class BonusMapTest : Play
{
	[Fact]
	public void The_bonus_climb_lays_coins_keeps_the_gauge_and_returns_to_the_previous_map()
	{
		// The bonus climb starts straight from the main screen.
		Do("onBonusButtonTouch");
		Assert.True(Shown("GameUI"));
		float gauge = Sprite("GuageBar").fillAmount;
		Climb(10);
		// Here climbing does not refill the gauge: after ten steps it is lower than at the start.
		Assert.True(Sprite("GuageBar").fillAmount < gauge);
		// Coins lie from the 2nd bonus stair, so ten steps pass at least nine coin stairs: 100 + 9
		// or more.
		Assert.True(User.coinCount >= 100 + 9);
		// After the bonus game ends, exit returns to the main screen with the map selected before
		// it, the city on a new save.
		Do("wait 8", "onExitButtonTouch");
		Assert.True(Shown("MainUI"));
		Assert.Equal(GameData.MAP_ID.MAP_CITY, Data.SelectMap);
	}
}

public class PauseTest : Play
{
	[Fact]
	public void Pause_stops_the_gauge_resume_goes_on_and_home_returns_to_the_main_screen()
	{
		Do("onPlayButtonTouch");
		Climb(2);
		Do("onPauseButtonTouch");
		Assert.True(Shown("PauseUI"));
		float gauge = Sprite("GuageBar").fillAmount;
		// Ten paused seconds would empty a running gauge, so an unchanged fill shows that the
		// pause stops it.
		Do("wait 10");
		Assert.Equal(gauge, Sprite("GuageBar").fillAmount);
		// After resuming, one second of frames lowers the fill again.
		Do("onResumeButtonTouch", "wait 1");
		Assert.True(Shown("GameUI"));
		Assert.True(Sprite("GuageBar").fillAmount < gauge);
		// Going home from the pause abandons the game, and the stair count goes back to 0.
		Do("onPauseButtonTouch", "onHomeButtonTouch");
		Assert.True(Shown("MainUI"));
		Assert.Equal(0, Data.StaircaseCount);
	}
}

public class CharacterShopTest : Play
{
	[Fact]
	public void Browse_see_conditions_buy_with_coins_and_select()
	{
		Do("onShopButtonTouch");
		Assert.True(Shown("ShopUI"));
		// One step left from the selected salesman reaches the CHAR_NON placeholder, whose clip is
		// "comingsoon_non".
		Do("onShopLeftButtonTouch");
		Assert.Equal("comingsoon_non", scene.gameMgr.Player.GetComponent<tk2dSpriteAnimator>().CurrentClip.name);
		Do("onExitButtonTouch", "onPlayButtonTouch");
		Climb(1);
		Assert.Equal(1, Data.StaircaseCount);
		// Left and then two rights go CHAR_NON, CHAR_SALESMAN, CHAR_CHEERLEADER.
		Do("onPauseButtonTouch", "onHomeButtonTouch", "onShopButtonTouch", "onShopLeftButtonTouch");
		Do("onShopRightButtonTouch", "onShopRightButtonTouch");
		Assert.Equal(GameData.CHAR_ID.CHAR_CHEERLEADER, Data.SelectCharacter);
		// The cheerleader is locked behind a best score, so the panel shows that condition and its
		// target of 100.
		Assert.Equal("ui_shop_down_best", Sprite("shopDown").spriteName);
		Assert.Equal("100", Label("buy_total"));

		// Seven more steps right reach the plumber: its condition is a total of 5000 and its price
		// 150.
		for (int i = 0; i < 7; i++) Do("onShopRightButtonTouch");
		Assert.Equal(GameData.CHAR_ID.CHAR_PLUMBER, Data.SelectCharacter);
		Assert.Equal("5000", Label("buy_total"));
		Assert.Equal("150", Label("character_price"));
		// With 100 of 150 coins, select only flashes the coin label (the NGUI stub's PlayForward
		// enables the tween) and opens no buy panel.
		Do("onSelectButtonTouch");
		Assert.True(GameObject.Find("shop_coin").GetComponent<TweenColor>().enabled);
		Assert.Null(GameObject.Find("shop_buy_panel"));
		Assert.Equal(100, User.coinCount);

		// With 200 coins, select opens the buy panel and buying takes 150, leaving 50.
		User.coinCount = 200;
		Do("onSelectButtonTouch", "onShopBuyButton");
		Assert.Equal(50, User.coinCount);
		Assert.Equal("50", Label("shop_coin"));
		Assert.True(User.charDictionary[GameData.CHAR_ID.CHAR_PLUMBER]);
		// Selecting an owned character returns to the main screen, and the choice survives a
		// restart.
		Do("onSelectButtonTouch");
		Assert.True(Shown("MainUI"));
		Boot();
		Assert.Equal(GameData.CHAR_ID.CHAR_PLUMBER, User.selectedCharID);
		Assert.Equal(50, User.coinCount);
	}
}

public class PetShopTest : Play
{
	[Fact]
	public void Browse_see_the_evolution_of_an_owned_pet_buy_and_select()
	{
		// A dog count of 2500 lies between its level-2 mark of 2000 and level-3 mark of 5000, so
		// the first evolution is on, the second off, and the label shows 2500 - 2000 = 500 of the
		// 3000 between them.
		User.updatePetCount(GameData.PET_ID.PET_DOG, 2500);
		Do("onPetShopButtonTouch", "onPetShopRightButtonTouch");
		Assert.Equal("ui_evo_dog1_on", Sprite("pet_evolution1").spriteName);
		Assert.Equal("ui_evo_dog2_off", Sprite("pet_evolution2").spriteName);
		Assert.Equal("500/3000", Label("pet_evolution_count"));
		// The next pet to the right is the cat, priced 300: 400 - 300 leaves 100.
		Do("onPetShopRightButtonTouch");
		Assert.Equal("300", Label("pet_price"));
		User.coinCount = 400;
		Do("onPetSelectButtonTouch", "onPetBuyButton");
		Assert.Equal(100, User.coinCount);
		Assert.Equal("100", Label("pet_coin"));
		Do("onPetSelectButtonTouch");
		Assert.True(Shown("MainUI"));
		Boot();
		Assert.Equal(GameData.PET_ID.PET_CAT, User.selectedPetID);
		Assert.True(User.getPetInfo(GameData.PET_ID.PET_CAT).isGet);
		// Two steps left from the cat go back through the dog to PET_EMPTY; selecting it hides the
		// pet's renderer.
		Do("onPetShopButtonTouch", "onPetShopLeftButtonTouch", "onPetShopLeftButtonTouch", "onPetSelectButtonTouch");
		Assert.Equal(GameData.PET_ID.PET_EMPTY, User.selectedPetID);
		Assert.False(scene.gameMgr.Pet.transform.renderer.enabled);
	}
}

public class MapShopTest : Play
{
	[Fact]
	public void Browse_wraps_redraws_the_stairs_and_buys_and_selects_a_map()
	{
		// Left from the city wraps to the last map, the tree.
		Do("onMapShopButtonTouch", "onMapShopLeftButtonTouch");
		Assert.Equal(GameData.MAP_ID.MAP_TREE, Data.SelectMap);
		// Two steps right go tree, city, jungle.
		Do("onMapShopRightButtonTouch", "onMapShopRightButtonTouch");
		Assert.Equal(GameData.MAP_ID.MAP_JUNGLE, Data.SelectMap);
		// An unowned map previews its stairs with the "_off" block; after buying for 2000 (2500
		// leaves 500) the plain block shows.
		Assert.Equal("Staircase_jungle_off", scene.Stage().blockName);
		Assert.Equal("2000", Label("map_price"));
		User.coinCount = 2500;
		Do("onMapSelectButtonTouch", "onMapBuyButton");
		Assert.Equal(500, User.coinCount);
		Assert.Equal("Staircase_jungle", scene.Stage().blockName);
		Do("onMapSelectButtonTouch");
		Assert.True(Shown("MainUI"));
		Boot();
		Assert.Equal(GameData.MAP_ID.MAP_JUNGLE, User.selectedMapID);
		Assert.True(User.mapDictionary[GameData.MAP_ID.MAP_JUNGLE]);
		// After a restart the background sprite follows the saved map.
		Assert.Equal("bg_map_jungle", GameObject.Find("Background").GetComponent<tk2dSprite>().spriteName);
	}
}

public class ModeSelectTest : Play
{
	[Fact]
	public void Browse_and_select_the_time_attack()
	{
		Do("onSelectModeButtonTouch");
		// The selector opens on the normal mode; one step left reaches the time attack.
		Assert.Equal("name_normalmode_ko", GameObject.Find("mode_name").GetComponent<tk2dSprite>().spriteName);
		Do("onSelectModeLeftButtonTouch");
		Assert.Equal("name_timemode_ko", GameObject.Find("mode_name").GetComponent<tk2dSprite>().spriteName);
		// With no time saved yet, the best shows as dashes.
		Assert.Equal("-:--.--", Label("mode_best"));
		Do("onModeSelectButtonTouch");
		Assert.True(Shown("MainUI"));
		Boot();
		Assert.Equal(GameData.MODE_ID.TIME_ATTACK, User.selectedModeID);
		// The hard toggle shows HardButtonOn.
		Do("onHardButtonTouch");
		Assert.True(scene.gameMgrObject.GetComponent<GameMgr>().HardButtonOn.activeSelf);
	}
}

public class SettingsTest : Play
{
	[Fact]
	public void Toggles_are_saved_and_shown_again()
	{
		Do("onSettingButtonTouch");
		Assert.Equal("ui_button_music", Sprite("music").spriteName);
		// Each toggle is touched once and music and sound end off, vibration and swap on, so a new
		// save starts with the first two on and the last two off.
		Do("onMusicButtonTouch", "onSoundButtonTouch", "onVibrationButtonTouch", "onSwapButtonTouch", "onExitButtonTouch");
		Boot();
		Assert.False(User.bMusic);
		Assert.False(User.bSound);
		Assert.True(User.bVibration);
		Assert.True(User.bSwap);
		// The settings screen draws its sprites from the values read back after the restart.
		Do("onSettingButtonTouch");
		Assert.Equal("ui_button_music_unable", Sprite("music").spriteName);
		Assert.Equal("ui_button_sound_unable", Sprite("sound").spriteName);
		Assert.Equal("ui_button_vibration", Sprite("vibration").spriteName);
		Assert.Equal("ui_button_swap_2", Sprite("swap").spriteName);
	}
}

public class CouponTest : Play
{
	[Fact]
	public void Ten_taps_open_the_keyboard_and_a_good_code_adds_coins()
	{
		// Coupons runs the coupon server on a free port and points http_proxy at it;
		// "GOLD1234=1:500" grants 500 of item type 1, and disposing stops the server and clears
		// the proxy.
		using (Coupons server = new Coupons("GOLD1234=1:500"))
		{
			// Nine taps do not open the keyboard; the tenth opens it and "type" enters the code.
			for (int i = 0; i < 9; i++) Do("onCouponButtonTouch");
			Assert.DoesNotContain("[keyboard] open", Output);
			Do("onCouponButtonTouch", "type GOLD1234");
			// Item type 1 adds coins: 100 + 500 = 600, shown on the main screen and kept after a
			// restart.
			Assert.Equal("600", Label("main_coin"));
			Assert.Contains("[device] AndroidMessageBox(쿠폰 지급이 완료되었습니다.)", Output);
			Boot();
			Assert.Equal(600, User.coinCount);
		}
	}
}

public class DeviceButtonsTest : Play
{
	[Fact]
	public void Ranking_achievements_share_review_and_restore_reach_the_device()
	{
		// Each button reaches its device call with no argument except share, whose text begins
		// with a line break and the game's title.
		Do("onRankingButtonTouch", "onAchievementButtonTouch", "onShareButtonTouch", "onReviewButtonTouch", "onRestoreButtonTouch");
		Assert.Contains("[device] AndroidPluginShowLeaderboard()", Output);
		Assert.Contains("[device] AndroidPluginShowAchievements()", Output);
		Assert.Contains("[device] AndroidPluginShare(\n단순중독 게임", Output);
		Assert.Contains("[device] AndroidPluginReview()", Output);
		Assert.Contains("[device] AndroidPluginRestore()", Output);
	}
}

public class AdsTest : Play
{
	[Fact]
	public void Incentive_points_become_coins_and_the_back_key_shows_the_close_ad_then_the_exit_dialog()
	{
		// Set before the boot, the Tnk stub reports a published state and 30 points, and the start
		// turns the points into coins: 100 + 30 = 130.
		TnkAd.Plugin.Instance.publishState = 1;
		TnkAd.Plugin.Instance.point = 30;
		Boot();
		Assert.Equal(130, User.coinCount);
		Assert.Equal("130", Label("main_coin"));

		// The first back key shows the close ad and leaves the main screen up; the next opens the
		// exit dialog, no closes it, and yes sets Runtime.quit.
		Do("back", "wait 0.1");
		Assert.Contains("[tnk] show ad of tnkhandler_close", Output);
		Assert.True(Shown("MainUI"));
		Do("back");
		Assert.True(Shown("ExitUI"));
		Do("onExitNoButtonTouch");
		Assert.False(Shown("ExitUI"));
		Do("back", "onExitYesButtonTouch");
		Assert.True(Runtime.quit);
	}
}

public class CountersTest : Play
{
	[Fact]
	public void The_daily_counter_rises_once_a_day_at_start_and_on_resume()
	{
		// The first start on a new save counts its day once.
		Assert.Equal(1, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
		// A resume on the same day adds nothing.
		Do("background", "foreground");
		Assert.Equal(1, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
		// Moving the last-seen day one back makes the next resume count a new day.
		User.lateDay -= 1;
		Do("background", "foreground");
		Assert.Equal(2, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
	}
}

public class RestartTest : Play
{
	[Fact]
	public void What_a_game_saves_is_read_back_after_a_restart()
	{
		Do("onPlayButtonTouch");
		// 30 steps, then 8 idle seconds end the game, and exit returns to the main screen.
		Climb(30);
		Do("wait 8", "onExitButtonTouch");
		// Coins are read after the game, so the restart must keep what the climb collected.
		int coins = User.coinCount;
		Boot();
		Assert.Equal(30, User.BestScore);
		Assert.Equal(30, User.TotalScore);
		Assert.Equal(1, User.PlayCount);
		Assert.Equal(coins, User.coinCount);
		Assert.Equal(coins.ToString(), Label("main_coin"));
		// The finished game and the first day each count once and are saved.
		Assert.Equal(1, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_SPECIAL]);
		Assert.Equal(1, User.conditionDictionary[GameData.CHAR_CONDITION.CONDITION_KUNGFU]);
	}
}

public class IosStartTest : Play
{
	[Fact]
	public void On_an_iPhone_the_save_comes_through_Easy_Save()
	{
		// Set before the iPhone boot, the stub's 400 points become coins: 100 + 400 = 500.
		TnkAd.Plugin.Instance.publishState = 1;
		TnkAd.Plugin.Instance.point = 400;
		// Boot(true) starts on the iPhone platform, where the save goes through ES2; the file for
		// the "coinCount" key shows it.
		Boot(true);
		Assert.True(ES2.Exists("coinCount"));
		Assert.Equal(500, User.coinCount);
		// Right twice from PET_EMPTY goes dog, cat; buying the cat for 300 leaves 200, which the
		// second iPhone boot reads back.
		Do("onPetShopButtonTouch", "onPetShopRightButtonTouch", "onPetShopRightButtonTouch", "onPetSelectButtonTouch", "onPetBuyButton");
		Assert.Equal(200, User.coinCount);
		Boot(true);
		Assert.Equal(200, User.coinCount);
		Assert.Equal("200", Label("main_coin"));
		Assert.True(User.getPetInfo(GameData.PET_ID.PET_CAT).isGet);
	}
}
