/*
 * Drives Level1 through the GameTest helpers. Values are saved in PlayerPrefs before Load so the
 * scene reads them as its scripts wake. Buttons, touches, key presses and timed runs then exercise
 * the start menu, upgrades, jumping, pickups, hazards, lives and the refill countdown. Static
 * state such as PlayerState and Score is read right after each step. Play and Refill prepare a
 * saved shield level or a full death count, and Markers checks the upgrade markers.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	static readonly Color Red = new Color(1f, 0f, 0f, 1f);

	static rocket2D Rocket
	{
		// Looked up through Player each time, so the test fails once the player object is gone
		// instead of getting null.
		get { return Player.GetComponent<rocket2D>(); }
	}

	// Loads Level1 carrying the saved shield level's projectiles and presses Start.
	static void Play(int shieldLevel = 0)
	{
		// Saved before Load because the scene reads it while waking. Play(n) then starts with n
		// projectiles, as Play(1) and Play(4) below show.
		PlayerPrefs.SetInt("shieldLevel", shieldLevel);
		Load("Level1");
		Click("StartButton");
	}

	// Ten saved deaths, the last refill that long ago.
	static void Refill(TimeSpan ago)
	{
		PlayerPrefs.SetInt("deathCount", 10);
		// Stored as a tick count in a string, since PlayerPrefs here holds only ints and strings.
		// TimeSpan.Zero means a refill made just now.
		PlayerPrefs.SetString("lastRefill", (DateTime.Now - ago).Ticks.ToString());
	}

	static void Markers(string kind, int count, int shown)
	{
		// Marker n must be active exactly when n <= shown. For example, Markers("Shield", 4, 1)
		// wants ShieldLevel1Active on and levels 2 to 4 off.
		for (int n = 1; n <= count; n++)
		{
			Assert.Equal(n <= shown, Active(kind + "Level" + n + "Active"));
		}
	}

	[Fact]
	public void StartMenuShowsLivesSellsUpgradesAndStartsTheLevel()
	{
		// 6000 gold buys the 5000 shield and then the 1000 magnet, leaving 0.
		PlayerPrefs.SetInt("totalGold", 6000);
		Load("Level1");
		Assert.Equal("Level1", PlayerPrefs.GetString("lastLoadedLevel"));
		Assert.Equal("10 LIVES LEFT", TextOf("LivesLeft"));
		Assert.Equal("10 LIVES LEFT", TextOf("LivesLeftText"));
		Assert.False(Active("Projectile1"));
		Click("ShieldButton");
		Assert.Equal(1, PlayerPrefs.GetInt("shieldLevel"));
		Assert.True(Active("ShieldLevel1Active"));
		Assert.True(Active("Projectile1"));
		Click("MagnetButton");
		// The first purchase raises magnetLevel from 2 to 3. The pickup range is magnetLevel ×
		// 0.75, so 3 × 0.75 = 2.25.
		Assert.Equal(3, PlayerPrefs.GetInt("magnetLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalGold"));
		Assert.Equal(2.25f, Get<Collectable>("Coin").dist);
		Click("StartButton");
		Assert.True(PlayerState.canMove);
		Assert.False(Active("LevelStartMenu"));

		// The back button shows the loading screen, whose spinner turns for the frame before the load.
		Load("Level1");
		Transform spinner = Find("Spinner").transform;
		Click("BackButton");
		// Only z is compared, to four places: one frame's turn of -200/60 ≈ -3.33 degrees about z.
		Assert.Equal(Quaternion.Euler(0f, 0f, -200f / 60f).z, spinner.rotation.z, 4);
		// LoadLevel only records the scene, and the load happens as the clicked frame ends, so
		// LevelSelect is already loaded here.
		Assert.Equal("LevelSelect", Application.loadedLevelName);
	}

	[Fact]
	public void CubeJumpsOffTheWallsFlipsInTheGravityZoneAndTheCamerasFollow()
	{
		Load("Level1");
		Rigidbody2D body = Get<Rigidbody2D>("Player");
		// Before StartButton the cube can't move, so a key press leaves it at rest.
		Host.Press("right");
		Host.Frame();
		Assert.Equal(new Vector2(0f, 0f), body.velocity);
		Click("StartButton");
		// RightButton jumps right, and the first jump needs no wall.
		Click("RightButton");
		Assert.Equal(new Vector2(10f, 15f), body.velocity);
		Assert.True(Rocket.touchControls);
		Click("LeftButton");
		// With no wall touched since the first jump, LeftButton does nothing.
		Assert.Equal(new Vector2(10f, 15f), body.velocity);
		Touch("LeftWall", "WallCheck");
		Click("LeftButton");
		Assert.Equal(new Vector2(-10f, 15f), body.velocity);
		// Once WallCheck parts from the wall, key presses stop jumping again.
		Host.Part(Find("WallCheck"), Find("LeftWall"));
		Host.Press("right");
		Host.Frame();
		Assert.Equal(new Vector2(-10f, 15f), body.velocity);

		Touch("InverseGravity");
		Touch("InverseGravity");
		Assert.Equal(-1f, body.gravityScale);
		Touch("RightWall", "WallCheck");
		Host.Press("left");
		Host.Run(5f);
		// In the flipped zone the jump's vertical part flips too, giving (-10, -15) instead of
		// (-10, 15).
		Assert.Equal(new Vector2(-10f, -15f), body.velocity);
		Transform camera = Find("Main Camera").transform;
		// A quaternion with z = -1 is a half turn about z, so the camera is upside down. The w = 1
		// checked below means no turn.
		Assert.Equal(-1f, camera.rotation.z, 3);
		Host.Part(Player, Find("InverseGravity"));
		Host.Run(5f);
		Assert.Equal(1f, body.gravityScale);
		Assert.False(Rocket.inverseGravity);
		Assert.Equal(1f, camera.rotation.w, 3);

		Player.transform.position = new Vector3(0f, 10f, 0f);
		Host.Frame();
		Assert.Equal(0.025f, Find("BackgroundCamera").transform.position.y, 4);
		Host.Run(2f);
		Assert.Equal(10f, camera.position.y, 2);
		// After LevelEnd the camera stops following and jumps are ignored. The player moves to y =
		// 20 and a key is pressed, yet neither the camera nor the velocity changes.
		Touch("LevelEnd");
		Vector3 stopped = camera.position;
		Player.transform.position = new Vector3(0f, 20f, 0f);
		Host.Press("right");
		Host.Run(1f);
		Assert.Equal(stopped, camera.position);
		Assert.Equal(new Vector2(-10f, -15f), body.velocity);
	}

	[Fact]
	public void CoinsAndDiamondsScoreWithRisingFadingPointsAndTheMagnetPulls()
	{
		Load("Level1");
		// Copies made before Start give a second coin and big coin to collect once the multiplier
		// is active.
		GameObject coin2 = UnityEngine.Object.Instantiate(Find("Coin"), new Vector3(0f, 11f, 0f), Quaternion.identity);
		GameObject bigCoin2 = UnityEngine.Object.Instantiate(Find("BigCoin"), new Vector3(0f, 21f, 0f), Quaternion.identity);
		Click("StartButton");
		Touch("Coin");
		Touch("BigCoin");
		Assert.Equal("60", TextOf("ScoreText"));
		GameObject points = Find("PointsText2(Clone)");
		float spawned = Time.time;
		Assert.NotNull(Host.Find("Particle(Clone)"));
		Host.Run(1f);
		// After 1 s the points text has risen and grown. Its alpha falls linearly to 0 over 1.5 s
		// from its spawn, here 1.5 − 1 = 0.5.
		Assert.True(points.transform.position.y > 20f && points.transform.localScale.x > 1f);
		Assert.Equal(spawned + 1.5f - Time.time, points.GetComponent<TextMesh>().color.a, 3);
		Host.Run(0.6f);
		// By 1.6 s the text is destroyed, and a destroyed object compares equal to null.
		Assert.True(points == null);

		Touch("Multiplier");
		Touch(coin2.name);
		Touch(bigCoin2.name);
		// The multiplier doubles both pickups: 60 + 2 × 60 = 180. The points texts come from the
		// Double prefabs.
		Assert.Equal("180", TextOf("ScoreText"));
		Assert.NotNull(Host.Find("PointsText1Double(Clone)"));
		Assert.NotNull(Host.Find("PointsText2Double(Clone)"));

		// Within magnetLevel 2 x 0.75 = 1.5 units the diamond comes 30 units a second.
		Player.transform.position = new Vector3(0f, 28.8f, 0f);
		Host.Frame();
		Assert.Equal(29.5f, Find("Diamond").transform.position.y, 4);
		Touch("Diamond");
		// A diamond counts in currentDiamondScore and leaves the score text at 180.
		Assert.Equal(1, Score.currentDiamondScore);
		Assert.Equal("180", TextOf("ScoreText"));
	}

	[Fact]
	public void PickupsGiveAProjectileAStarALifeAndTheKeyOpensTheDoor()
	{
		Play();
		// With no saved shield level, the pickup gives the first projectile, so Projectile1 shows
		// alone.
		Touch("ProjectilePickup");
		Assert.Equal(1, Rocket.projectileCount);
		Assert.True(Active("Projectile1"));
		Assert.False(Active("Projectile2"));
		Touch("Star2");
		Assert.Equal(1, Score.starsCollected);
		// Lives start at 3 here, so a Life pickup makes 4 and shows Heart4.
		Touch("Life");
		Assert.Equal(4, PlayerState.livesLeft);
		Assert.True(Get<Image>("Heart4").enabled);
		Touch("Door");
		// Without the key the door stays solid, with a non-trigger collider.
		Assert.False(Get<BoxCollider2D>("Door").isTrigger);
		Touch("Key");
		// One extra frame passes before the key is gone and the door turns into a trigger, which
		// the next touch removes.
		Host.Frame();
		Assert.Null(Host.Find("Key"));
		Assert.True(Get<BoxCollider2D>("Door").isTrigger);
		Touch("Door");
		Assert.Null(Host.Find("Door"));
	}

	[Fact]
	public void HazardsCostLivesShownAsHeartsAndTheLastReloadsTheLevel()
	{
		Play();
		GameObject player = Player;
		// The player is moved away first, so the check after 1.1 s proves the respawn at
		// StartPoint.
		player.transform.position = new Vector3(0f, 100f, 0f);
		Touch("Spikes");
		// One heart shows per life: at 2 lives Heart2 is on and Heart3 is off.
		Assert.Equal(2, PlayerState.livesLeft);
		Assert.True(Get<Image>("Heart2").enabled);
		Assert.False(Get<Image>("Heart3").enabled);
		Host.Run(1.1f);
		Assert.Equal(Find("StartPoint").transform.position, player.transform.position);
		Touch("Spikes");
		Host.Run(1.1f);
		Touch("Spikes");
		// The third death leaves no lives, turns the last heart off and plays its particle.
		Assert.Equal(0, PlayerState.livesLeft);
		Assert.False(Get<Image>("Heart1").enabled);
		Assert.True(Get<ParticleSystem>("HeartParticle1").isPlaying);
		// The player object lasts past 2.8 s and is destroyed by 3.1 s after that death. The next
		// frame has reloaded the level with 3 lives.
		Host.Run(2.8f);
		Assert.False(player == null);
		Host.Run(0.3f);
		Assert.True(player == null);
		Host.Frame();
		Assert.Equal(3, PlayerState.livesLeft);
		Assert.True(Get<Image>("Heart3").enabled);
	}

	[Fact]
	public void MineAndPlatformMoveBetweenTheirHelpers()
	{
		Load("Level1");
		Transform mine = Find("Mine").transform;
		Transform platform = Find("Platform").transform;
		Host.Run(1f);
		// The mine follows -3 + 3(sin t + 1), swinging between x = -3 and x = 3, the x of the
		// helper spheres in the gizmo test.
		Assert.Equal(-3f + 3f * (Mathf.Sin(Time.time) + 1f), mine.position.x, 4);
		Assert.Equal(-1f, platform.position.x, 2);
		Host.Run(7f);
		Assert.Equal(-3f + 3f * (Mathf.Sin(Time.time) + 1f), mine.position.x, 4);
		// The platform has nearly reached its left helper at x = -3 by 8 s and its right one at x
		// = 3 by 24 s. It keeps y = 120, the helper cubes' height.
		Assert.InRange(platform.position.x, -3f, -2.95f);
		Host.Run(16f);
		Assert.InRange(platform.position.x, 2.95f, 3f);
		Assert.Equal(120f, platform.position.y);
	}

	[Fact]
	public void SpikeyWakesWithinTenUnitsHomesInAndAHitCostsAProjectile()
	{
		Play(1);
		// 129.9 and 130.1 straddle the distance at which Spikey wakes: the glow stays off at the
		// first and turns on at the second.
		Player.transform.position = new Vector3(0f, 129.9f, 0f);
		Host.Run(0.1f);
		Assert.False(Active("SpikeyGlow"));
		Player.transform.position = new Vector3(0f, 130.1f, 0f);
		Host.Run(0.1f);
		Assert.True(Active("SpikeyGlow"));
		Assert.True(Get<TrailRenderer>("Spikey").enabled);
		Vector2 velocity = Get<Rigidbody2D>("Spikey").velocity;
		// It homes straight down on the player at a speed between 4 and 6.
		Assert.Equal(0f, velocity.x, 4);
		Assert.InRange(velocity.y, -6f, -4f);

		// With one projectile, the hit spends it instead of a life and makes the player
		// invulnerable for at most 1.1 s.
		Touch("Spikey");
		Assert.Equal(0, Rocket.projectileCount);
		Assert.False(Active("Projectile1"));
		Assert.True(Rocket.invunerable);
		Assert.Equal(3, PlayerState.livesLeft);
		Host.Run(1.1f);
		Assert.False(Rocket.invunerable);
		Host.Run(1.5f);
		// By 2.6 s after the hit, Spikey itself is gone.
		Assert.Null(Host.Find("Spikey"));
	}

	[Fact]
	public void SpikeyWithNoProjectileCostsALife()
	{
		Play();
		Touch("Spikey");
		// With no projectile, the hit costs a life (3 → 2) and leaves the player dead.
		Assert.Equal(2, PlayerState.livesLeft);
		Assert.True(PlayerState.playerDead);
	}

	[Fact]
	public void SpikesAndMinesKillOnlyWithNoProjectileLeft()
	{
		Play(1);
		Touch("Spikes");
		Touch("Mine");
		Assert.Equal(3, PlayerState.livesLeft);
		Assert.False(PlayerState.playerDead);
		Play();
		Touch("Spikes");
		Assert.Equal(2, PlayerState.livesLeft);
		// Waiting 1.1 s lets the player come back first. A hazard touched while still dead would
		// not count, as the next test shows.
		Host.Run(1.1f);
		Touch("Mine");
		Assert.Equal(1, PlayerState.livesLeft);
	}

	// The boss calls Die on every contact; a dead cube also can't jump or take coins.
	[Fact]
	public void DeathCountsOnceWhileDead()
	{
		Play();
		Touch("Spikes");
		Touch("Boss");
		Assert.Equal(2, PlayerState.livesLeft);
		// While dead, a key press gives no jump and a coin gives no score.
		Host.Press("right");
		Touch("Coin");
		Assert.Equal(new Vector2(0f, 0f), Get<Rigidbody2D>("Player").velocity);
		Assert.Equal("0", TextOf("ScoreText"));
		Host.Run(1.1f);
		Touch("Boss");
		// After 1.1 s the boss kills again, 2 → 1.
		Assert.Equal(1, PlayerState.livesLeft);
	}

	[Fact]
	public void UpgradesCostInOrderAndShowTheirMarkers()
	{
		PlayerPrefs.SetInt("totalGold", 200000);
		Load("Level1");
		// Prices in purchase order. The four shield prices sum to 110000 and the five magnet
		// prices to 86000, so 200000 − 196000 = 4000 gold is left.
		int[] shield = { 5000, 20000, 35000, 50000 };
		int[] magnet = { 1000, 5000, 15000, 25000, 40000 };
		for (int level = 0; level < 4; level++)
		{
			Assert.Equal(shield[level].ToString(), TextOf("ShieldText"));
			Assert.Equal(shield[level].ToString(), TextOf("ShieldTextShadow"));
			Markers("Shield", 4, level);
			Click("ShieldButton");
		}
		for (int level = 0; level < 5; level++)
		{
			Assert.Equal(magnet[level].ToString(), TextOf("MagnetText"));
			Assert.Equal(magnet[level].ToString(), TextOf("MagnetTextShadow"));
			Markers("Magnet", 5, level);
			Click("MagnetButton");
		}
		Markers("Shield", 4, 4);
		Markers("Magnet", 5, 5);
		// At the top level each upgrade button is hidden.
		Assert.False(Active("ShieldButton"));
		Assert.False(Active("MagnetButton"));
		Assert.Equal(4000, PlayerPrefs.GetInt("totalGold"));
		Assert.Equal(4000, Get<Score>("ScoreText").totalGold);
		// Four shield levels give four projectiles, the cap seen in the last test.
		Assert.Equal(4, Rocket.projectileCount);
	}

	[Fact]
	public void PriceTheGoldCantPayIsRedWithItsButtonOff()
	{
		PlayerPrefs.SetInt("totalGold", 3000);
		Load("Level1");
		// 3000 gold is short of the 5000 shield, so its price is red, its button is off and its
		// glow is hidden. The 1000 magnet price stays white.
		Assert.Equal(Red, Get<Text>("ShieldText").color);
		Assert.False(Get<Button>("ShieldButton").interactable);
		Assert.False(Active("ShieldButtonGlow"));
		Assert.Equal(new Color(1f, 1f, 1f, 1f), Get<Text>("MagnetText").color);
		Assert.True(Active("MagnetButtonGlow"));
		Click("MagnetButton");
		Assert.Equal(2000, PlayerPrefs.GetInt("totalGold"));
		// After buying, 2000 gold is short of the next magnet price of 5000, so that price turns
		// red too.
		Assert.Equal(Red, Get<Text>("MagnetText").color);
		Assert.False(Get<Button>("MagnetButton").interactable);
		Assert.False(Active("MagnetButtonGlow"));
	}

	[Fact]
	public void MagnetPurchasePushesTheNewRangeToEveryPickup()
	{
		PlayerPrefs.SetInt("totalGold", 1000);
		Load("Level1");
		Click("MagnetButton");
		Assert.Equal(2.25f, Get<Collectable>("Coin").dist);
		Assert.Equal(2.25f, Get<Collectable>("BigCoin").dist);
		Assert.Equal(2.25f, Get<AddProjectile>("ProjectilePickup").dist);
		Assert.Equal(2.25f, Get<KeyScript>("Key").dist);
		for (int i = 1; i <= 3; i++)
		{
			Assert.Equal(2.25f, Get<StarCollectible>("Star" + i).dist);
		}
	}

	[Fact]
	public void SavedDeathsLeaveTheRestOfTenLives()
	{
		PlayerPrefs.SetInt("deathCount", 3);
		Load("Level1");
		// Lives are 10 minus the saved deaths: 10 − 3 = 7.
		Assert.Equal("7 LIVES LEFT", TextOf("LivesLeft"));
		Assert.Equal("7 LIVES LEFT", TextOf("LivesLeftText"));
		Assert.True(Active("StartButton"));
		Assert.False(Active("RefillButton"));
	}

	// Ten minutes and 0.3 s after the last refill, 1199.7 s are left: whole seconds, never ":60".
	[Fact]
	public void TenSavedDeathsCountDownToTheRefillWithNoAdReady()
	{
		// With the 30-minute refill period of the next test, 1800 − 600.3 = 1199.7 s remain, shown
		// as 19:59.
		Refill(TimeSpan.FromSeconds(600.3));
		Load("Level1");
		Assert.Equal("0 LIVES LEFT", TextOf("LivesLeft"));
		Assert.Equal("<size=60><color=#ffffffff>NEXT REFILL IN:  </color></size>19:59", TextOf("LivesLeftText"));
		Assert.False(Active("StartButton"));
		Assert.False(Active("Underline"));
		Assert.True(Active("RefillButton"));
		// No ad was made ready, so the refill button is off and says so.
		Assert.Equal("<size=32>AD NOT AVAILABLE</size>", TextOf("RefillText"));
		Assert.False(Get<Button>("RefillButton").interactable);
	}

	[Fact]
	public void RefillCountdownEndsThirtyMinutesAfterTheLastRefill()
	{
		Refill(TimeSpan.FromMinutes(31));
		Load("Level1");
		// Since over 30 minutes have passed since the last refill, loading clears the saved deaths
		// to 0 and the start button returns.
		Assert.Equal(0, PlayerPrefs.GetInt("deathCount"));
		Assert.Equal("10 LIVES LEFT", TextOf("LivesLeftText"));
		Assert.True(Active("StartButton"));
		Assert.True(Active("Underline"));
		Assert.False(Active("RefillButton"));
	}

	[Fact]
	public void FinishedRefillAdGivesTenLivesAtOnce()
	{
		// A refill made just now keeps the countdown running, so only the finished ad can give
		// lives back.
		Refill(TimeSpan.Zero);
		Advertisement.MakeReady(ShowResult.Finished);
		Load("Level1");
		Assert.Equal("REFILL", TextOf("RefillText"));
		Click("RefillButton");
		// One ad is shown. On Finished the deaths reset to 0 and the loading screen is hidden.
		Assert.Equal(1, Advertisement.shown);
		Assert.Equal(0, PlayerPrefs.GetInt("deathCount"));
		Assert.Equal("10 LIVES LEFT", TextOf("LivesLeftText"));
		Assert.False(Active("LoadingScreen"));
		Assert.False(Active("RefillButton"));
		Click("StartButton");
		Assert.True(PlayerState.canMove);
	}

	[Fact]
	public void SkippedOrFailedRefillAdOnlyHidesTheLoadingScreen()
	{
		Refill(TimeSpan.Zero);
		foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed })
		{
			// Each pass makes an ad ready with that result and reloads the level. Neither result
			// changes the ten saved deaths.
			Advertisement.MakeReady(result);
			Load("Level1");
			Click("RefillButton");
			Assert.False(Active("LoadingScreen"));
			Assert.Equal(10, PlayerPrefs.GetInt("deathCount"));
			Assert.True(Active("RefillButton"));
			Assert.False(Active("StartButton"));
			Assert.StartsWith("<size=60><color=#ffffffff>NEXT REFILL IN:", TextOf("LivesLeftText"));
		}
	}

	[Fact]
	public void ProjectilesStopAtFourButThePickupIsStillTaken()
	{
		Play(4);
		Assert.True(Active("Projectile4"));
		Touch("ProjectilePickup");
		// At four projectiles the pickup adds none but is still destroyed.
		Assert.Equal(4, Rocket.projectileCount);
		Assert.Null(Host.Find("ProjectilePickup"));
	}
}
