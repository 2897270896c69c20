/*
 * Seeds four saved integer settings with 0 when they are absent, restores normal time, then fades
 * a black overlay to clear. hasFaded turns true once the overlay is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainMenuLoader : MonoBehaviour
{
	public MainMenuLoader()
	{
	}

	private void Start()
	{
		if (!PlayerPrefs.HasKey("trailColor"))
		{
			PlayerPrefs.SetInt("trailColor", 0);
		}
		if (!PlayerPrefs.HasKey("cubeColor"))
		{
			PlayerPrefs.SetInt("cubeColor", 0);
		}
		if (!PlayerPrefs.HasKey("particleColor"))
		{
			PlayerPrefs.SetInt("particleColor", 0);
		}
		if (!PlayerPrefs.HasKey("totalDiamonds"))
		{
			PlayerPrefs.SetInt("totalDiamonds", 0);
		}
		this.hasFaded = false;
		// Needed because the fade advances by Time.deltaTime, which stays zero if an earlier scene
		// left timeScale at 0.
		Time.timeScale = 1f;
		base.StartCoroutine(this.FadeToClear());
	}

	private void Update()
	{
	}

	private IEnumerator FadeToClear()
	{
		this.blackVeil.gameObject.SetActive(true);
		this.blackVeil.color = Color.black;
		// With fadeTime 5, progress gains 5 per second, so the fade lasts about 0.2 s.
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
		this.hasFaded = true;
		yield break;
	}

	public GUITexture blackVeil;

	public bool hasFaded;

	private float fadeTime = 5f;
}
