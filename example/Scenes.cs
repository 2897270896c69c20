/*
 * Builds the game's scenes in code, one method for each scene. Program.Main hands each name and
 * method pair in All to Host.Register, and the scripts reach other scenes by passing those same
 * names, such as MainMenuStart.levelSelect, StartButton.levelSelect and PlayerState.mainMenu.
 * Small helpers each return what they made, so a single expression can create, parent, place, tag
 * and hide an object. The builders set the scripts' fields directly, fill numbered fields by
 * reflection, and add button listeners. Most panels are built switched on and are turned off only
 * after their children and fields are set, so the whole panel starts hidden.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The scenes the scripts load by name, built as the editor's scene files hold them: the objects
/// the scripts look up by name and tag, the values they read from the scene, and buttons wired to
/// the methods they call. Art, sounds and prefabs are blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The names here are the strings the scene code passes to load scenes: "MainMenu",
	/// "LevelSelect" and "Level1" match values set below. A name used elsewhere that is not in this
	/// list has no builder.
	/// </summary>
	public static readonly (string name, Action build)[] All =
	{
		("MainMenu", MainMenu),
		("LevelSelect", LevelSelect),
		("Level1", Level1),
		("Prototype", Prototype)
	};

	/// <summary>
	/// Registers each builder with Host as it is. Program.Main does not call this; it registers its
	/// own wrapper around each build, which also prints the scene's name.
	/// </summary>
	public static void Register()
	{
		// Order follows All; a name appearing twice would be registered twice.
		foreach ((string name, Action build) in All)
		{
			Host.Register(name, build);
		}
	}

	/// <summary>
	/// The GameObject constructor adds every listed component type. A null parent leaves the object
	/// at the root of the scene.
	/// </summary>
	static GameObject Make(string name, Transform parent, params Type[] components)
	{
		GameObject g = new GameObject(name, components);
		// Parenting happens after construction, so the components exist before the object joins
		// its parent.
		g.transform.parent = parent;
		return g;
	}

	/// <summary>
	/// RectTransform is put first in the list so the object is a UI object before its other
	/// components, such as Text or Image, are added.
	/// </summary>
	static GameObject Ui(string name, Transform parent, params Type[] components)
	{
		return Make(name, parent, components.Prepend(typeof(RectTransform)).ToArray());
	}

	/// <summary>
	/// Z is always 0, so every placed object lies in the 2D plane. The default tag "Untagged" is
	/// used for objects that scripts never find by tag, such as Life or the mine's helpers.
	/// </summary>
	static GameObject At(GameObject g, float x, float y, string tag = "Untagged")
	{
		// The position is in world space, so a child placed with At ignores its parent's offset.
		g.transform.position = new Vector3(x, y, 0f);
		g.tag = tag;
		return g;
	}

	static Text Label(string name, Transform parent)
	{
		// Returns the Text component rather than the object, so callers can store it in a Text
		// field at once.
		return Ui(name, parent, typeof(Text)).GetComponent<Text>();
	}

	/// <summary>
	/// Every button gets an Image as well as a Button component.
	/// </summary>
	static Button Button(string name, Transform parent, UnityAction onClick)
	{
		Button button = Ui(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();
		// Callers pass null when the handler belongs to a component that does not exist yet. They
		// add that component to the button's own object and attach the listener afterwards, as
		// RateButton, CreditsButton and ResetButton do.
		if (onClick != null)
		{
			button.onClick.AddListener(onClick);
		}
		return button;
	}

	// Numbered fields, such as the shop's price2 to price15, set as the inspector does.
	static void Set(object target, string field, object value)
	{
		// GetField only finds public fields, and the name must match exactly, including case, as
		// with "pricebutton" beside "shopButton". An unknown name makes GetField return null, and
		// SetValue then throws. A value whose type does not fit the field also throws.
		target.GetType().GetField(field).SetValue(target, value);
	}

	static GameObject Hidden(GameObject g)
	{
		// Returns the same object so the result can be stored straight into a field.
		g.SetActive(false);
		return g;
	}

	public static void MainMenu()
	{
		// The loader's blackVeil is a separate root object called BlackVeil.
		Make("MainMenuLoader", null, typeof(MainMenuLoader)).GetComponent<MainMenuLoader>().blackVeil = Make("BlackVeil", null, typeof(GUITexture)).GetComponent<GUITexture>();
		Ui("Background", null, typeof(Image), typeof(MainMenuBackground)).GetComponent<MainMenuBackground>().startColor = new Color(0.2f, 0.6f, 0.9f);
		Make("MenuMusic", null, typeof(AudioSource), typeof(MenuMusic));
		Make("MusicDestroyer", null, typeof(MusicDestroyer));
		Label("TotalGold", null).gameObject.AddComponent<TotalGold>();
		Label("TotalDiamonds", null).gameObject.AddComponent<TotalDiamonds>();
		// These three particle objects are shared by the shop, the rating menu and OpenRateMenu,
		// which all receive the same instances.
		GameObject twirl = Make("TwirlParticle", null, typeof(ParticleSystem));
		GameObject goldFlare = Make("GoldFlare", null, typeof(ParticleSystem));
		GameObject diamondFlare = Make("DiamondFlare", null, typeof(ParticleSystem));

		MainMenuStart start = Make("MainMenuStart", null, typeof(MainMenuStart)).GetComponent<MainMenuStart>();
		// The start script loads the scene by this name, which must match an entry in All.
		start.levelSelect = "LevelSelect";
		Button("PlayButton", null, start.LevelSelect);

		// Items 1 to 10 are cube colours and 11 to 15 particle effects; 1 and 11 are free.
		GameObject shopMenu = Ui("ShopMenu", null, typeof(AudioSource), typeof(Shop));
		Shop shop = shopMenu.GetComponent<Shop>();
		shop.twirlParticle = twirl;
		shop.goldFlare = goldFlare;
		shop.diamondFlare = diamondFlare;
		Button("ShopButton", null, shop.OpenShopMenu);
		Button("CloseShopButton", shopMenu.transform, shop.CloseShopMenu);
		GameObject confirmation = Ui("ShopConfirmation", shopMenu.transform);
		shop.shopConfirmation = confirmation;
		shop.confirmationAmount = Label("ConfirmationAmount", confirmation.transform);
		shop.confirmationShadowAmount = Label("ConfirmationShadowAmount", confirmation.transform);
		Button("BuyButton", confirmation.transform, shop.Buy);
		Button("CancelButton", confirmation.transform, shop.CloseConfirmation);
		// For each item n the loop wires the button to the shop's method "Confirmation"+n and an
		// "active"+n marker. CreateDelegate throws if Shop has no such method taking no arguments.
		for (int n = 1; n <= 15; n++)
		{
			Button item = Button("ShopButton" + n, shopMenu.transform, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), shop, "Confirmation" + n));
			Set(shop, "active" + n, Ui("Active" + n, item.transform));
			// Items 1 and 11 are free, so they get only the button and the active marker, and none
			// of the price fields.
			if (n != 1 && n != 11)
			{
				Set(shop, "shopButton" + n, item.gameObject);
				// Colours cost 10 for each step past item 1, and effects cost 25 for each step
				// past item 11. For example, n = 2 gives 10, n = 10 gives 90, n = 12 gives 25 and
				// n = 15 gives 100.
				Set(shop, "price" + n, n < 11 ? 10 * (n - 1) : 25 * (n - 11));
				GameObject priceButton = Ui("PriceButton" + n, item.transform);
				Set(shop, "pricebutton" + n, priceButton);
				Set(shop, "pricetext" + n, Label("PriceText" + n, priceButton.transform));
				// Each confirmation image starts hidden under the shared confirmation panel, which
				// can show one item's image at a time.
				Set(shop, "confirmationImage" + n, Hidden(Ui("ConfirmationImage" + n, confirmation.transform)));
				Set(shop, "flashParticle" + n, Make("FlashParticle" + n, item.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>());
			}
		}
		// The confirmation panel is switched off before the shop menu, and both only after all
		// fifteen items have set their fields.
		confirmation.SetActive(false);
		shopMenu.SetActive(false);

		GameObject rateMenu = Ui("RateMenu", null, typeof(AppRating));
		AppRating rating = rateMenu.GetComponent<AppRating>();
		// RateButton gets its listener later, once OpenRateMenu exists on it. The same object is
		// also stored in AppRating and CheckIapAndRate.
		Button rateButton = Button("RateButton", null, null);
		rating.rateMenu = rateMenu;
		rating.rateButton = rateButton.gameObject;
		rating.twirlParticle = twirl;
		rating.goldFlare = goldFlare;
		rating.diamondFlare = diamondFlare;
		Button("RateNowButton", rateMenu.transform, rating.PressedRateButton);
		Button("RateLaterButton", rateMenu.transform, rating.CloseMenu);
		rateMenu.SetActive(false);
		OpenRateMenu openRate = rateButton.gameObject.AddComponent<OpenRateMenu>();
		openRate.rateMenu = rateMenu;
		openRate.twirlParticle = twirl;
		openRate.goldFlare = goldFlare;
		openRate.diamondFlare = diamondFlare;
		rateButton.onClick.AddListener(openRate.OpenTheRateMenu);

		CheckIapAndRate iap = Make("IapAndRate", null, typeof(CheckIapAndRate)).GetComponent<CheckIapAndRate>();
		iap.rateButton = rateButton.gameObject;
		// The Remove Ads button calls OpenIAPMenu, and the returned object is kept for
		// CheckIapAndRate.
		iap.removeAdsButton = Button("RemoveAdsButton", null, iap.OpenIAPMenu).gameObject;
		iap.iapMenu = Ui("IAPMenu", null);
		Button("CloseIAPButton", iap.iapMenu.transform, iap.CloseIAPMenu);
		iap.iapMenu.SetActive(false);
		iap.iapAlreadyBought = Ui("IAPAlreadyBought", null, typeof(CloseMenu));
		CloseMenu closeBought = iap.iapAlreadyBought.GetComponent<CloseMenu>();
		// CloseMenu is given the panel it sits on, so DeactivateMenu switches off its own panel.
		closeBought.menuObject = iap.iapAlreadyBought;
		Button("CloseBoughtButton", iap.iapAlreadyBought.transform, closeBought.DeactivateMenu);
		iap.iapAlreadyBought.SetActive(false);

		GameObject creditsPage = Ui("CreditsPage", null, typeof(CloseCredits));
		CloseCredits closeCredits = creditsPage.GetComponent<CloseCredits>();
		// These buttons get no listener here; CloseCredits only receives the Button references.
		closeCredits.closeButton = Button("CloseCreditsButton", creditsPage.transform, null);
		closeCredits.FBButton = Button("FacebookButton", creditsPage.transform, null);
		creditsPage.SetActive(false);
		Button creditsButton = Button("CreditsButton", null, null);
		Credits credits = creditsButton.gameObject.AddComponent<Credits>();
		credits.creditsPage = creditsPage;
		creditsButton.onClick.AddListener(credits.OpenCredits);

		GameObject resetConfirmation = Ui("ResetConfirmation", null, typeof(ResetConfirmation));
		// YesButton and NoButton likewise get no listener here. ResetConfirmation holds the
		// references.
		resetConfirmation.GetComponent<ResetConfirmation>().yesButton = Button("YesButton", resetConfirmation.transform, null);
		resetConfirmation.GetComponent<ResetConfirmation>().noButton = Button("NoButton", resetConfirmation.transform, null);
		resetConfirmation.SetActive(false);
		Button resetButton = Button("ResetButton", null, null);
		ResetGame reset = resetButton.gameObject.AddComponent<ResetGame>();
		reset.confirmation = resetConfirmation;
		resetButton.onClick.AddListener(reset.OpenConfirmation);

		// These two buttons are plain scene buttons wired to GoldDebug's GiveGold and OpenLevels.
		GoldDebug debug = Make("GoldDebug", null, typeof(GoldDebug)).GetComponent<GoldDebug>();
		Button("GiveGoldButton", null, debug.GiveGold);
		Button("OpenLevelsButton", null, debug.OpenLevels);
	}

	public static void LevelSelect()
	{
		Ui("Background", null, typeof(Image));
		GameObject chapters = Ui("Chapters", null, typeof(MoveChapters));
		MoveChapters move = chapters.GetComponent<MoveChapters>();
		// Each chapter has its own colour for MoveChapters. The chapter levels objects are
		// children of Chapters, so moving that parent moves them together.
		move.chapter1Color = new Color(0.2f, 0.6f, 0.9f);
		move.chapter2Color = new Color(0.3f, 0.8f, 0.4f);
		move.chapter3Color = new Color(0.9f, 0.4f, 0.2f);
		move.leftButton = Button("LeftArrow", null, move.MoveRight).gameObject;
		move.rightButton = Button("RightArrow", null, move.MoveLeft).gameObject;
		Ui("Chapter1Levels", chapters.transform);
		Ui("Chapter2Levels", chapters.transform);
		// ChapterNameFollow gets the Chapters transform as the parent it follows.
		Ui("ChapterName", null, typeof(Text), typeof(ChapterNameFollow)).GetComponent<ChapterNameFollow>().chapterParent = chapters.transform;
		Button level1 = Button("Level1Button", null, null);
		StartButton startButton = level1.gameObject.AddComponent<StartButton>();
		// The button loads the scene named "Level1" from All.
		startButton.levelSelect = "Level1";
		level1.onClick.AddListener(startButton.LevelSelect);
		Button back = Button("BackButton", null, null);
		// MainMenuButton is added to the back button itself, and its LoadMainMenu becomes the
		// click handler.
		back.onClick.AddListener(back.gameObject.AddComponent<MainMenuButton>().LoadMainMenu);
	}

	public static void Level1()
	{
		// One particle prefab with a duration of 1 second and DeleteParticle serves as the effect
		// for every pickup, door, checkpoint and menu flash below.
		GameObject particle = Host.Prefab("Particle", typeof(ParticleSystem), typeof(DeleteParticle));
		particle.GetComponent<ParticleSystem>().duration = 1f;
		GameObject slime = Host.Prefab("Slime", typeof(SpriteRenderer), typeof(DestroySlime));

		// StartPoint stays at the origin. rocket2D and the Checkpoint both hold this same object.
		GameObject startPoint = Make("StartPoint", null);
		// Two walls tagged "Wall" at x = -5 and x = 5 bound the shaft on both sides of the player,
		// who starts at x = 0.
		At(Make("LeftWall", null, typeof(BoxCollider2D)), -5f, 0f, "Wall");
		At(Make("RightWall", null, typeof(BoxCollider2D)), 5f, 0f, "Wall");

		// The player, with its wall sensor, projectiles and particle effects.
		GameObject player = At(Make("Player", null, typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(TrailRenderer), typeof(HingeJoint), typeof(BoxCollider2D), typeof(rocket2D)), 0f, 0f, "Player");
		rocket2D rocket = player.GetComponent<rocket2D>();
		rocket.horizontalSpeed = 10f;
		rocket.verticalSpeed = 15f;
		rocket.slimePrefab = slime;
		rocket.startPoint = startPoint;
		// Ten cube colours step from (0, 1, 0.5) at i = 0 to (0.9, 0.1, 0.5) at i = 9, one for
		// each of the shop's colour items 1 to 10.
		rocket.cubeColors = Enumerable.Range(0, 10).Select(i => new Color(i / 10f, 1f - i / 10f, 0.5f)).ToArray();
		// The trail colours go the other way, from (1, 0.5, 0) to (0.1, 0.5, 0.9).
		rocket.trailColors = Enumerable.Range(0, 10).Select(i => new Color(1f - i / 10f, 0.5f, i / 10f)).ToArray();
		// Five particle objects, as many as the shop's effect items 11 to 15, are made as children
		// of the player so they move with it.
		rocket.particles = Enumerable.Range(1, 5).Select(i => Make("CubeParticle" + i, player.transform, typeof(ParticleSystem))).ToArray();
		// WallCheck is a child of the player carrying CheckProximity.
		Make("WallCheck", player.transform, typeof(BoxCollider2D), typeof(CheckProximity));
		for (int i = 1; i <= 4; i++)
		{
			Make("Projectile" + i, player.transform, typeof(SpriteRenderer));
		}
		// The left button calls rocket.JumpLeft directly. The right button has no listener and
		// carries a RightButton component instead.
		Button("LeftButton", null, rocket.JumpLeft);
		Button("RightButton", null, null).gameObject.AddComponent<RightButton>();

		// The camera is tagged "MainCamera" and follows the player with a zoom of 1. A second
		// camera follows the same transform.
		SmoothCameraNew mainCamera = At(Make("Main Camera", null, typeof(SmoothCameraNew)), 0f, 0f, "MainCamera").GetComponent<SmoothCameraNew>();
		mainCamera.target = player.transform;
		mainCamera.zoom = 1f;
		Make("BackgroundCamera", null, typeof(SmoothCamera2D)).GetComponent<SmoothCamera2D>().target = player.transform;
		Make("Background", null, typeof(MeshRenderer), typeof(BackgroundColor), typeof(SortingLayerExposer)).GetComponent<SortingLayerExposer>().SortingLayerName = "Background";

		// Pause, loading and the level's state.
		Make("BlackVeil", null, typeof(GUITexture));
		GameObject loadingScreen = Ui("LoadingScreen", null, typeof(LoadingScreen));
		loadingScreen.GetComponent<LoadingScreen>().loadingSpinner = Ui("Spinner", loadingScreen.transform, typeof(Image)).GetComponent<Image>();
		// PlayerState sits on GameManager. LevelEnd finds it with FindObjectOfType, so this scene
		// must hold exactly one for that lookup to be clear.
		PlayerState playerState = Make("GameManager", null, typeof(PlayerState)).GetComponent<PlayerState>();
		playerState.mainMenu = "MainMenu";
		playerState.loadingScreen = loadingScreen;
		GameObject pauseMenu = Ui("PauseMenu", null);
		// Resume and the pause button both call playerState.Pause, so the same method opens and
		// closes the pause menu.
		Button("ResumeButton", pauseMenu.transform, playerState.Pause);
		Button("RestartButton", pauseMenu.transform, playerState.Restart);
		Button("PauseMenuButton", pauseMenu.transform, playerState.MainMenu);
		Button("PauseButton", null, playerState.Pause).gameObject.AddComponent<PauseButton>();
		Make("DeathCounter", null, typeof(DeathCounter));
		Label("ScoreText", null).gameObject.AddComponent<Score>();
		ShowHearts hearts = Ui("Hearts", null, typeof(ShowHearts)).GetComponent<ShowHearts>();
		hearts.maxHearts = 3;
		// Six heart slots are filled through Set as heart1 to heart6, with a heart particle and a
		// sparks particle under each, while maxHearts is 3.
		for (int i = 1; i <= 6; i++)
		{
			GameObject heart = Ui("Heart" + i, hearts.transform, typeof(Image));
			Set(hearts, "heart" + i, heart.GetComponent<Image>());
			Set(hearts, "particleHeart" + i, Make("HeartParticle" + i, heart.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>());
			Set(hearts, "particleSparks" + i, Make("HeartSparks" + i, heart.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>());
		}

		// The menu before the level: lives, upgrades and the start or refill button.
		GameObject menu = Ui("LevelStartMenu", null, typeof(LevelStartMenu));
		LevelStartMenu startMenu = menu.GetComponent<LevelStartMenu>();
		startMenu.shieldButton = Button("ShieldButton", menu.transform, null);
		startMenu.magnetButton = Button("MagnetButton", menu.transform, null);
		startMenu.startButton = Button("StartButton", menu.transform, null);
		startMenu.refillButton = Button("RefillButton", menu.transform, null);
		// The shield and magnet buttons are stored both as Button and as their GameObject in
		// separate fields.
		startMenu.shieldButtonGameobject = startMenu.shieldButton.gameObject;
		startMenu.magnetButtonGameobject = startMenu.magnetButton.gameObject;
		startMenu.shieldButtonGlow = Ui("ShieldButtonGlow", menu.transform);
		startMenu.magnetButtonGlow = Ui("MagnetButtonGlow", menu.transform);
		startMenu.shieldButtonShadow = Ui("ShieldButtonShadow", menu.transform, typeof(Image));
		startMenu.magnetButtonShadow = Ui("MagnetButtonShadow", menu.transform, typeof(Image));
		startMenu.shieldText = Label("ShieldText", startMenu.shieldButton.transform);
		startMenu.magnetText = Label("MagnetText", startMenu.magnetButton.transform);
		Label("ShieldTextShadow", menu.transform);
		Label("MagnetTextShadow", menu.transform);
		startMenu.startText = Label("StartText", startMenu.startButton.transform);
		startMenu.refillText = Label("RefillText", startMenu.refillButton.transform);
		startMenu.shieldImage = Ui("ShieldImage", menu.transform, typeof(Image), typeof(Animation)).GetComponent<Image>();
		startMenu.magnetImage = Ui("MagnetImage", menu.transform, typeof(Image), typeof(Animation)).GetComponent<Image>();
		startMenu.upgradeParticle = particle;
		startMenu.adsNotAvailable = Ui("AdsNotAvailable", menu.transform);
		// The continue button sits under the AdsNotAvailable panel, which is switched off after it
		// is made.
		startMenu.continueButton = Button("ContinueButton", startMenu.adsNotAvailable.transform, null);
		startMenu.adsNotAvailable.SetActive(false);
		// This makes five magnet level markers and four shield level markers (i < 5), found only
		// by their names.
		for (int i = 1; i <= 5; i++)
		{
			Ui("MagnetLevel" + i + "Active", menu.transform);
			if (i < 5)
			{
				Ui("ShieldLevel" + i + "Active", menu.transform);
			}
		}
		Label("LivesLeftText", menu.transform);
		Label("LivesLeft", menu.transform).gameObject.AddComponent<LivesLeft>();
		Ui("Underline", menu.transform);
		Button back = Button("BackButton", menu.transform, null);
		// As with the other back buttons, the handler comes from a component added to the button
		// itself.
		back.onClick.AddListener(back.gameObject.AddComponent<BackToLevelSelect>().BackToSelect);

		// Gold, diamonds and the other pickups, up the shaft.
		Transform[] pointsTexts = new[] { "PointsText1", "PointsText2", "PointsText1Double", "PointsText2Double" }.Select(name => Host.Prefab(name, typeof(TextMesh), typeof(MeshRenderer), typeof(FadePoints)).transform).ToArray();
		string[] coinTags = { "Score1", "Score2", "Diamond" };
		for (int i = 0; i < 3; i++)
		{
			// The coin, big coin and diamond sit at y = 10, 20 and 30 with tags Score1, Score2 and
			// Diamond. Score.Awake counts these tags, so this level's maxScore is 1 × 10 + 1 × 50
			// = 60 and its maxDiamondScore is 1.
			Collectable coin = At(Make(new[] { "Coin", "BigCoin", "Diamond" }[i], null, typeof(BoxCollider2D), typeof(Collectable)), 0f, 10f * (i + 1), coinTags[i]).GetComponent<Collectable>();
			coin.CollectableParticle = particle.transform;
			coin.diamondParticle = particle.transform;
			coin.PointsText1 = pointsTexts[0];
			coin.PointsText2 = pointsTexts[1];
			coin.PointsText1Double = pointsTexts[2];
			coin.PointsText2Double = pointsTexts[3];
		}
		for (int i = 1; i <= 3; i++)
		{
			// The stars sit at x = 2i - 4, which gives -2, 0 and 2 at height 40.
			At(Make("Star" + i, null, typeof(BoxCollider2D), typeof(StarCollectible)), 2f * i - 4f, 40f, "Star").GetComponent<StarCollectible>().CollectableParticle = particle.transform;
		}
		At(Make("ProjectilePickup", null, typeof(BoxCollider2D), typeof(AddProjectile)), 0f, 50f, "ProjectilePickup").GetComponent<AddProjectile>().projectileParticle = particle.transform;
		At(Make("Life", null, typeof(BoxCollider2D), typeof(Lives)), 0f, 60f).GetComponent<Lives>().CollectableParticle = particle.transform;
		At(Make("Multiplier", null, typeof(BoxCollider2D), typeof(Multiplier)), 0f, 70f, "Multiplier").GetComponent<Multiplier>().MultiplierParticle = particle.transform;
		// The key at y = 80 is handed to the door at y = 90. KeyScript destroys the key when the
		// player takes it.
		GameObject key = At(Make("Key", null, typeof(BoxCollider2D), typeof(KeyScript)), 0f, 80f, "Key");
		key.GetComponent<KeyScript>().CollectableParticle = particle.transform;
		DoorOpen door = At(Make("Door", null, typeof(BoxCollider2D), typeof(DoorOpen)), 0f, 90f).GetComponent<DoorOpen>();
		door.key = key;
		door.DoorParticle = particle.transform;

		// Hazards.
		At(Make("Spikes", null, typeof(BoxCollider2D), typeof(Spikes)), 0f, 100f);
		// The mine and its gizmo script share the same helper transforms at x = -3 and x = 3, so
		// the drawn spheres mark the points the mine uses.
		MoveMine mine = At(Make("Mine", null, typeof(CircleCollider2D), typeof(MoveMine), typeof(MineSpikes), typeof(ShowGizmosSpheres)), 0f, 110f).GetComponent<MoveMine>();
		mine.helper1 = At(Make("MineHelper1", null), -3f, 110f);
		mine.helper2 = At(Make("MineHelper2", null), 3f, 110f);
		mine.GetComponent<ShowGizmosSpheres>().helper1 = mine.helper1.transform;
		mine.GetComponent<ShowGizmosSpheres>().helper2 = mine.helper2.transform;
		MovePlatform platform = At(Make("Platform", null, typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(MovePlatform), typeof(ShowGizmosCubes)), 0f, 120f).GetComponent<MovePlatform>();
		// The platform's moving transform is its own. Its scale of 3 by 0.5 is set before the
		// gizmo script is given the same transform.
		platform.platform = platform.transform;
		platform.platform.localScale = new Vector3(3f, 0.5f, 1f);
		platform.helper1 = At(Make("PlatformHelper1", null), -3f, 120f).transform;
		platform.helper2 = At(Make("PlatformHelper2", null), 3f, 120f).transform;
		ShowGizmosCubes outline = platform.GetComponent<ShowGizmosCubes>();
		outline.platform = platform.platform;
		outline.helper1 = platform.helper1;
		outline.helper2 = platform.helper2;
		GameObject spikey = At(Make("Spikey", null, typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(TrailRenderer), typeof(AudioSource), typeof(CircleCollider2D), typeof(HomingMissile), typeof(SpikeyFollow)), 0f, 140f);
		SpikeyFollow follow = spikey.GetComponent<SpikeyFollow>();
		follow.glow = Make("SpikeyGlow", spikey.transform, typeof(SpriteRenderer));
		follow.glowColor = follow.glow.GetComponent<SpriteRenderer>();
		follow.projectileParticle = particle;
		follow.explodeParticle = particle;
		Make("SpikeyEye", spikey.transform, typeof(EyeBlink), typeof(EyeFollow));
		// The gravity zone's mesh is drawn on the Foreground layer at order 2, with colours from
		// purple to magenta.
		InverseGravity gravityZone = At(Make("InverseGravity", null, typeof(MeshRenderer), typeof(BoxCollider2D), typeof(InverseGravity), typeof(MeshSortingOrder)), 0f, 150f).GetComponent<InverseGravity>();
		gravityZone.startColor = new Color(0.5f, 0f, 1f);
		gravityZone.endColor = new Color(1f, 0f, 1f);
		gravityZone.GetComponent<MeshSortingOrder>().layerName = "Foreground";
		gravityZone.GetComponent<MeshSortingOrder>().order = 2;
		At(Make("AmbientSound", null, typeof(AudioSource), typeof(Fake3DAudio), typeof(RandomAudioPitch)), 0f, 20f);
		// The rock's six points trace an L shape, 2 units wide and 2 tall, with the 1 by 1 corner
		// at (1, 1)–(2, 2) cut out.
		Make("Rock", null, typeof(PolygonCollider2D), typeof(MeshFilter), typeof(MeshRenderer), typeof(ColliderToMesh)).GetComponent<PolygonCollider2D>().points = new[] { new Vector2(0f, 0f), new Vector2(2f, 0f), new Vector2(2f, 1f), new Vector2(1f, 1f), new Vector2(1f, 2f), new Vector2(0f, 2f) };

		// The checkpoint and its save panel.
		Checkpoint checkpoint = At(Make("Checkpoint", null, typeof(BoxCollider2D), typeof(Checkpoint)), 0f, 160f).GetComponent<Checkpoint>();
		Make("CheckpointFlag", checkpoint.transform, typeof(Animation));
		checkpoint.arrow = Make("CheckpointArrow", checkpoint.transform, typeof(SpriteRenderer));
		checkpoint.redGlow = Make("CheckpointGlow", checkpoint.arrow.transform, typeof(SpriteRenderer));
		// The checkpoint gets the same StartPoint and player objects as rocket2D, at a cost of 5.
		checkpoint.startPoint = startPoint;
		checkpoint.playerObject = player;
		checkpoint.CollectableParticle = particle.transform;
		checkpoint.cost = 5;
		checkpoint.savePanel = Ui("SavePanel", null, typeof(Animation), typeof(SavePanelScripts));
		SavePanelScripts savePanel = checkpoint.savePanel.GetComponent<SavePanelScripts>();
		// BuyCheckpoint only pays and closes the panel when totalDiamonds covers the static
		// checkPointCost. The close button always closes it and lets the player move again.
		Button("SaveBuyButton", savePanel.transform, savePanel.BuyCheckpoint);
		Button("SaveCloseButton", savePanel.transform, savePanel.CloseSavePanel);
		Label("CheckPointCost", savePanel.transform).gameObject.AddComponent<CheckPointCost>();

		// The boss countdown.
		Make("GameMusic", null, typeof(AudioSource), typeof(BGSound));
		Ui("TimerBackground", null);
		Timer timer = Make("Timer", null, typeof(Timer)).GetComponent<Timer>();
		// The boss countdown starts at 60 seconds. BossParticle is given the timer's GameObject.
		timer.bossTimer = 60f;
		timer.timerLabel = Label("TimerText", null);
		CountDown countDown = Make("CountDown", null, typeof(CountDown)).GetComponent<CountDown>();
		// The five numbers and Hurry are children of CountDown, each with its own Animation.
		countDown.number5 = Ui("Number5", countDown.transform, typeof(Animation)).GetComponent<Animation>();
		countDown.number4 = Ui("Number4", countDown.transform, typeof(Animation)).GetComponent<Animation>();
		countDown.number3 = Ui("Number3", countDown.transform, typeof(Animation)).GetComponent<Animation>();
		countDown.number2 = Ui("Number2", countDown.transform, typeof(Animation)).GetComponent<Animation>();
		countDown.number1 = Ui("Number1", countDown.transform, typeof(Animation)).GetComponent<Animation>();
		countDown.hurry = Ui("Hurry", countDown.transform, typeof(Animation)).GetComponent<Animation>();
		Label("WarningText", null).gameObject.AddComponent<Warning>();
		// The boss starts at y = -100, below the start. The two SpawnPoint objects at y = -30 and
		// y = 230 are tagged for FindSpawnPoint.
		GameObject boss = At(Make("Boss", null, typeof(CircleCollider2D), typeof(BigMagnet), typeof(FindSpawnPoint)), 0f, -100f);
		boss.GetComponent<BigMagnet>().force = 8f;
		Make("BossSprite", boss.transform, typeof(SpriteRenderer));
		Make("BossParticle", boss.transform, typeof(ParticleSystem), typeof(ParticleSystemRenderer), typeof(BossParticle)).GetComponent<BossParticle>().timer = timer.gameObject;
		At(Make("SpawnPoint1", null, typeof(BossSpawn)), 0f, -30f, "SpawnPoint");
		At(Make("SpawnPoint2", null, typeof(BossSpawn)), 0f, 230f, "SpawnPoint");

		// The exit and the results screen.
		At(Make("LevelEnd", null, typeof(BoxCollider2D), typeof(LevelEnd)), 0f, 200f).GetComponent<LevelEnd>().levelName = "Level2";
		GameObject endMenu = Ui("EndMenu", null, typeof(Animation), typeof(AudioSource), typeof(ShowStars));
		// LevelEnd activates the menu stored here. Because the menu is switched off at the end of
		// this method, EndScore and ShowStars only wake when the exit is reached.
		playerState.endMenu = endMenu;
		ShowStars stars = endMenu.GetComponent<ShowStars>();
		// Stars, buttons and the perfect mark start hidden: ShowStars shows each one as it is earned.
		stars.star1 = Hidden(Ui("ResultStar1", endMenu.transform, typeof(Animation)));
		stars.star2 = Hidden(Ui("ResultStar2", endMenu.transform, typeof(Animation)));
		stars.star3 = Hidden(Ui("ResultStar3", endMenu.transform, typeof(Animation)));
		stars.star1Animation = stars.star1.GetComponent<Animation>();
		stars.star2Animation = stars.star2.GetComponent<Animation>();
		stars.star3Animation = stars.star3.GetComponent<Animation>();
		Button menuButton = Button("EndMenuButton", endMenu.transform, null);
		// The listener is attached before the button is hidden, so it is ready when ShowStars
		// shows the button.
		menuButton.onClick.AddListener(menuButton.gameObject.AddComponent<MainMenuButton>().LoadMainMenu);
		stars.button1 = Hidden(menuButton.gameObject);
		stars.button2 = Hidden(Button("EndRestartButton", endMenu.transform, playerState.Restart).gameObject);
		// The Animation components are added to the already hidden buttons and stored for
		// ShowStars.
		stars.button1Animation = stars.button1.AddComponent<Animation>();
		stars.button2Animation = stars.button2.AddComponent<Animation>();
		stars.starFlash = particle;
		stars.text = Label("ResultText", endMenu.transform);
		stars.perfectScore = Hidden(Ui("PerfectScore", endMenu.transform));
		stars.reminder = Ui("Reminder", endMenu.transform);
		Ui("GoldScore", endMenu.transform, typeof(Text), typeof(AudioSource), typeof(EndScore));
		Label("DiamondScore", endMenu.transform);
		Ui("GoldGlow", endMenu.transform);
		Button doubleButton = Button("DoubleButton", endMenu.transform, null);
		stars.doubleButton = doubleButton.gameObject;
		doubleButton.gameObject.AddComponent<Animation>();
		// DoubleScoreButton shares the particle prefab and the loading screen with the rest of the
		// level.
		DoubleScoreButton doubleScore = doubleButton.gameObject.AddComponent<DoubleScoreButton>();
		doubleScore.notAvailable = Ui("NotAvailable", doubleButton.transform);
		doubleScore.activeText = Ui("ActiveText", doubleButton.transform);
		doubleScore.adsNotAvailable = Ui("DoubleAdsNotAvailable", endMenu.transform);
		doubleScore.continueButton = Button("DoubleContinueButton", doubleScore.adsNotAvailable.transform, null);
		doubleScore.starFlash = particle;
		doubleScore.loadingScreen = loadingScreen;
		// The end menu is switched off last, after every child and field is set.
		endMenu.SetActive(false);
	}

	// The prototype of the jump: two 3D bodies on a ground, one launched by the arrow keys and one
	// by space.
	public static void Prototype()
	{
		// The ground lies one unit below the two bodies.
		At(Make("Ground", null, typeof(Collider)), 0f, -1f);
		// Rocket keeps the default position at the origin, and OneWay is placed 3 units to its
		// right. The two bodies use different speeds: 10 and 15 against 5 and 20.
		rocket twoWay = Make("Rocket", null, typeof(Rigidbody), typeof(Collider), typeof(rocket)).GetComponent<rocket>();
		twoWay.horizontalSpeed = 10f;
		twoWay.verticalSpeed = 15f;
		rocket_oneway oneWay = At(Make("OneWay", null, typeof(Rigidbody), typeof(Collider), typeof(rocket_oneway)), 3f, 0f).GetComponent<rocket_oneway>();
		oneWay.horizontalSpeed = 5f;
		oneWay.verticalSpeed = 20f;
	}
}
