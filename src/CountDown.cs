/*
 * Plays a five-to-one countdown and then a looping hurry sound as the level timer runs low. Every
 * frame, each step compares the remaining Timer.time with its threshold, and a flag per step keeps
 * it from firing twice. Steps are held back while the level end has been hit, the player is dead,
 * movement is locked or the timer uses instant launch. Looping is switched off once the end is
 * reached, the player dies or movement locks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(AudioSource))]

public class CountDown : MonoBehaviour {

	// Declaring variables for the countdown animation.
	public bool timerInstantLaunch;
	public Animation number5;			// This number is slightly bigger than the others
	public Animation number4;
	public Animation number3;
	public Animation number2;
	public Animation number1;
	public Animation hurry;

	//defines to only call the animations, sounds and score bonus once
	bool n1Launched;	
	bool n2Launched;	
	bool n3Launched;	
	bool n4Launched;
	bool n5Launched;
	bool hurryLaunched;

	//sets soundFiles
	public AudioClip numberSound;
	public AudioClip hurrySound;
	//enables play of clip
	AudioSource aSource;

	void Start()
	{
		aSource = GetComponent<AudioSource> ();
		timerInstantLaunch = GameObject.Find("Timer").GetComponent<Timer> ().instantLaunch;
	}

	// Update is called once per frame
	void Update()
	{

		// Thresholds run from 6 down to 1. For example, at Timer.time 4.9 the 5 and 4 steps have
		// fired, and if one frame jumps from 6.5 to 3.9, the 5, 4 and 3 steps all fire in that
		// same frame.
		if (n5Launched == false &&  LevelEnd.hasHit == false &&Timer.time <= 6  && PlayerState.playerDead == false && PlayerState.canMove) 
		{
			if (timerInstantLaunch == false) {
				n5Launched = true;
				number5.Play ();
				aSource.PlayOneShot (numberSound);
			}
		}
		if (n4Launched == false &&  LevelEnd.hasHit == false &&Timer.time <= 5  && PlayerState.playerDead == false && PlayerState.canMove) 
		{
			if (timerInstantLaunch == false) {
				n4Launched = true;
				number4.Play ();
				aSource.PlayOneShot (numberSound);
			}
		}
		if (n3Launched == false && LevelEnd.hasHit == false && Timer.time <= 4 && PlayerState.playerDead == false && PlayerState.canMove) 
		{
			if (timerInstantLaunch == false) {
				n3Launched = true;
				number3.Play();
				aSource.PlayOneShot(numberSound);
			}
		}
		if (n2Launched == false && LevelEnd.hasHit == false && Timer.time <= 3 && PlayerState.playerDead == false && PlayerState.canMove) 
		{
			if (timerInstantLaunch == false) {
				n2Launched = true;
				number2.Play();
				aSource.PlayOneShot(numberSound);
			}
		}
		if (n1Launched == false && LevelEnd.hasHit == false && Timer.time <= 2 && PlayerState.playerDead == false && PlayerState.canMove) 
		{
			if (timerInstantLaunch == false) {
				n1Launched = true;
				number1.Play();
				aSource.PlayOneShot(numberSound);
			}
		}
		if (hurryLaunched == false && LevelEnd.hasHit == false && Timer.time <= 1 && PlayerState.playerDead == false && PlayerState.canMove) 
		{
			if (timerInstantLaunch == false) {
				// The hurry step plays the component's own clip on loop instead of as a one-shot,
				// so it keeps repeating until the check below clears loop.
				GetComponent<AudioSource>().loop = true;
				hurryLaunched = true;
				hurry.Play();
				AudioSource aSource = GetComponent<AudioSource>();
				aSource.loop = true;
				aSource.Play();
			}
		}
		if (PlayerState.endReached == true || PlayerState.playerDead == true || PlayerState.canMove == false) 
		{
			AudioSource aSource = GetComponent<AudioSource>();
			aSource.loop = false;
		}
	}
}
