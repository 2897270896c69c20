using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

/// <summary>
/// Offers a rewarded ad; a finished view doubles the level score.
/// </summary>
public class DoubleScoreButton : MonoBehaviour {

	public Button doubleButton;
	public GameObject notAvailable;			// Extra text if the ad is not ready
	public GameObject activeText;			// Active text that changes what it says depending on the ad readiness
	public Animation buttonAnimation;		// Reference to the animation of the detail text
	public GameObject scoreObject;			// Reference to the ScoreText object
	public GameObject starFlash;			// Reference to the star flash prefab
	public GameObject starFlashPosition;	// Star flash position
	public Button continueButton;			// Continue button to close the notAvailable text
	public GameObject adsNotAvailable;		// Object holding the ad not available text
	public GameObject levelScore;			// Reference to the level score group
	public GameObject bonusParticle;
	public GameObject loadingScreen;		// Reference to the loading screen

	void Start ()
	{
		// Sets up a reference to the doubleButton object, the continue button, notAvailableText and sets the default values
		doubleButton = GetComponent<Button> ();
		Button continueBtn = continueButton.GetComponent<Button> ();
		notAvailable.SetActive (false);
		activeText.SetActive (false);
		buttonAnimation = GetComponent<Animation>();
		scoreObject = GameObject.Find ("ScoreText");
		starFlashPosition = GameObject.Find ("GoldGlow");
		doubleButton.onClick.AddListener (ClickDouble);
		continueBtn.onClick.AddListener (ClickContinue);
			// Plays the animation before CheckIfReady, which stops it again if no ad is ready.
			buttonAnimation.Play ();
		activeText.SetActive (true);
		CheckIfReady ();
	}
	
	void Update ()
	{

	}
	
	void ClickDouble ()	// Upon clicking the double button, check if the ad is ready and show it
	{
		if (Advertisement.IsReady ()) {
			buttonAnimation.Stop ();
			// Loading screen covers the game until the ad result returns.
			activeText.SetActive (true);
			loadingScreen.SetActive (true);
			// The result callback runs after the ad closes; only Finished grants the bonus.
			Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleAdResultDouble });
		} else {
			activeText.SetActive (false);
			notAvailable.SetActive (true);
		}
	}

	void ClickContinue() // If the player clicks continue, hide the ads not available text
	{
		adsNotAvailable.SetActive (false);
	}

	void HandleAdResultDouble (ShowResult result)	// Handles the result of the ad
	{
		switch (result) {
		case ShowResult.Finished:
			doubleButton.interactable = true;
			StartCoroutine (DoubleTheScore ());
			break;
		// On skip or failure the loading screen is hidden, and the score stays as it is.
		case ShowResult.Skipped:	
			loadingScreen.SetActive (false);
			break;
		case ShowResult.Failed:
			loadingScreen.SetActive (false);
			break;
		}
	}

	public void CheckIfReady () // Checks if the ad is ready or not
	{
		if (Advertisement.IsReady ()) {
			doubleButton.interactable = true;
			buttonAnimation.Play ();
			activeText.SetActive (true);
		} else
		{
			activeText.SetActive (false);
			doubleButton.interactable = false;
			notAvailable.SetActive (true);
			buttonAnimation.Stop ();
		}
	}

	IEnumerator DoubleTheScore()	// Spawns a star flash animation then doubles the score
	{
		// Hidden first so the flash shows over the game.
		loadingScreen.SetActive (false);
		yield return new WaitForSeconds (0.3f);
		Instantiate (starFlash, starFlashPosition.transform.position, Quaternion.identity);
		// EndScore applies the doubling; the button is hidden so it can't be used again.
		EndScore.startBonus = true;
		gameObject.SetActive (false);
	}
}
