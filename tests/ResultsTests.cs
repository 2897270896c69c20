/*
 * Plays Level1 and checks gameplay and its results. These cover the boss countdown, checkpoints,
 * pausing and restarting, end-of-level scoring, ads that double the gold, audio, sorting layers
 * and the polygon triangulation of the rock mesh. Play and LoadWithTimer set up a run, Pref and
 * AssertStampedNow read saved values, and AssertTriangulated checks any triangle list against its
 * outline. Time advances only through Host.Run and Host.Frame, so the durations passed to them
 * bound how long each effect may take. State is read back from PlayerPrefs, from static fields
 * such as Score and PlayerState, and from scene objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ResultsTests : GameTest
{
	// Plays Level1 from its start menu: takes the pickups and the first stars, reaches the end and
	// waits for the results.
	static void Play(int stars, params string[] pickups)
	{
		Load("Level1");
		Click("StartButton");
		foreach (string pickup in pickups)
		{
			Touch(pickup);
		}
		for (int i = 1; i <= stars; i++)
		{
			// Stars are touched from Star1 upward, so the number collected equals the stars
			// argument.
			Touch("Star" + i);
		}
		Touch("LevelEnd");
		Host.Run(2f);
	}

	static void LoadWithTimer(float seconds)
	{
		Host.Load("Level1");
		// The countdown is set between the raw load and the first frame, so the scene runs with
		// the test's value instead of the one stored in the scene.
		Get<Timer>("Timer").bossTimer = seconds;
		Host.Frame();
		Click("StartButton");
	}

	static int Pref(string key)
	{
		// A missing key reads as 0, so tests that need a key to be absent use HasKey instead.
		return PlayerPrefs.GetInt(key);
	}

	// The stamp is DateTime ticks of the moment it was written.
	static void AssertStampedNow(string key)
	{
		// The difference must lie between zero and one minute of ticks. A future stamp, or the
		// seeded "1", fails.
		Assert.InRange(DateTime.Now.Ticks - long.Parse(PlayerPrefs.GetString(key)), 0L, TimeSpan.TicksPerMinute);
	}

	// n - 2 triangles, all counter-clockwise, covering the outline's area.
	static void AssertTriangulated(Vector2[] points, int[] triangles, float area)
	{
		// An outline of n points needs n - 2 triangles of 3 indices each: 6 points give 12
		// indices.
		Assert.Equal(3 * (points.Length - 2), triangles.Length);
		float sum = 0f;
		for (int i = 0; i < triangles.Length; i += 3)
		{
			Vector2 a = points[triangles[i]];
			Vector2 b = points[triangles[i + 1]];
			Vector2 c = points[triangles[i + 2]];
			// The cross product is twice the signed area of abc and is positive only for
			// counter-clockwise order. For (0,0), (2,0), (2,1) it is 2*1 - 0*2 = 2, an area of 1.
			float cross = (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
			Assert.True(cross > 0f, "triangle " + i / 3 + " is not counter-clockwise");
			sum += cross / 2f;
		}
		// The summed area must match the outline's area to 4 decimal places.
		Assert.Equal(area, sum, 4);
	}

	[Fact]
	public void BossLaunchesWhenTheCountdownRunsOut()
	{
		LoadWithTimer(8f);
		Host.Run(1f);
		// After a second without a jump the timer still shows 08, because the countdown waits for
		// the first jump.
		Assert.Equal("00 : 08", TextOf("TimerText"));
		Assert.False(Get<SpriteRenderer>("BossSprite").enabled);
		Host.Press("left");
		Host.Run(0.5f);
		// Remaining time is shown in whole seconds rounded down: 8 - 0.5 = 7.5 shows 07, and 20 -
		// 3.5 = 16.5 later shows 16.
		Assert.Equal("00 : 07", TextOf("TimerText"));
		Host.Run(1.6f);
		// Once the text empties, the animated numbers take over from 5 downward.
		Assert.Equal("", TextOf("TimerText"));
		Assert.False(Active("TimerBackground"));
		Assert.True(Get<Animation>("Number5").isPlaying);
		Assert.False(Get<Animation>("Number4").isPlaying);
		Host.Run(5.5f);
		Assert.True(Get<Animation>("Number1").isPlaying);
		Assert.True(Get<Animation>("Hurry").isPlaying);
		Assert.Equal("WARNING!!!", TextOf("WarningText"));
		Assert.True(Get<SpriteRenderer>("BossSprite").enabled);
		Assert.True(Get<ParticleSystem>("BossParticle").isPlaying);
		Assert.Equal(3100, Get<ParticleSystemRenderer>("BossParticle").material.renderQueue);
		Color background = Get<MeshRenderer>("Background").material.color;
		// The launch tints the background red: red is between 0.85 and 1, and green and blue are
		// zero.
		Assert.InRange(background.r, 0.85f, 1f);
		Assert.Equal(0f, background.g + background.b);
		// Out of SpawnPoint1, the nearer one, toward the player at force 8 per second.
		Vector3 boss = Find("Boss").transform.position;
		Assert.InRange(boss.y, -30f, -20f);
		Host.Run(1f);
		// After one second the boss has risen 8 units, to 3 decimal places, and stays at x = 0
		// while the game music is silenced.
		Assert.Equal(boss.y + 8f, Find("Boss").transform.position.y, 3);
		Assert.Equal(0f, Find("Boss").transform.position.x);
		Assert.Equal(0f, Get<AudioSource>("GameMusic").volume);
		// Touching the boss kills the player: its sprite is hidden and a slime copy is spawned.
		Touch("Boss");
		Assert.False(Player.GetComponent<SpriteRenderer>().enabled);
		Assert.NotNull(Host.Find("Slime(Clone)"));
	}

	[Fact]
	public void CheckpointBoughtBecomesTheRespawnPoint()
	{
		PlayerPrefs.SetInt("totalDiamonds", 5);
		Load("Level1");
		Click("StartButton");
		// The spikey flying through the flag opens nothing.
		Touch("Checkpoint", "Spikey");
		Assert.False(Active("SavePanel"));
		Assert.True(PlayerState.canMove);
		Touch("Checkpoint");
		// Entering the checkpoint snaps the player to the flag's position.
		Assert.Equal(new Vector3(0f, 160f, 0f), Player.transform.position);
		Assert.True(Active("SavePanel"));
		Assert.Equal("5", TextOf("CheckPointCost"));
		Click("SaveBuyButton");
		// The checkpoint costs 5, so 5 diamonds become 0.
		Assert.Equal(0, Pref("totalDiamonds"));
		Assert.False(Active("SavePanel"));
		Assert.Null(Host.Find("CheckpointArrow"));
		Assert.True(Get<Animation>("CheckpointFlag").isPlaying);
		// The start point moves to the flag, so the next respawn happens there.
		Assert.Equal(new Vector3(0f, 160f, 0f), Find("StartPoint").transform.position);
		// Host.Part separates the two, so the next Touch is a fresh entry. A bought checkpoint
		// does not reopen its panel.
		Host.Part(Player, Find("Checkpoint"));
		Touch("Checkpoint");
		Assert.False(Active("SavePanel"));
		Player.transform.position = new Vector3(0f, 100f, 0f);
		Touch("Spikes");
		Host.Run(1.1f);
		Assert.Equal(new Vector3(0f, 160f, 0f), Player.transform.position);
		Host.Press("left");
		Host.Frame();
		// A press of left gives the jump velocity (-10, 15), showing that control returned after
		// the respawn.
		Assert.Equal(new Vector2(-10f, 15f), Player.GetComponent<Rigidbody2D>().velocity);
	}

	[Fact]
	public void PauseToggleAndRestart()
	{
		PlayerPrefs.SetInt("deathCount", 3);
		PlayerPrefs.SetString("lastRefill", "1");
		Load("Level1");
		Host.Press("p");
		Host.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Active("PauseMenu"));
		Host.Press("p");
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Active("PauseMenu"));
		Click("PauseButton");
		Assert.Equal(0f, Time.timeScale);
		Click("ResumeButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Active("PauseMenu"));
		Click("PauseButton");
		GameObject loading = Find("LoadingScreen");
		GameObject player = Player;
		Click("RestartButton");
		// Restart counts a death: 3 becomes 4.
		Assert.Equal(4, Pref("deathCount"));
		AssertStampedNow("lastRefill");
		Assert.True(loading.activeSelf);
		// Unity's overloaded == reports the destroyed old player as null.
		Assert.True(player == null);
		Assert.Equal("Level1", Application.loadedLevelName);
		Host.Frame();
		// The reload restores normal time, even though the restart was pressed while paused.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Active("PauseButton"));
		Touch("LevelEnd");
		Assert.False(Active("PauseButton"));
	}

	[Fact]
	public void LevelEndCountsAndSavesTheResults()
	{
		PlayerPrefs.SetInt("totalGold", 100);
		PlayerPrefs.SetInt("totalDiamonds", 7);
		Play(3, "Coin", "BigCoin", "Diamond");
		Assert.True(Active("EndMenu"));
		// A coin and a big coin give 10 + 50 = 60 gold. The totals become 100 + 60 = 160 gold and
		// 7 + 1 = 8 diamonds.
		Assert.Equal("60", TextOf("GoldScore"));
		Assert.Equal("1", TextOf("DiamondScore"));
		Assert.True(Get<Animation>("ResultStar3").isPlaying);
		Assert.True(Get<Animation>("EndRestartButton").isPlaying);
		Assert.Equal(3, Pref("Level1_stars"));
		// Three stars with every pickup unlock Level2 and mark the level perfect.
		Assert.Equal(1, Pref("Level2"));
		Assert.Equal(1, Pref("Level1_perfect"));
		Assert.Equal(160, Pref("totalGold"));
		Assert.Equal(8, Pref("totalDiamonds"));
	}

	[Fact]
	public void SpikeyEyeBlinksAndLooksAtThePlayer()
	{
		Load("Level1");
		Transform eye = Find("SpikeyEye").transform;
		Assert.Equal(new Vector3(0f, -0.25f, 0f), eye.localPosition);
		bool blinked = false;
		for (int i = 0; i < 320; i++)
		{
			Host.Frame();
			// Over 320 frames the eye must close to 0.2 height at least once.
			blinked |= eye.localScale.y == 0.2f;
		}
		Assert.True(blinked);
		Host.Run(0.15f);
		Player.transform.position = new Vector3(50f, 140f, 0f);
		Host.Frame();
		// With the player to the right, the pupil moves to +0.25 on x.
		Assert.Equal(new Vector3(0.25f, 0f, 0f), eye.localPosition);
	}

	[Fact]
	public void AmbientVolumeByDistanceAndMusicFades()
	{
		Load("Level1");
		// Ambient volume depends on distance: 0.5 here. Pitch varies between 0.9 and 1.1.
		Assert.Equal(0.5f, Get<AudioSource>("AmbientSound").volume, 4);
		Assert.InRange(Get<AudioSource>("AmbientSound").pitch, 0.9f, 1.1f);
		Host.Run(1f);
		Assert.Equal(0.5f, Get<AudioSource>("GameMusic").volume, 1);
		Host.Run(1.1f);
		// Music fades in, reaching about 0.5 at 1 s and 1 at 2.1 s. It drops to 0.3 after the
		// level ends.
		Assert.Equal(1f, Get<AudioSource>("GameMusic").volume);
		Touch("LevelEnd");
		Host.Run(1f);
		Assert.Equal(0.3f, Get<AudioSource>("GameMusic").volume);
	}

	[Fact]
	public void ParticleAndSlimeCopiesGoAfterTheirTime()
	{
		Load("Level1");
		Click("StartButton");
		Touch("Coin");
		Touch("Spikes");
		Host.Run(0.9f);
		Assert.NotNull(Host.Find("Particle(Clone)"));
		Assert.NotNull(Host.Find("Slime(Clone)"));
		// Both copies live between 0.9 and 1.1 seconds.
		Host.Run(0.2f);
		Assert.Null(Host.Find("Particle(Clone)"));
		Assert.Null(Host.Find("Slime(Clone)"));
	}

	[Fact]
	public void SortingLayersAreSetAndKept()
	{
		Load("Level1");
		MeshRenderer zone = Get<MeshRenderer>("InverseGravity");
		Assert.Equal("Background", Get<MeshRenderer>("Background").sortingLayerName);
		Assert.Equal(0, Get<MeshRenderer>("Background").sortingOrder);
		Assert.Equal("Foreground", zone.sortingLayerName);
		Assert.Equal(2, zone.sortingOrder);
		zone.sortingLayerName = "Default";
		zone.sortingOrder = 7;
		// One frame is enough for the scene to restore the forced layer and order.
		Host.Frame();
		Assert.Equal("Foreground", zone.sortingLayerName);
		Assert.Equal(2, zone.sortingOrder);
	}

	[Fact]
	public void RockMeshTakesTheTriangulatedOutline()
	{
		Load("Level1");
		Vector2[] points = Get<PolygonCollider2D>("Rock").points;
		Mesh mesh = Get<MeshFilter>("Rock").mesh;
		// Mesh vertices are the collider points with z = 0.
		Assert.Equal(Array.ConvertAll(points, p => new Vector3(p.x, p.y, 0f)), mesh.vertices);
		AssertTriangulated(points, mesh.triangles, 3f);
	}

	[Fact]
	public void InstantLaunchSendsTheBossAtOnceFromTheNearestSpawn()
	{
		Host.Load("Level1");
		Get<Timer>("Timer").instantLaunch = true;
		Player.transform.position = new Vector3(0f, 210f, 0f);
		Host.Frame();
		// An instant launch hides the timer and places the boss 20 units above the player: 210 +
		// 20 = 230.
		Assert.False(Active("TimerText"));
		Assert.False(Active("TimerBackground"));
		Assert.Equal("WARNING!!!", TextOf("WarningText"));
		Assert.Equal(new Vector3(0f, 230f, 0f), Find("Boss").transform.position);
		Click("StartButton");
		Host.Run(1f);
		// It waits for the player's first jump.
		Assert.Equal(230f, Find("Boss").transform.position.y);
		Host.Press("left");
		Host.Run(1f);
		// After the first jump it moves 8 units in one second, from 230 to 222, without the
		// numbered countdown.
		Assert.Equal(222f, Find("Boss").transform.position.y, 3);
		Assert.False(Get<Animation>("Number5").isPlaying);
	}

	[Fact]
	public void TimerStartsOverOnDeathAndHidesAtTheEnd()
	{
		LoadWithTimer(20f);
		Host.Press("left");
		Host.Run(3.5f);
		Assert.Equal("00 : 16", TextOf("TimerText"));
		Touch("Spikes");
		// Dying restarts the countdown from its full 20 seconds.
		Assert.Equal("00 : 20", TextOf("TimerText"));
		Host.Run(1.1f);
		Touch("LevelEnd");
		Assert.Equal("", TextOf("TimerText"));
		Assert.False(Active("TimerBackground"));
	}

	[Fact]
	public void GoldAndDiamondsCountInShrinkingStepsAndLandExactly()
	{
		Load("Level1");
		Click("StartButton");
		Score.currentScore = 1234;
		Score.currentDiamondScore = 57;
		Touch("LevelEnd");
		List<string> gold = new List<string> { TextOf("GoldScore") };
		List<string> diamonds = new List<string>();
		for (int i = 0; i < 300; i++)
		{
			Host.Frame();
			// A string is recorded only when the text changes. The 300 frames leave time for the
			// count to land on its final value.
			if (TextOf("GoldScore") != gold[gold.Count - 1])
			{
				gold.Add(TextOf("GoldScore"));
			}
			// The diamond list starts empty and is compared with an empty string, so the first
			// reading shown counts as a step.
			if (TextOf("DiamondScore") != (diamonds.Count == 0 ? "" : diamonds[diamonds.Count - 1]))
			{
				diamonds.Add(TextOf("DiamondScore"));
			}
		}
		// 3 steps of 100, 89 of 10, 7 of 5 and 9 of 1.
		Assert.Equal(108, gold.Count);
		Assert.Equal(new[] { "100", "200", "300", "310" }, gold.GetRange(0, 4));
		Assert.Equal(new[] { "1190", "1195" }, gold.GetRange(91, 2));
		Assert.Equal(new[] { "1225", "1226" }, gold.GetRange(98, 2));
		Assert.Equal("1234", gold[107]);
		// Diamonds start at 10, climb by 5 to 50, then by 1 to 57.
		Assert.Equal("10 15 20 25 30 35 40 45 50 51 52 53 54 55 56 57", string.Join(" ", diamonds));
		Assert.Equal(1234, Pref("totalGold"));
		Assert.Equal(57, Pref("totalDiamonds"));
	}

	[Fact]
	public void NoStarFailsAndSavesNoProgress()
	{
		Play(0);
		Assert.Equal("FAILED", TextOf("ResultText"));
		Assert.Equal(new Color(0.5f, 0f, 0f, 1f), Get<Text>("ResultText").color);
		Assert.Equal("", TextOf("GoldScore"));
		// A failed run shows an empty gold score and " 0" diamonds, including the leading space.
		Assert.Equal(" 0", TextOf("DiamondScore"));
		Assert.True(Get<Animation>("EndMenuButton").isPlaying);
		Assert.False(Active("EndRestartButton"));
		Assert.False(Active("ResultStar1"));
		Assert.False(Active("DoubleButton"));
		Assert.False(PlayerPrefs.HasKey("Level1_stars"));
		Assert.False(PlayerPrefs.HasKey("Level2"));
	}

	[Fact]
	public void SavedStarsAreOnlyRaised()
	{
		Play(2);
		Assert.True(Get<Animation>("ResultStar2").isPlaying);
		Assert.False(Active("ResultStar3"));
		Assert.False(Active("PerfectScore"));
		Assert.Equal(2, Pref("Level1_stars"));
		Play(1);
		Assert.True(Get<Animation>("ResultStar1").isPlaying);
		Assert.False(Get<Animation>("ResultStar2").isPlaying);
		// The lower result keeps the saved 2, and Level2 stays unlocked.
		Assert.Equal(2, Pref("Level1_stars"));
		Assert.Equal(1, Pref("Level2"));
		PlayerPrefs.SetInt("Level1_stars", 3);
		Play(2);
		Assert.Equal(3, Pref("Level1_stars"));
	}

	[Fact]
	public void PerfectNeedsThreeStarsAndEveryCoinAndDiamond()
	{
		Play(2, "Coin", "BigCoin", "Diamond");
		// Two stars do not make a run perfect, even with every pickup collected.
		Assert.False(PlayerPrefs.HasKey("Level1_perfect"));
		Play(3, "BigCoin", "Diamond");
		Assert.Equal(3, Pref("Level1_stars"));
		Assert.False(PlayerPrefs.HasKey("Level1_perfect"));
		Play(3, "Coin", "BigCoin");
		Assert.False(PlayerPrefs.HasKey("Level1_perfect"));
	}

	[Fact]
	public void FinishedDoubleScoreAdCountsTheGoldAgainAndSavesIt()
	{
		Advertisement.MakeReady(ShowResult.Finished);
		Play(1, "Coin", "BigCoin");
		Assert.True(Active("ActiveText"));
		Assert.False(Active("NotAvailable"));
		// The gold is saved before the ad: 60.
		Assert.Equal(60, Pref("totalGold"));
		Click("DoubleButton");
		Assert.False(Active("LoadingScreen"));
		Host.Run(1f);
		Assert.Equal(1, Advertisement.shown);
		Assert.Equal("120", TextOf("GoldScore"));
		Assert.Equal("120", TextOf("ScoreText"));
		// A finished ad doubles the gold to 120 and saves it, then hides the button.
		Assert.Equal(120, Pref("totalGold"));
		Assert.False(Active("DoubleButton"));
	}

	[Fact]
	public void SkippedOrFailedDoubleScoreAdOnlyClosesTheLoadingScreen()
	{
		Advertisement.MakeReady(ShowResult.Skipped);
		Play(1, "Coin");
		Click("DoubleButton");
		Assert.False(Active("LoadingScreen"));
		Advertisement.MakeReady(ShowResult.Failed);
		Click("DoubleButton");
		Assert.False(Active("LoadingScreen"));
		Host.Run(1f);
		// Each click shows an ad, but a skipped or failed one leaves the 10 gold unchanged and the
		// button available.
		Assert.Equal(2, Advertisement.shown);
		Assert.Equal("10", TextOf("GoldScore"));
		Assert.Equal(10, Pref("totalGold"));
		Assert.True(Active("DoubleButton"));
	}

	[Fact]
	public void DoubleScoreButtonIsOffWithoutAReadyAd()
	{
		Play(1, "Coin");
		Assert.True(Active("DoubleButton"));
		Assert.False(Get<Button>("DoubleButton").interactable);
		Assert.False(Get<Animation>("DoubleButton").isPlaying);
		Assert.True(Active("NotAvailable"));
		Assert.False(Active("ActiveText"));
		// The button is visible but not interactable, so Host.Click reports that no click landed.
		Assert.False(Host.Click(Find("DoubleButton")));
	}

	[Fact]
	public void ReadyAdShowsOnLoadFromTwentyDeaths()
	{
		Advertisement.MakeReady(ShowResult.Finished);
		PlayerPrefs.SetInt("deathCount", 19);
		Load("Level1");
		Assert.Equal(0, Advertisement.shown);
		PlayerPrefs.SetInt("deathCount", 20);
		Load("Level1");
		// At 19 deaths no ad is shown on load; at 20 one is.
		Assert.Equal(1, Advertisement.shown);
	}

	[Fact]
	public void RestartAndMainMenuCountDeathsOnlyTheFourthStamps()
	{
		PlayerPrefs.SetInt("deathCount", 2);
		PlayerPrefs.SetString("lastRefill", "1");
		Load("Level1");
		Click("PauseButton");
		Click("RestartButton");
		Assert.Equal(3, Pref("deathCount"));
		// Going from 2 to 3 leaves the seeded stamp, and only reaching 4 writes a new one. Going
		// to 5 leaves the stamp again.
		Assert.Equal("1", PlayerPrefs.GetString("lastRefill"));
		Host.Frame();
		Click("PauseButton");
		GameObject loading = Find("LoadingScreen");
		Click("PauseMenuButton");
		Assert.Equal(4, Pref("deathCount"));
		AssertStampedNow("lastRefill");
		Assert.True(loading.activeSelf);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		PlayerPrefs.SetString("lastRefill", "1");
		Load("Level1");
		Click("PauseButton");
		Click("PauseMenuButton");
		Assert.Equal(5, Pref("deathCount"));
		Assert.Equal("1", PlayerPrefs.GetString("lastRefill"));
	}

	[Fact]
	public void CheckpointNeedsTheDiamondsAndOpensAgainAfterClosing()
	{
		PlayerPrefs.SetInt("totalDiamonds", 4);
		Load("Level1");
		Click("StartButton");
		Touch("Checkpoint");
		Click("SaveBuyButton");
		// Four diamonds are one short, so the balance and the panel stay.
		Assert.Equal(4, Pref("totalDiamonds"));
		Assert.True(Active("SavePanel"));
		Host.Press("left");
		Host.Frame();
		// Input is blocked while the panel is open, so the press gives no velocity.
		Assert.Equal(new Vector2(0f, 0f), Player.GetComponent<Rigidbody2D>().velocity);
		Click("SaveCloseButton");
		Assert.False(Active("SavePanel"));
		// Closing keeps the original start point and the arrow.
		Assert.Equal(Vector3.zero, Find("StartPoint").transform.position);
		Assert.NotNull(Host.Find("CheckpointArrow"));
		Host.Press("left");
		Host.Frame();
		Assert.Equal(new Vector2(-10f, 15f), Player.GetComponent<Rigidbody2D>().velocity);
		Host.Part(Player, Find("Checkpoint"));
		Touch("Checkpoint");
		Assert.True(Active("SavePanel"));
	}

	[Fact]
	public void TriangulatorHandlesBothWindings()
	{
		Vector2[] l = { new Vector2(0f, 0f), new Vector2(2f, 0f), new Vector2(2f, 1f), new Vector2(1f, 1f), new Vector2(1f, 2f), new Vector2(0f, 2f) };
		// The L-shape covers 2*2 - 1*1 = 3. After reversing the winding, the triangles must still
		// come out counter-clockwise.
		AssertTriangulated(l, new Triangulator(l).Triangulate(), 3f);
		Array.Reverse(l);
		AssertTriangulated(l, new Triangulator(l).Triangulate(), 3f);
		// Two points form no polygon, so the result is empty.
		Assert.Empty(new Triangulator(new[] { new Vector2(0f, 0f), new Vector2(1f, 1f) }).Triangulate());
	}
}
