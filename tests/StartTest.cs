using Xunit;

public class StartTest : Play
{
	[Fact]
	public void A_new_save_starts_with_100_coins_on_the_main_screen_and_the_start_ad()
	{
		Assert.True(Shown("MainUI"));
		Assert.Equal("100", Label("main_coin"));
		Assert.Equal(GameData.CHAR_ID.CHAR_SALESMAN, User.selectedCharID);
		Assert.Equal(GameData.PET_ID.PET_EMPTY, User.selectedPetID);
		Assert.Equal(GameData.MAP_ID.MAP_CITY, User.selectedMapID);
		Assert.Equal(GameData.MODE_ID.NORMAL, User.selectedModeID);
		Assert.Equal(32, Data.CharacterPath.Count);
		Assert.Equal(LanguageMgr.LANGUAGE_TYPE.LANGUAGE_KOREAN, Singleton<LanguageMgr>.Instance.LanguageType);
		Assert.Contains("[tnk] show ad of tnkhandler_popup", Output);
	}
}
