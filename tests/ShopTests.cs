/*
 * Tests the level selection and shop scenes end to end, driving button handlers by name through
 * the Play helper and checking texts, sprites, saved PlayerPrefs values, heard sounds and the
 * loaded scene. Each fact starts from Play.ToLevels or Play.ToShop and then presses handlers in
 * order, with "frames 1" wherever a scene change has to land before the next check. Store and ad
 * effects are read back from the SA_Singleton manager instances.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	[Fact]
	public void Level_pages_show_numbers_stars_and_the_next_level_and_wrap()
	{
		// The three arguments give the stars of levels 1 to 3, so Level_4 is the first level not
		// yet passed: it shows stars0 and carries the ChooseLevel marker.
		Play.ToLevels(3, 2, 1);
		Assert.Equal(new[] { "stars3", "stars2", "stars1", "stars0" }, new[] { Play.Sprite("Level_1"), Play.Sprite("Level_2"), Play.Sprite("Level_3"), Play.Sprite("Level_4") });
		Assert.Equal("4", Play.Text("Level_4").text);
		Assert.Equal(GameObject.Find("Level_4").transform.position, GameObject.Find("ChooseLevel").transform.position);
		Assert.Equal(Screen.height / 22, Play.Text("Text_Title").fontSize);
		Assert.Equal(Screen.height / 20, Play.Text("Level_1").fontSize);

		// A page holds 18 levels, so page 2 numbers its buttons 19 to 36 (18 + 18 = 36).
		Play.Do("press LevelSelection_maincode.Function_Next");
		Assert.Equal("19", Play.Text("Level_1").text);
		Assert.Equal("36", Play.Text("Level_18").text);
		Assert.Equal("page2", Play.Sprite("Image_page"));
		// The next level to play is 4, which is on page 1, so page 2 shows no marker.
		Assert.Null(GameObject.Find("ChooseLevel"));
		// Back twice from page 2 passes page 1 and lands on the last page, whose Level_18 reads
		// 72, so there are four pages; Next from there wraps to level 1.
		Play.Do("press LevelSelection_maincode.Function_Back", "press LevelSelection_maincode.Function_Back");
		Assert.Equal("72", Play.Text("Level_18").text);
		Play.Do("press LevelSelection_maincode.Function_Next");
		Assert.Equal("1", Play.Text("Level_1").text);
	}

	[Fact]
	public void Page_marker_goes_to_the_first_level_of_a_page_whose_previous_level_is_passed()
	{
		// With all 18 levels of page 1 passed, the next level is 19, the first button of page 2,
		// so page 1 has no marker.
		Play.ToLevels(new int[18] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 });
		Assert.Null(GameObject.Find("ChooseLevel"));
		Play.Do("press LevelSelection_maincode.Function_Next");
		Assert.Equal(GameObject.Find("Level_1").transform.position, GameObject.Find("ChooseLevel").transform.position);
	}

	[Fact]
	public void Level_buttons_open_the_shop_for_an_unlocked_level_and_refuse_a_locked_one()
	{
		Play.ToLevels(2);
		Play.Heard();
		// ToLevels(2) passes only level 1, so Level_3 is locked.
		Play.Do("press LevelButton.Function_ClickButton Level_3");
		Assert.Equal(new[] { "levelNotPass" }, Play.Heard());
		// A frame is run so that a queued load would show; the scene must still be LevelSelection.
		Play.Do("frames 1");
		Assert.Equal("LevelSelection", Application.loadedLevelName);

		Play.Do("press LevelButton.Function_ClickButton Level_2", "frames 1");
		Assert.Equal("Shop", Application.loadedLevelName);
		Assert.Equal(2, LevelSelection_maincode.ID_LevelGameplay);
		Assert.Equal(new[] { "levelPass" }, Play.Heard());

		// With no passed levels, Level_1 must still open the shop and set ID_LevelGameplay to 1.
		Play.ToLevels();
		Play.Do("press LevelButton.Function_ClickButton Level_1", "frames 1");
		Assert.Equal(1, LevelSelection_maincode.ID_LevelGameplay);
		Play.Do("press Shop_MainCode.Function_LoadScene LevelSelection", "frames 1", "press LevelSelection_maincode.Function_LoadScene Menu", "frames 1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Shop_shows_the_equipped_gun_first_with_its_stats_and_wraps_through_the_guns()
	{
		Play.ToShop();
		Assert.Equal("5000 $", Play.Text("Coin").text);
		Assert.Equal("Hunter", Play.Text("Text_Name").text);
		Assert.Equal("Power: 50", Play.Text("Text_Power").text);
		Assert.Equal("Reload: 2s", Play.Text("Text_Reload").text);
		Assert.Equal("Capacity: 5", Play.Text("Text_Capacity").text);
		Assert.Equal("Stability: 2", Play.Text("Text_Stability").text);
		Assert.Equal("BUY 1000 $", Play.Text("Button_Buy").text);
		Assert.Equal(Screen.height / 15, Play.Text("Text_Title").fontSize);
		Assert.Equal(Screen.height / 22, Play.Get<Text_Shop>()._Cb2.fontSize);

		// Back from Hunter shows Thunder and Next returns to Hunter, so the gun list wraps both
		// ways.
		Play.Do("press Shop_MainCode.Function_ShowGunBack");
		Assert.Equal("Thunder", Play.Text("Text_Name").text);
		Assert.Equal("gun9", Play.Sprite("Image_Gun"));
		Play.Do("press Shop_MainCode.Function_ShowGunNext");
		Assert.Equal("Hunter", Play.Text("Text_Name").text);

		// Gun 2 is saved as equipped with 0 coins, and damua2 and damua3 are set, so after
		// reopening Scout reads EQUIPPED and the following gun reads "EQUIP ?", each with its own
		// button color.
		PlayerPrefs.SetInt("coin", 0);
		PlayerPrefs.SetString("damua2", "yes");
		PlayerPrefs.SetString("damua3", "yes");
		PlayerPrefs.SetInt("gun", 2);
		Play.Do("press Shop_MainCode.Function_LoadScene LevelSelection", "frames 1", "press LevelButton.Function_ClickButton Level_1", "frames 1");
		Assert.Equal("0 $", Play.Text("Coin").text);
		Assert.Equal("Scout", Play.Text("Text_Name").text);
		Assert.Equal("EQUIPPED", Play.Text("Button_Buy").text);
		Assert.Equal(Play.Get<Shop_MainCode>()._colorEuiped, GameObject.Find("Button_Buy").GetComponent<Image>().color);
		Play.Do("press Shop_MainCode.Function_ShowGunNext");
		Assert.Equal("EQUIP ?", Play.Text("Button_Buy").text);
		Assert.Equal(Play.Get<Shop_MainCode>()._colorEquip, GameObject.Find("Button_Buy").GetComponent<Image>().color);
	}

	[Fact]
	public void Buying_takes_the_price_when_there_are_coins_enough_and_equipping_saves_the_gun()
	{
		Play.ToShop();
		// From the fresh shop state, Gameplay opens Screen_BuyWeapon instead of loading; closing
		// it keeps the Shop scene.
		Play.Do("press Shop_MainCode.Function_LoadScene Gameplay");
		Assert.NotNull(GameObject.Find("Screen_BuyWeapon"));
		Play.Do("press Shop_MainCode.Function_CloseScreen Screen_BuyWeapon", "frames 1");
		Assert.Null(GameObject.Find("Screen_BuyWeapon"));
		Assert.Equal("Shop", Application.loadedLevelName);

		// The second gun costs 3000: 5000 - 3000 = 2000. Buying only sets damua1 and leaves gun at
		// 0 until a second press equips it.
		Play.Do("press Shop_MainCode.Function_ShowGunNext", "press Shop_MainCode.Function_BuyGun");
		Assert.Equal("2000 $", Play.Text("Coin").text);
		Assert.Equal(2000, PlayerPrefs.GetInt("coin"));
		Assert.Equal("yes", PlayerPrefs.GetString("damua1"));
		Assert.Equal("EQUIP ?", Play.Text("Button_Buy").text);
		Assert.Equal(0, PlayerPrefs.GetInt("gun"));

		Play.Do("press Shop_MainCode.Function_BuyGun");
		Assert.Equal(1, PlayerPrefs.GetInt("gun"));
		Assert.Equal("EQUIPPED", Play.Text("Button_Buy").text);
		Assert.Equal("gun2", Shop_MainCode._iconGunToUse.name);

		// With 2000 coins the third gun is refused: Screen_RequestMoney opens, the coins stay and
		// damua2 stays empty.
		Play.Do("press Shop_MainCode.Function_ShowGunNext", "press Shop_MainCode.Function_BuyGun");
		Assert.NotNull(GameObject.Find("Screen_RequestMoney"));
		Assert.Equal(2000, PlayerPrefs.GetInt("coin"));
		Assert.Equal("", PlayerPrefs.GetString("damua2"));

		// Once gun 1 is equipped, Gameplay loads straight away.
		Play.Do("press Shop_MainCode.Function_LoadScene Gameplay", "frames 1");
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}

	[Fact]
	public void Coin_packs_are_credited_only_when_the_store_answers_paid()
	{
		Play.ToShop();
		Inapppuchars packs = Play.Get<Inapppuchars>();
		// Without a paid answer from the store, none of the three packs changes coins or quangcao.
		Play.Do("press Inapppuchars.Function_BuyCoins25000", "press Inapppuchars.Function_BuyCoins60000", "press Inapppuchars.Function_BuyCoins150000");
		Assert.Equal("5000 $", Play.Text("Coin").text);
		Assert.Equal(0, PlayerPrefs.GetInt("quangcao"));

		SA_Singleton<UM_InAppPurchaseManager>.instance.AnswerPaidForTest();
		Play.Heard();
		Play.Do("press Inapppuchars.Function_BuyCoins60000");
		// After the paid answer, the 60000 pack leaves 50000 in both the coin text and the saved
		// coin value, sets quangcao to 1, plays the coin sound and shows no banner.
		Assert.Equal("50000 $", Play.Text("Coin").text);
		Assert.Equal(50000, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("quangcao"));
		Assert.Equal(new[] { "coin" }, Play.Heard());
		Assert.Equal(0, SA_Singleton<UM_AdManager>.instance.ShownBanner);
	}

	[Fact]
	public void A_completed_store_purchase_adds_coins_and_turns_ads_off()
	{
		Play.ToShop();
		Play.Heard();
		// Adding 700 to the starting 5000 gives 5700, and it also sets quangcao to 1.
		Play.Get<IPA_MainCode>().Function_AddCoin(700);
		Assert.Equal("5700 $", Play.Text("Coin").text);
		Assert.Equal(5700, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("quangcao"));
		Assert.Equal(new[] { "coin" }, Play.Heard());
	}

	[Fact]
	public void Shop_shows_an_interstitial_unless_ads_are_off()
	{
		Play.ToLevels();
		// The count is read before entering the shop, because the manager instance keeps its count
		// across facts.
		int shown = SA_Singleton<UM_AdManager>.instance.InterstitialsShown;
		Play.Do("press LevelButton.Function_ClickButton Level_1", "frames 1");
		Assert.Equal(shown + 1, SA_Singleton<UM_AdManager>.instance.InterstitialsShown);
		// With quangcao at 1, reentering the shop must leave the count where it was.
		PlayerPrefs.SetInt("quangcao", 1);
		Play.Do("press Shop_MainCode.Function_LoadScene LevelSelection", "frames 1", "press LevelButton.Function_ClickButton Level_1", "frames 1");
		Assert.Equal(shown + 1, SA_Singleton<UM_AdManager>.instance.InterstitialsShown);
	}
}
