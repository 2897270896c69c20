/*
 * Runs the menu shown before a level starts: it sets saved defaults, finds scene objects by name
 * and tag, shows either the start button with lives left or a refill button once ten deaths are
 * saved, and wires the button listeners. Shield and magnet upgrades are paid for with saved gold,
 * and after each purchase CheckUpgrades recomputes the next cost, the level markers and the button
 * state from PlayerPrefs. A refill comes either from a rewarded ad or from Update's countdown,
 * which measures the time since the saved refill ticks against msToWait. ChangeMagnetDist sets the
 * attraction radius of every gathered pickup from the magnet level, so the pickup arrays must be
 * filled first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;
using System;

public class LevelStartMenu : MonoBehaviour
{
	public Button
		shieldButton,
		timeButton,
		magnetButton,
		startButton,
		refillButton;

	public GameObject shieldButtonGlow, magnetButtonGlow;

	public Text shieldText;
	public Text shieldTextShadow;
	public Text timeText;
	public Text refillText;
	public Text magnetText;
	public Text magnetTextShadow;
	public Text startText;
	public GameObject player;
	public GameObject activateBonusParticle1, activateBonusParticle3;
	public Image shieldImage;
	public Image timeImage;
	public Image magnetImage;
	Animation bonusAnimation1;
	Animation bonusAnimation3;
	public GameObject
		timeButtonShadow,
		shieldButtonShadow,
		magnetButtonShadow,
		timeButtonGameobject,
		shieldButtonGameobject,
		magnetButtonGameobject,
		bar1,
		bar3,
		adsNotAvailable;

	public Button continueButton;
	public float magnetDistance;
	public GameObject[] nuggets1;
	public GameObject[] nuggets2;
	public GameObject[] projectiles;
	public GameObject[] bigStars;
	public GameObject[] keys;
	public GameObject startButtonGameobject;
	public GameObject refillButtonGameobject;
	public GameObject livesLeftGameobject;
	//TIMER
	public bool refillCounter = false;
	public int minutes;
	public int seconds;
	private float time = 0.0f;
	private float tempTime = 0.0f;
	private float endTimer = 0f;
	bool isPaused;
	private DateTime lastMinimize;
	private int pauseTime;
	private bool gamePaused;
	//Upgrades
	GameObject shieldUpgrade1;
	GameObject shieldUpgrade2;
	GameObject shieldUpgrade3;
	GameObject shieldUpgrade4;

	GameObject magnetUpgrade1;
	GameObject magnetUpgrade2;
	GameObject magnetUpgrade3;
	GameObject magnetUpgrade4;
	GameObject magnetUpgrade5;

	int totalGold;
	public GameObject upgradeParticle;

	int shieldUpgradeCost;
	int magnetUpgradeCost;

	public GameObject levelScoreText;

	public float secondsLeft;


	float magnetMultiplier;

	Text timerText;


	GameObject underline;
	bool timerOn = false;
	/// <summary>
	/// Ticks of DateTime.Now when the refill wait started, parsed from the "lastRefill" key in
	/// Start; both countdown paths subtract it from the current ticks.
	/// </summary>
	ulong lastRefillOpen;
	public GameObject loadingScreen;
	public float msToWait = 1800000; //1800000 =30 min


	void Start()
	{
		// Scales the magnet level into a pickup radius in ChangeMagnetDist; with the default level
		// 2 this gives a radius of 2 × 0.75 = 1.5.
		magnetMultiplier = .75f;
		PlayerPrefs.SetString("lastLoadedLevel", Application.loadedLevelName);
		// Seeds the refill start time only when the key is missing; in this file the key is not
		// written anywhere else.
		if (!PlayerPrefs.HasKey("lastRefill"))
		{
			PlayerPrefs.SetString("lastRefill", DateTime.Now.Ticks.ToString());
		}
		if (!PlayerPrefs.HasKey("shieldLevel"))
		{
			PlayerPrefs.SetInt("shieldLevel", 0);
		}
		if (!PlayerPrefs.HasKey("magnetLevel"))
		{
			// Magnet levels start at 2 and CheckUpgrades handles levels 2 to 7, while shield
			// levels run from 0 to 4.
			PlayerPrefs.SetInt("magnetLevel", 2);
		}

		// GameObject.Find returns only active objects, so the loading screen must be active in the
		// scene when the level loads; it is hidden at once and shown again by ClickRefill while an
		// ad plays.
		loadingScreen = GameObject.Find("LoadingScreen");
		loadingScreen.SetActive(false);


		totalGold = PlayerPrefs.GetInt("totalGold");
		startButtonGameobject = GameObject.Find("StartButton");
		refillButtonGameobject = GameObject.Find("RefillButton");

		timerText = GameObject.Find("LivesLeftText").GetComponent<Text>();
		shieldTextShadow = GameObject.Find("ShieldTextShadow").GetComponent<Text>();
		magnetTextShadow = GameObject.Find("MagnetTextShadow").GetComponent<Text>();
		underline = GameObject.Find("Underline");
		lastRefillOpen = ulong.Parse(PlayerPrefs.GetString("lastRefill"));

		//UPGRADES////////////////////////////////////////////////////////////////////////////
		shieldUpgrade1 = GameObject.Find("ShieldLevel1Active");
		shieldUpgrade2 = GameObject.Find("ShieldLevel2Active");
		shieldUpgrade3 = GameObject.Find("ShieldLevel3Active");
		shieldUpgrade4 = GameObject.Find("ShieldLevel4Active");
		magnetUpgrade1 = GameObject.Find("MagnetLevel1Active");
		magnetUpgrade2 = GameObject.Find("MagnetLevel2Active");
		magnetUpgrade3 = GameObject.Find("MagnetLevel3Active");
		magnetUpgrade4 = GameObject.Find("MagnetLevel4Active");
		magnetUpgrade5 = GameObject.Find("MagnetLevel5Active");
		levelScoreText = GameObject.Find("ScoreText");
		// Must run after the upgrade markers are found, because it toggles them, and it sets the
		// costs that ClickShield and ClickMagnet compare against gold.
		CheckUpgrades();

		///////////////////////////////////REFILL///////////////////////////////////
		if (PlayerPrefs.GetInt("deathCount") == 10)
		{
			// Ten saved deaths mean no lives are left, so the refill button replaces the start
			// button and Update begins counting down.
			refillCounter = true;
			underline.SetActive(false);
			startButtonGameobject.SetActive(false);
			refillButtonGameobject.SetActive(true);
		}

		// Shows the remaining lives, e.g. 3 saved deaths give "7 LIVES LEFT"; a count above 10
		// matches none of the three branches, so the scene's own button layout stays.
		if (PlayerPrefs.GetInt("deathCount") < 10 && PlayerPrefs.HasKey("deathCount"))
		{
			timerText.text = (10 - PlayerPrefs.GetInt("deathCount") + " LIVES LEFT");
			underline.SetActive(true);
			startButtonGameobject.SetActive(true);
			refillButtonGameobject.SetActive(false);
		}
		if (!PlayerPrefs.HasKey("deathCount"))
		{
			// No death has been recorded yet, so all ten lives are shown.
			timerText.text = ("10" + " LIVES LEFT");
			underline.SetActive(true);
			startButtonGameobject.SetActive(true);
			refillButtonGameobject.SetActive(false);
		}
		////////////////////////////////////////////////////////////////

		livesLeftGameobject = GameObject.Find("LivesLeft");
		// The radius used when a rewarded magnet ad finishes, in place of the level-based radius.
		magnetDistance = 6;
		player = GameObject.FindGameObjectWithTag("Player");
		// These arrays are what ChangeMagnetDist and the ad handlers push radius and score
		// settings into, so they must be filled before ChangeMagnetDist runs at the end of Start.
		nuggets1 = GameObject.FindGameObjectsWithTag("Score1");
		nuggets2 = GameObject.FindGameObjectsWithTag("Score2");
		projectiles = GameObject.FindGameObjectsWithTag("ProjectilePickup");
		bigStars = GameObject.FindGameObjectsWithTag("Star");
		keys = GameObject.FindGameObjectsWithTag("Key");

		Button shieldBtn = shieldButton.GetComponent<Button>();
		Button magnetBtn = magnetButton.GetComponent<Button>();
		Button startBtn = startButton.GetComponent<Button>();
		Button refillBtn = refillButton.GetComponent<Button>();
		Button continueBtn = continueButton.GetComponent<Button>();

		// ClickDouble gets no listener here.
		shieldBtn.onClick.AddListener(ClickShield);
		magnetBtn.onClick.AddListener(ClickMagnet);
		startBtn.onClick.AddListener(ClickStart);
		refillBtn.onClick.AddListener(ClickRefill);
		continueBtn.onClick.AddListener(ClickContinue);

		bonusAnimation1 = shieldImage.GetComponent<Animation>();
		bonusAnimation3 = magnetImage.GetComponent<Animation>();
		// Applies the saved magnet level to the pickups just found.
		ChangeMagnetDist();
		// Sets the refill button's state before the first Update.
		if (refillCounter)
			CheckIfReady();
	}

	/// <summary>
	/// Converts the ticks since lastRefillOpen into milliseconds and the remaining wait into
	/// seconds, e.g. 1,200,000 ms elapsed leaves (1,800,000 − 1,200,000) / 1000 = 600; msToWait is
	/// a float, so the difference can go negative. Below zero it restores the lives text and the
	/// start button and returns true; it does not reset deathCount.
	/// </summary>
	bool IsTimerReady()
	{
		ulong newCurrentTicks = (ulong)System.DateTime.Now.Ticks;
		ulong offTicks = newCurrentTicks - lastRefillOpen;
		ulong offMS = offTicks / TimeSpan.TicksPerMillisecond;
		float availIn = (msToWait - offMS) / 1000;

		if (availIn < 0)
		{
			timerText.text = (10 - PlayerPrefs.GetInt("deathCount") + " LIVES LEFT");
			startButtonGameobject.SetActive(true);
			refillButtonGameobject.SetActive(false);
			underline.SetActive(true);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Each frame while refillCounter is set, recomputes secondsLeft from the wall clock, so time
	/// spent outside the game still counts, then redraws the countdown and rechecks whether an ad
	/// is ready.
	/// </summary>
	void Update()
	{


		gamePaused = false;
		if (refillCounter)
		{
			ulong newCurrentTicks = (ulong)System.DateTime.Now.Ticks;
			ulong offTicks = newCurrentTicks - lastRefillOpen;
			ulong offMS = offTicks / TimeSpan.TicksPerMillisecond;
			// The subtraction is done in float because msToWait is a float, so secondsLeft goes
			// below zero once more than msToWait milliseconds have passed.
			secondsLeft = (msToWait - offMS) / 1000;
			string showTime = string.Empty;
			// Example: 1200 seconds shows as "20:00"; the seconds part is the whole seconds left in
			// the minute, 00 to 59.
			showTime += ((int)secondsLeft / 60).ToString("00") + ":";
			showTime += (((int)secondsLeft % 60)).ToString("00");

			timerText.text = ("<size=60><color=#ffffffff>NEXT REFILL IN:  </color></size>" + showTime);
			CheckIfReady();
		}

		// Once the wait is over, clears the saved deaths and clears refillCounter, which stops the
		// countdown from running in later frames.
		if (secondsLeft <= 0 && refillCounter)
		{
			refillCounter = false;
			PlayerPrefs.SetInt("deathCount", 0);
			timerText.text = (10 - PlayerPrefs.GetInt("deathCount") + " LIVES LEFT");
			startButtonGameobject.SetActive(true);
			refillButtonGameobject.SetActive(false);
			underline.SetActive(true);
		}

	}


	/// <summary>
	/// Buys one shield level when the cost set by CheckUpgrades is within the cached gold. E.g. at
	/// level 0 with 7000 gold: cost 5000, level becomes 1, gold becomes 2000, and CheckUpgrades
	/// then shows the next cost 20000 in red with the button disabled.
	/// </summary>
	void ClickShield()
	{

		if (shieldUpgradeCost <= totalGold)
		{
			bonusAnimation1.Play();
			Instantiate(upgradeParticle, shieldImage.transform.position, Quaternion.identity);
			// Each shield level also gives the player's rocket2D one more projectile, and the
			// change flag marks that the count was updated.
			player.GetComponent<rocket2D>().projectileCount += 1;
			player.GetComponent<rocket2D>().projectileCountChange = true;
			PlayerPrefs.SetInt("shieldLevel", PlayerPrefs.GetInt("shieldLevel") + 1);
			// Gold is reread from PlayerPrefs and saved back, and the Score component gets the
			// same total so both show one value.
			PlayerPrefs.SetInt("totalGold", PlayerPrefs.GetInt("totalGold") - shieldUpgradeCost);
			levelScoreText.GetComponent<Score>().totalGold = PlayerPrefs.GetInt("totalGold");

			CheckUpgrades();

		}
	}

	/// <summary>
	/// Asks for a rewarded ad whose result goes to HandleAdResultDouble, or shows the
	/// ads-not-available notice when no ad is ready.
	/// </summary>
	void ClickDouble()
	{
		if (Advertisement.IsReady())
		{
			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleAdResultDouble;
			Advertisement.Show("rewardedVideo", options);
		}
		else
			adsNotAvailable.SetActive(true);

	}

	/// <summary>
	/// Same flow as ClickShield for the magnet. E.g. level 2 with 3000 gold: cost 1000, level
	/// becomes 3, gold becomes 2000, radius goes from 1.5 to 2.25, and the next cost is 5000.
	/// </summary>
	void ClickMagnet()
	{
		if (magnetUpgradeCost <= totalGold)
		{
			bonusAnimation3.Play();
			Instantiate(upgradeParticle, magnetImage.transform.position, Quaternion.identity);
			PlayerPrefs.SetInt("magnetLevel", PlayerPrefs.GetInt("magnetLevel") + 1);
			PlayerPrefs.SetInt("totalGold", PlayerPrefs.GetInt("totalGold") - magnetUpgradeCost);
			levelScoreText.GetComponent<Score>().totalGold = PlayerPrefs.GetInt("totalGold");
			// The new level is already saved, so ChangeMagnetDist reads it and spreads the larger
			// radius before CheckUpgrades refreshes the buttons.
			ChangeMagnetDist();
			CheckUpgrades();

		}
	}

	/// <summary>
	/// Lets the player move through the static PlayerState flag and hides this menu's own object.
	/// </summary>
	void ClickStart()
	{
		PlayerState.canMove = true;
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the loading screen while the ad plays; HandleAdResultRefill hides it again whatever
	/// the result is.
	/// </summary>
	void ClickRefill()
	{
		if (Advertisement.IsReady())
		{
			loadingScreen.SetActive(true);
			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleAdResultRefill;
			Advertisement.Show("rewardedVideo", options);
		}
		else
			adsNotAvailable.SetActive(true);	
	}

	void ClickContinue()
	{
		adsNotAvailable.SetActive(false);
	}


	/// <summary>
	/// Only a finished ad has an effect: it sets the projectile count to 1 (not one more), greys
	/// out both upgrade buttons at quarter opacity and starts the delayed shield effect.
	/// </summary>
	void HandleAdResultShield(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Failed:

				break;
			case ShowResult.Finished:
				player.GetComponent<rocket2D>().projectileCount = 1;
				player.GetComponent<rocket2D>().projectileCountChange = true;
				shieldButton.interactable = false;
				shieldButtonShadow.GetComponent<Image>().color = new Color(0, 0, 0, .25f);
				shieldText.color = new Color(1, 1, 1, 0.25f);
				magnetButton.interactable = false;
				magnetButtonShadow.GetComponent<Image>().color = new Color(0, 0, 0, .25f);
				magnetText.color = new Color(1, 1, 1, 0.25f);
				shieldImage.color = new Color(1, 1, 1, 1);
				StartCoroutine(ActivateShield());
				break;
			case ShowResult.Skipped:
				break;
		}
	}

	/// <summary>
	/// On a finished ad, marks every gathered nugget for double score, tells Score to double, and
	/// greys out both upgrade buttons.
	/// </summary>
	void HandleAdResultDouble(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Failed:

				break;
			case ShowResult.Finished:
				if (nuggets1 != null)
				{
					foreach (GameObject nugget in nuggets1)
					{
						nugget.GetComponent<Collectable>().doubleScore = true;
					}
				}
				if (nuggets2 != null)
				{
					foreach (GameObject nugget in nuggets2)
					{
						nugget.GetComponent<Collectable>().doubleScore = true;
					}
				}
				Score.DoubleScore();
				shieldButton.interactable = false;
				shieldButtonShadow.GetComponent<Image>().color = new Color(0, 0, 0, .25f);
				shieldText.color = new Color(1, 1, 1, 0.25f);
				magnetButton.interactable = false;
				magnetButtonShadow.GetComponent<Image>().color = new Color(0, 0, 0, .25f);
				magnetText.color = new Color(1, 1, 1, 0.25f);
				break;
			case ShowResult.Skipped:
				break;
		}
	}

	/// <summary>
	/// On a finished ad, gives every pickup the fixed magnetDistance of 6, e.g. replacing the 1.5
	/// radius of level 2, then greys out both upgrades and starts the delayed magnet effect.
	/// </summary>
	void HandleAdResultMagnet(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Failed:

				break;
			case ShowResult.Finished:
				if (nuggets1 != null)
				{
					foreach (GameObject nugget in nuggets1)
					{
						nugget.GetComponent<Collectable>().dist = magnetDistance;
					}
				}
				if (nuggets2 != null)
				{
					foreach (GameObject nugget in nuggets2)
					{
						nugget.GetComponent<Collectable>().dist = magnetDistance;
					}
				}
				if (projectiles != null)
				{
					foreach (GameObject proj in projectiles)
					{
						proj.GetComponent<AddProjectile>().dist = magnetDistance;
					}
				}
				if (bigStars != null)
				{
					foreach (GameObject star in bigStars)
					{
						star.GetComponent<StarCollectible>().dist = magnetDistance;
					}
				}
				if (keys != null)
				{
					foreach (GameObject key in keys)
					{
						key.GetComponent<KeyScript>().dist = magnetDistance;
					}
				}
				shieldButton.interactable = false;
				shieldButtonShadow.GetComponent<Image>().color = new Color(0, 0, 0, .25f);
				shieldText.color = new Color(1, 1, 1, 0.25f);
				magnetButton.interactable = false;
				magnetButtonShadow.GetComponent<Image>().color = new Color(0, 0, 0, .25f);
				magnetText.color = new Color(1, 1, 1, 0.25f);
				magnetImage.color = new Color(1, 1, 1, 1);
				StartCoroutine(ActivateMagnet());
				break;
			case ShowResult.Skipped:
				break;
		}
	}

	/// <summary>
	/// All three results hide the loading screen; only Finished clears the saved deaths, stops the
	/// countdown and brings back the start button with ten lives.
	/// </summary>
	void HandleAdResultRefill(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Failed:
				loadingScreen.SetActive(false);
				break;
			case ShowResult.Finished:
				loadingScreen.SetActive(false);
				refillCounter = false;
				PlayerPrefs.SetInt("deathCount", 0);
				refillButtonGameobject.SetActive(false);
				startButtonGameobject.SetActive(true);
				underline.SetActive(true);
				timerText.text = ("10 LIVES LEFT");
				break;
			case ShowResult.Skipped:
				loadingScreen.SetActive(false);
				break;
		}
	}

	/// <summary>
	/// Enables the refill button only when an ad is ready; otherwise it shows the not-available
	/// text in light red. Update calls it every frame while counting down.
	/// </summary>
	public void CheckIfReady()
	{
		if (Advertisement.IsReady())
		{
			refillButton.interactable = true;
			refillText.text = "REFILL";
		}
		else
		{
			refillButton.interactable = false;
			refillText.color = new Color(1, .5f, .5f, 1);
			refillText.text = "<size=32>AD NOT AVAILABLE</size>";
		}

	}

	/// <summary>
	/// Waits half a second after the ad result, then plays the shield animation again and shows its
	/// particle.
	/// </summary>
	IEnumerator ActivateShield()
	{
		yield return new WaitForSeconds(.5f);
		bonusAnimation1.Play();
		activateBonusParticle1.SetActive(true);
	}

	IEnumerator ActivateMagnet()
	{
		yield return new WaitForSeconds(.5f);
		bonusAnimation3.Play();
		activateBonusParticle3.SetActive(true);
	}

	//UPGRADES
	public void CheckUpgrades()
	{
		totalGold = PlayerPrefs.GetInt("totalGold");

		// Level 4 is the top shield level, so its button, shadow and glow are hidden.
		if (PlayerPrefs.GetInt("shieldLevel") == 4)
		{
			shieldButtonGameobject.SetActive(false);
			shieldButtonShadow.SetActive(false);
			shieldButtonGlow.SetActive(false);
			if (shieldButtonGlow.activeSelf)
				shieldButtonGlow.SetActive(false);
		}
		// Level 7 is the top magnet level.
		if (PlayerPrefs.GetInt("magnetLevel") == 7)
		{
			magnetButtonGameobject.SetActive(false);
			magnetButtonShadow.SetActive(false);
			magnetButtonGlow.SetActive(false);
			if (magnetButtonGlow.activeSelf)
				magnetButtonGlow.SetActive(false);
		}

		//shield upgrades
		if (PlayerPrefs.GetInt("shieldLevel") == 0)
		{
			shieldUpgradeCost = 5000;
			shieldUpgrade1.SetActive(false);
			shieldUpgrade2.SetActive(false);
			shieldUpgrade3.SetActive(false);
			shieldUpgrade4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("shieldLevel") == 1)
		{
			shieldUpgradeCost = 20000;
			shieldUpgrade1.SetActive(true);
			shieldUpgrade2.SetActive(false);
			shieldUpgrade3.SetActive(false);
			shieldUpgrade4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("shieldLevel") == 2)
		{
			shieldUpgradeCost = 35000;
			shieldUpgrade1.SetActive(true);
			shieldUpgrade2.SetActive(true);
			shieldUpgrade3.SetActive(false);
			shieldUpgrade4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("shieldLevel") == 3)
		{
			shieldUpgradeCost = 50000;
			shieldUpgrade1.SetActive(true);
			shieldUpgrade2.SetActive(true);
			shieldUpgrade3.SetActive(true);
			shieldUpgrade4.SetActive(false);
		}
		// No cost is set at the top level, so shieldUpgradeCost keeps its earlier value (0 if none
		// was set); the hidden button stands in for a price.
		if (PlayerPrefs.GetInt("shieldLevel") == 4)
		{
			shieldUpgrade1.SetActive(true);
			shieldUpgrade2.SetActive(true);
			shieldUpgrade3.SetActive(true);
			shieldUpgrade4.SetActive(true);
		}
		//magnetupgrades
		if (PlayerPrefs.GetInt("magnetLevel") == 2)
		{
			magnetUpgradeCost = 1000;
			magnetUpgrade1.SetActive(false);
			magnetUpgrade2.SetActive(false);
			magnetUpgrade3.SetActive(false);
			magnetUpgrade4.SetActive(false);
			magnetUpgrade5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("magnetLevel") == 3)
		{
			magnetUpgradeCost = 5000;
			magnetUpgrade1.SetActive(true);
			magnetUpgrade2.SetActive(false);
			magnetUpgrade3.SetActive(false);
			magnetUpgrade4.SetActive(false);
			magnetUpgrade5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("magnetLevel") == 4)
		{
			magnetUpgradeCost = 15000;
			magnetUpgrade1.SetActive(true);
			magnetUpgrade2.SetActive(true);
			magnetUpgrade3.SetActive(false);
			magnetUpgrade4.SetActive(false);
			magnetUpgrade5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("magnetLevel") == 5)
		{
			magnetUpgradeCost = 25000;
			magnetUpgrade1.SetActive(true);
			magnetUpgrade2.SetActive(true);
			magnetUpgrade3.SetActive(true);
			magnetUpgrade4.SetActive(false);
			magnetUpgrade5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("magnetLevel") == 6)
		{
			magnetUpgradeCost = 40000;
			magnetUpgrade1.SetActive(true);
			magnetUpgrade2.SetActive(true);
			magnetUpgrade3.SetActive(true);
			magnetUpgrade4.SetActive(true);
			magnetUpgrade5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("magnetLevel") == 7)
		{
			magnetUpgrade1.SetActive(true);
			magnetUpgrade2.SetActive(true);
			magnetUpgrade3.SetActive(true);
			magnetUpgrade4.SetActive(true);
			magnetUpgrade5.SetActive(true);
		}

		// Compares the cost with the gold read at the top of this method: if gold is short, the
		// text turns red and the button is disabled; otherwise the text turns white and the button
		// is enabled.
		if (magnetUpgradeCost > totalGold)
		{
			magnetText.color = new Color(1, 0, 0, 1);
			magnetButton.interactable = false;
			magnetButtonGlow.SetActive(false);
		}
		else
		{
			magnetText.color = new Color(1, 1, 1, 1);
			magnetButton.interactable = true;
			// The glow is not turned back on for a maxed upgrade, whose button is already hidden.
			if (PlayerPrefs.GetInt("magnetLevel") != 7)
				magnetButtonGlow.SetActive(true);
		}
		if (shieldUpgradeCost > totalGold)
		{
			shieldText.color = new Color(1, 0, 0, 1);
			shieldButton.interactable = false;
			shieldButtonGlow.SetActive(false);
		}
		else
		{
			shieldText.color = new Color(1, 1, 1, 1);
			shieldButton.interactable = true;
			if (PlayerPrefs.GetInt("shieldLevel") != 4)
				shieldButtonGlow.SetActive(true);
		}
		// The cost text and its shadow get the same string so the two layers stay matched.
		shieldText.text = shieldUpgradeCost.ToString();
		shieldTextShadow.text = shieldUpgradeCost.ToString();
		magnetText.text = magnetUpgradeCost.ToString();
		magnetTextShadow.text = magnetUpgradeCost.ToString();
	}

	/// <summary>
	/// Sets each pickup's dist to magnet level × magnetMultiplier, e.g. level 2 → 1.5 and level 7 →
	/// 5.25. Every object in each array must carry the matching component (Collectable,
	/// AddProjectile, StarCollectible or KeyScript), or the GetComponent result is null and the
	/// assignment throws.
	/// </summary>
	public void ChangeMagnetDist()
	{
		if (nuggets1 != null)
		{
			foreach (GameObject nugget in nuggets1)
			{
				nugget.GetComponent<Collectable>().dist = PlayerPrefs.GetInt("magnetLevel") * magnetMultiplier;
			}
		}
		if (nuggets2 != null)
		{
			foreach (GameObject nugget in nuggets2)
			{
				nugget.GetComponent<Collectable>().dist = PlayerPrefs.GetInt("magnetLevel") * magnetMultiplier;
			}
		}
		if (projectiles != null)
		{
			foreach (GameObject proj in projectiles)
			{
				proj.GetComponent<AddProjectile>().dist = PlayerPrefs.GetInt("magnetLevel") * magnetMultiplier;
			}
		}
		if (bigStars != null)
		{
			foreach (GameObject star in bigStars)
			{
				star.GetComponent<StarCollectible>().dist = PlayerPrefs.GetInt("magnetLevel") * magnetMultiplier;
			}
		}
		if (keys != null)
		{
			foreach (GameObject key in keys)
			{
				key.GetComponent<KeyScript>().dist = PlayerPrefs.GetInt("magnetLevel") * magnetMultiplier;
			}
		}
	}

}
