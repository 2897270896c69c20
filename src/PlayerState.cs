/*
 * Holds scene-level state, mostly in static fields other scripts share. Awake finds BlackVeil and
 * PauseMenu by name and resets lives and flags, Start fades the veil in, and Update handles pause
 * and reloads the scene once lives run out. Restart and MainMenu count a saved death before
 * loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerState : MonoBehaviour
{
	public PlayerState()
	{
	}

	private void Awake()
	{
		Application.targetFrameRate = 60;
		this.blackVeil = GameObject.Find("BlackVeil").GetComponent<GUITexture>();
		// Sizes the veil's pixel rectangle to the whole screen so the fade covers any resolution.
		this.blackVeil.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		this.pauseMenu = GameObject.Find("PauseMenu");
		// GameObject.Find skips inactive objects, so PauseMenu must be active in the scene until
		// this line hides it.
		this.pauseMenu.SetActive(false);
		PlayerState.livesLeft = 3;
		PlayerState.playerDead = false;
		PlayerState.endReached = false;
	}

	private void Start()
	{
		base.StartCoroutine(this.FadeToClear());
		PlayerState.paused = false;
		PlayerState.hasSpawned = true;
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.P))
		{
			this.Pause();
		}
		// Pause works through Time.timeScale, which is reapplied each frame from the static flag.
		if (PlayerState.paused)
		{
			Time.timeScale = 0f;
		}
		else if (!PlayerState.paused)
		{
			Time.timeScale = 1f;
		}
		if (PlayerState.livesLeft < 1)
		{
			PlayerState.playerDead = false;
			// WaitForSeconds uses scaled time, so this 3 s wait does not advance while paused.
			base.StartCoroutine(this.LoadCurrentLevel());
		}
	}

	private IEnumerator LoadCurrentLevel()
	{
		yield return new WaitForSeconds(3f);
		this.loadingScreen.SetActive(true);
		Application.LoadLevel(Application.loadedLevel);
		yield break;
	}

	public void Pause()
	{
		PlayerState.paused = !PlayerState.paused;
		this.pauseMenu.SetActive(PlayerState.paused);
	}

	public void Restart()
	{
		PlayerPrefs.SetInt("deathCount", PlayerPrefs.GetInt("deathCount") + 1);
		// Only the fourth counted death stores the current time in ticks as lastRefill; later
		// deaths leave it unchanged.
		if (PlayerPrefs.GetInt("deathCount") == 4)
		{
			PlayerPrefs.SetString("lastRefill", DateTime.Now.Ticks.ToString());
		}
		this.loadingScreen.SetActive(true);
		Application.LoadLevel(Application.loadedLevel);
	}

	private IEnumerator FadeToClear()
	{
		this.blackVeil.gameObject.SetActive(true);
		this.blackVeil.color = Color.black;
		// fadeTime 2 makes progress gain 2 per second, so this fade takes 0.5 s; FadeToBlack
		// divides by 4, giving 2 s.
		float rate = 1f * this.fadeTime;
		float progress = 0f;
		while (progress < 1f)
		{
			this.blackVeil.color = Color.Lerp(Color.black, Color.clear, progress);
			progress += rate * Time.deltaTime;
			yield return null;
		}
		this.blackVeil.color = Color.clear;
		this.blackVeil.gameObject.SetActive(false);
		yield break;
	}

	public IEnumerator FadeToBlack()
	{
		// Sets canMove false and leaves the veil black and active when done.
		PlayerState.canMove = false;
		this.blackVeil.gameObject.SetActive(true);
		this.blackVeil.color = Color.clear;
		float rate = 1f * this.fadeTime / 4f;
		float progress = 0f;
		while (progress < 1f)
		{
			this.blackVeil.color = Color.Lerp(Color.clear, Color.black, progress);
			progress += rate * Time.deltaTime;
			yield return null;
		}
		this.blackVeil.color = Color.black;
		this.blackVeil.gameObject.SetActive(true);
		yield break;
	}

	public void MainMenu()
	{
		PlayerPrefs.SetInt("deathCount", PlayerPrefs.GetInt("deathCount") + 1);
		if (PlayerPrefs.GetInt("deathCount") == 4)
		{
			PlayerPrefs.SetString("lastRefill", DateTime.Now.Ticks.ToString());
		}
		this.loadingScreen.SetActive(true);
		Application.LoadLevel(this.mainMenu);
	}

	public static bool playerDead;

	public static bool hasSpawned;

	public static bool canMove;

	public static bool endReached;

	public static bool paused;

	private GameObject pauseMenu;

	public GUITexture blackVeil;

	public static int livesLeft = 0;

	public GameObject endMenu;

	public string mainMenu;

	public GameObject loadingScreen;

	private float fadeTime = 2f;
}
