/*
 * Drives the menu scenes end to end and checks what they leave behind. Each test seeds
 * PlayerPrefs, loads a scene through the shared GameTest helpers, presses buttons and advances
 * simulated time through Host. It then asserts on saved preferences, active objects, colours and
 * the loaded level name. Flares, Chapter and Saved bundle assertions that several tests repeat.
 * Several tests hold a reference to the MenuMusic object to prove that one instance carries across
 * scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Expected price-text colours: White when the balance covers the price and Red when it does
	/// not. With 40 diamonds, PriceText2 is white and PriceText6 is red.
	/// </summary>
	static readonly Color Red = new Color(1f, 0.2f, 0.2f, 1f);
	static readonly Color White = new Color(1f, 1f, 1f, 1f);
	/// <summary>
	/// Expected background colour for each chapter of the level select. Chapter1 equals the colour
	/// the main menu background is checked against.
	/// </summary>
	static readonly Color Chapter1 = new Color(0.2f, 0.6f, 0.9f);
	static readonly Color Chapter2 = new Color(0.3f, 0.8f, 0.4f);
	static readonly Color Chapter3 = new Color(0.9f, 0.4f, 0.2f);

	/// <summary>
	/// The three decorations are checked together. They are hidden while the shop or rate menu is
	/// open and shown again once it closes.
	/// </summary>
	static void Flares(bool on)
	{
		Assert.Equal(on, Active("GoldFlare"));
		Assert.Equal(on, Active("DiamondFlare"));
		Assert.Equal(on, Active("TwirlParticle"));
	}

	/// <summary>
	/// Chapters are 1000 units apart, so chapter k sits at x = -1000 * (k - 1). The first chapter
	/// shows no left arrow and the third shows no right arrow.
	/// </summary>
	static void Chapter(float x, Color color, bool left, bool right)
	{
		// The slide ends on the engine's approximate Vector3 ==.
		Assert.Equal(x, Find("Chapters").transform.position.x, 3);
		Assert.Equal(x, Find("ChapterName").transform.position.x, 3);
		Assert.Equal(color, Get<Image>("Background").color);
		Assert.Equal(left, Active("LeftArrow"));
		Assert.Equal(right, Active("RightArrow"));
	}

	static void Saved(int value, params string[] keys)
	{
		// HasKey comes first because GetInt returns 0 for a missing key. Without it, Saved(0, key)
		// would pass even when the key was never written, and a failure would not name the key.
		foreach (string key in keys)
		{
			Assert.True(PlayerPrefs.HasKey(key), key + " is not saved");
			Assert.Equal(value, PlayerPrefs.GetInt(key));
		}
	}

	[Fact]
	public void MainMenuStartSavesDefaultsFadesInAndKeepsOneMusic()
	{
		// Seeded keys must survive the defaults the menu writes. cubeColor stays 3, while the
		// unset trailColor and particleColor are created as 0.
		PlayerPrefs.SetInt("cubeColor", 3);
		PlayerPrefs.SetInt("totalDiamonds", 7);
		// A paused level left time stopped.
		Time.timeScale = 0f;
		Load("MainMenu");
		Assert.Equal(1f, Time.timeScale);
		Saved(0, "trailColor", "particleColor");
		Saved(3, "cubeColor");
		Assert.Equal("0", TextOf("TotalGold"));
		Assert.Equal("7", TextOf("TotalDiamonds"));
		Assert.Equal(new Color(0.2f, 0.6f, 0.9f), Get<Image>("Background").color);
		Assert.Equal(Color.black, Get<GUITexture>("BlackVeil").color);
		// The veil is still up at 0.15 s and gone by 0.25 s, ending fully transparent.
		Host.Run(0.15f);
		Assert.True(Active("BlackVeil"));
		Host.Run(0.1f);
		Assert.False(Active("BlackVeil"));
		Assert.Equal(Color.clear, Get<GUITexture>("BlackVeil").color);
		// Keeping this reference lets Assert.Same prove that the object survives the trip to
		// LevelSelect and back. Assert.Single then proves that returning did not add a second
		// copy.
		GameObject music = Find("MenuMusic");
		Click("PlayButton");
		Assert.Same(music, Find("MenuMusic"));
		Click("BackButton");
		Host.Frame();
		Assert.Same(music, Find("MenuMusic"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "MenuMusic");
	}

	[Fact]
	public void ShopBuysAnAffordableParticleEffect()
	{
		// Item 12 costs 25, so 30 diamonds leave 5 after the purchase.
		PlayerPrefs.SetInt("totalDiamonds", 30);
		Load("MainMenu");
		Click("ShopButton");
		Flares(false);
		// ShopButton2 is chosen first, so the confirmation must switch to the image of the most
		// recent choice.
		Click("ShopButton2");
		Click("ShopButton12");
		Assert.True(Active("ShopConfirmation"));
		Assert.Equal("25", TextOf("ConfirmationAmount"));
		Assert.Equal("25", TextOf("ConfirmationShadowAmount"));
		Assert.False(Active("ConfirmationImage2"));
		Assert.True(Active("ConfirmationImage12"));
		Click("BuyButton");
		Saved(5, "totalDiamonds");
		// Particle items map to index = button - 11, so ShopButton12 sets particleColor 1 and
		// writes particle2Unlocked.
		Saved(1, "particleColor", "particle2Unlocked");
		Assert.False(Active("PriceButton12"));
		Assert.Equal(new Color(0f, 1f, 0.38f, 1f), Get<Image>("ShopButton12").color);
		Assert.True(Active("Active12"));
		Assert.False(Active("Active11"));
		Assert.False(Active("ShopConfirmation"));
		Assert.True(Get<ParticleSystem>("FlashParticle12").isPlaying);
		Click("CloseShopButton");
		Assert.False(Active("ShopMenu"));
		Flares(true);
	}

	[Fact]
	public void RatingRewardsAndPurchasesMenuOpensBuyMenu()
	{
		Load("MainMenu");
		Assert.True(Active("RateButton"));
		Click("RateButton");
		Assert.True(Active("RateMenu"));
		Flares(false);
		Click("RateNowButton");
		// Rating now opens the store address, records hasRated and adds 20 diamonds. Starting from
		// 0, the balance becomes 20.
		Assert.Equal("market://details?id=com.examplestudio.UpACave", Host.openedUrl);
		Saved(1, "hasRated");
		Saved(20, "totalDiamonds");
		Assert.False(Active("RateButton"));
		Assert.False(Active("RateMenu"));
		Flares(true);
		Click("RemoveAdsButton");
		Assert.True(Active("IAPMenu"));
		Assert.False(Active("IAPAlreadyBought"));
		Click("CloseIAPButton");
		Assert.False(Active("IAPMenu"));
	}

	[Fact]
	public void CreditsOpenLinkAndCloseAndCloseMenuHidesBoughtPanel()
	{
		// With noAds already 1, RemoveAds opens the already-bought panel instead of the purchase
		// menu.
		PlayerPrefs.SetInt("noAds", 1);
		Load("MainMenu");
		Click("CreditsButton");
		Assert.True(Active("CreditsPage"));
		Click("FacebookButton");
		Assert.Equal("https://www.facebook.com/YOUR_PAGE_ID/", Host.openedUrl);
		Click("CloseCreditsButton");
		Assert.False(Active("CreditsPage"));
		Click("RemoveAdsButton");
		Assert.True(Active("IAPAlreadyBought"));
		Assert.False(Active("IAPMenu"));
		Click("CloseBoughtButton");
		Assert.False(Active("IAPAlreadyBought"));
	}

	[Fact]
	public void ResetYesErasesEverySavedKey()
	{
		PlayerPrefs.SetString("lastLoadedLevel", "Level15");
		Load("MainMenu");
		// Reset is refused during the first second after the menu loads, so time is advanced
		// before clicking.
		Host.Run(1f);
		Click("ResetButton");
		Assert.True(Active("ResetConfirmation"));
		Click("YesButton");
		// Every key is erased, including the seeded lastLoadedLevel and the defaults the menu
		// wrote.
		Assert.Empty(Host.Prefs());
		Assert.False(Active("ResetConfirmation"));
	}

	[Fact]
	public void DebugGrantsGoldDiamondsAndEveryLevel()
	{
		PlayerPrefs.SetInt("totalGold", 5);
		PlayerPrefs.SetInt("totalDiamonds", 1);
		Load("MainMenu");
		// The debug button adds 10000 gold and 100 diamonds: 5 becomes 10005 and 1 becomes 101.
		Click("GiveGoldButton");
		Saved(10005, "totalGold");
		Saved(101, "totalDiamonds");
		Assert.Equal("10005", TextOf("TotalGold"));
		Click("OpenLevelsButton");
		for (int n = 1; n <= 30; n++)
		{
			Saved(1, "Level" + n);
			Saved(3, "Level" + n + "_stars");
		}
		// The unlock stops at Level30.
		Assert.False(PlayerPrefs.HasKey("Level31"));
	}

	[Fact]
	public void EveryButtonLoadsTheSceneItNames()
	{
		Load("MainMenu");
		Click("PlayButton");
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		// The music survives into LevelSelect but is gone once Level1 loads.
		Assert.NotNull(Host.Find("MenuMusic"));
		Host.Frame();
		Click("Level1Button");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Null(Host.Find("MenuMusic"));
		Host.Frame();
		// Host.Click returns whether the click landed. The loading screen shows at once, but
		// LevelSelect is only observed after the next frame.
		Assert.True(Host.Click(Find("BackButton")));
		Assert.True(Active("LoadingScreen"));
		Host.Frame();
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		Host.Frame();
		Click("BackButton");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Load("Level1");
		Click("PauseButton");
		Click("PauseMenuButton");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Load("Level1");
		Click("StartButton");
		Touch("LevelEnd");
		// The ten seconds let the end sequence finish before its menu button is pressed.
		Host.Run(10f);
		Click("EndMenuButton");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ChaptersStartOnTheLastLevelsChapterAndSlide()
	{
		// Level15 falls in chapter 2, so the strip starts at -1000.
		PlayerPrefs.SetString("lastLoadedLevel", "Level15");
		Load("LevelSelect");
		Chapter(-1000f, Chapter2, true, true);
		Click("RightArrow");
		// Both arrows are hidden while the strip slides, and the slide completes within 0.6 s.
		Assert.False(Active("LeftArrow") || Active("RightArrow"));
		Host.Run(0.6f);
		Chapter(-2000f, Chapter3, true, false);
		Click("LeftArrow");
		Host.Run(0.6f);
		Chapter(-1000f, Chapter2, true, true);
		Click("LeftArrow");
		Host.Run(0.6f);
		Chapter(0f, Chapter1, false, true);
	}

	[Fact]
	public void MenuMusicComesBackWithTheMenuAfterALevel()
	{
		Load("MainMenu");
		Click("PlayButton");
		Host.Frame();
		Click("Level1Button");
		// After Level1 removed the music, the menu creates a new instance, and that instance again
		// persists into LevelSelect.
		Load("MainMenu");
		GameObject music = Find("MenuMusic");
		Click("PlayButton");
		Assert.Same(music, Find("MenuMusic"));
	}

	[Fact]
	public void MenuBackgroundKeepsItsColourOutsideMainMenu()
	{
		Host.Load("LevelSelect");
		new GameObject("MenuBackground", typeof(Image), typeof(MainMenuBackground)).GetComponent<MainMenuBackground>().startColor = Color.red;
		Host.Frame();
		// Outside MainMenu the component leaves the Image at its default white instead of applying
		// startColor.
		Assert.Equal(White, Get<Image>("MenuBackground").color);
	}

	[Fact]
	public void ShopRefusesUnaffordableChoosesOwnedAndBuysWithExactBalance()
	{
		PlayerPrefs.SetInt("totalDiamonds", 40);
		PlayerPrefs.SetInt("cube3Unlocked", 1);
		Load("MainMenu");
		Click("ShopButton");
		// An owned item hides its price button.
		Assert.False(Active("PriceButton3"));
		Assert.Equal(White, Get<Text>("PriceText2").color);
		Assert.Equal(Red, Get<Text>("PriceText6").color);
		// An unaffordable item opens no dialog and changes no selection.
		Click("ShopButton6");
		Assert.False(Active("ShopConfirmation"));
		Saved(0, "cubeColor");
		Click("ShopButton3");
		Assert.False(Active("ShopConfirmation"));
		// Cube items map to index = button - 1, and choosing one sets both cubeColor and
		// trailColor. ShopButton3 sets 2 for both.
		Saved(2, "cubeColor", "trailColor");
		Assert.True(Active("Active3"));
		Assert.False(Active("Active1"));
		Click("ShopButton2");
		Click("CancelButton");
		Assert.False(Active("ShopConfirmation"));
		// Cancel keeps the balance and writes no unlock key.
		Saved(40, "totalDiamonds");
		Assert.False(PlayerPrefs.HasKey("cube2Unlocked"));
		Click("ShopButton5");
		Click("BuyButton");
		// Item 5 costs exactly 40, so a purchase is allowed when the balance equals the price.
		Saved(0, "totalDiamonds");
		Saved(4, "cubeColor", "trailColor");
		Saved(1, "cube5Unlocked");
		Assert.True(Active("Active5"));
		Assert.False(Active("Active3"));
		Assert.False(Active("PriceButton5"));
		// Prices are recoloured after a purchase: with 0 left, item 2 turns red.
		Assert.Equal(Red, Get<Text>("PriceText2").color);
	}

	[Fact]
	public void ShopFreeDefaultsAreChosenWithoutDialog()
	{
		PlayerPrefs.SetInt("cubeColor", 4);
		PlayerPrefs.SetInt("trailColor", 4);
		PlayerPrefs.SetInt("particleColor", 2);
		Load("MainMenu");
		Click("ShopButton");
		Assert.True(Active("Active5"));
		Assert.True(Active("Active13"));
		// Items 1 and 11 are free defaults, so choosing them resets their indices to 0 without a
		// confirmation.
		Click("ShopButton1");
		Click("ShopButton11");
		Assert.False(Active("ShopConfirmation"));
		Saved(0, "cubeColor", "trailColor", "particleColor");
		Assert.True(Active("Active1") && Active("Active11"));
		Assert.False(Active("Active5") || Active("Active13"));
		// Buy1 and Buy11 have no button in the scene.
		PlayerPrefs.SetInt("cubeColor", 4);
		PlayerPrefs.SetInt("trailColor", 4);
		PlayerPrefs.SetInt("particleColor", 2);
		Shop shop = Get<Shop>("ShopMenu");
		shop.Buy1();
		shop.Buy11();
		Saved(0, "cubeColor", "trailColor", "particleColor");
		Assert.True(Active("Active1") && Active("Active11"));
	}

	[Fact]
	public void RatingLaterOnlyClosesAndRatingAddsToSavedDiamonds()
	{
		PlayerPrefs.SetInt("totalDiamonds", 5);
		Load("MainMenu");
		Click("RateButton");
		Click("RateLaterButton");
		Assert.False(Active("RateMenu"));
		Flares(true);
		// Later leaves the rate button up, opens nothing and keeps hasRated at 0. Saved also
		// proves the menu wrote that key.
		Assert.True(Active("RateButton"));
		Assert.Null(Host.openedUrl);
		Saved(0, "hasRated");
		Click("RateButton");
		Click("RateNowButton");
		// The reward adds to the stored balance: 5 + 20 = 25.
		Saved(25, "totalDiamonds");
		Load("MainMenu");
		Assert.False(Active("RateButton"));
	}

	[Fact]
	public void ResetIsRefusedInTheFirstSecondAndNoOnlyCloses()
	{
		PlayerPrefs.SetInt("totalGold", 9);
		Load("MainMenu");
		// At 0.9 s the reset click is ignored; at 1.1 s it opens the dialog.
		Host.Run(0.9f);
		Click("ResetButton");
		Assert.False(Active("ResetConfirmation"));
		Host.Run(0.2f);
		Click("ResetButton");
		Click("NoButton");
		Assert.False(Active("ResetConfirmation"));
		Saved(9, "totalGold");
	}

	[Fact]
	public void ChaptersStartOnChapterOneWithoutSaveAndOnThreeFromLevel25()
	{
		Load("LevelSelect");
		// Without a saved level, LevelSelect writes Level1 and starts on chapter 1.
		Assert.Equal("Level1", PlayerPrefs.GetString("lastLoadedLevel"));
		Chapter(0f, Chapter1, false, true);
		// MoveToNextChapter has no button in the scene.
		Get<MoveChapters>("Chapters").MoveToNextChapter();
		Host.Run(0.6f);
		Chapter(-1000f, Chapter2, true, true);
		PlayerPrefs.SetString("lastLoadedLevel", "Level25");
		Load("LevelSelect");
		Chapter(-2000f, Chapter3, true, false);
	}
}
