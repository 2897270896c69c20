/*
 * Slides a chapter strip in local x between stops at 0, -1000 and -2000 for chapters 1 to 3, and
 * tints the Background image per chapter. Start places the strip from the saved lastLoadedLevel
 * and shows only the useful arrow buttons. MoveLeft and MoveRight recolor first, then run a
 * coroutine that eases the strip one chapterDistance and restores the buttons on arrival.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoveChapters : MonoBehaviour
{
	public MoveChapters()
	{
	}

	private void Start()
	{
		this.chapters = GameObject.Find("Chapters");
		this.background = GameObject.Find("Background");
		this.chapter1 = GameObject.Find("Chapter1Levels");
		this.chapter2 = GameObject.Find("Chapter2Levels");
		// A missing key is saved as Level1, which matches neither list below, so the strip keeps
		// its scene position.
		if (!PlayerPrefs.HasKey("lastLoadedLevel"))
		{
			PlayerPrefs.SetString("lastLoadedLevel", "Level1");
		}
		// Levels 11 to 20 start the strip one step left at x = -1000; Levels 21 to 30 below use
		// -2000.
		if (PlayerPrefs.GetString("lastLoadedLevel") == "Level11" || PlayerPrefs.GetString("lastLoadedLevel") == "Level12" || PlayerPrefs.GetString("lastLoadedLevel") == "Level13" || PlayerPrefs.GetString("lastLoadedLevel") == "Level14" || PlayerPrefs.GetString("lastLoadedLevel") == "Level15" || PlayerPrefs.GetString("lastLoadedLevel") == "Level16" || PlayerPrefs.GetString("lastLoadedLevel") == "Level17" || PlayerPrefs.GetString("lastLoadedLevel") == "Level18" || PlayerPrefs.GetString("lastLoadedLevel") == "Level19" || PlayerPrefs.GetString("lastLoadedLevel") == "Level20")
		{
			this.Chapter2ColorChange();
			base.transform.localPosition = new Vector3(-1000f, base.transform.position.y, base.transform.position.z);
		}
		if (PlayerPrefs.GetString("lastLoadedLevel") == "Level21" || PlayerPrefs.GetString("lastLoadedLevel") == "Level22" || PlayerPrefs.GetString("lastLoadedLevel") == "Level23" || PlayerPrefs.GetString("lastLoadedLevel") == "Level24" || PlayerPrefs.GetString("lastLoadedLevel") == "Level25" || PlayerPrefs.GetString("lastLoadedLevel") == "Level26" || PlayerPrefs.GetString("lastLoadedLevel") == "Level27" || PlayerPrefs.GetString("lastLoadedLevel") == "Level28" || PlayerPrefs.GetString("lastLoadedLevel") == "Level29" || PlayerPrefs.GetString("lastLoadedLevel") == "Level30")
		{
			this.Chapter3ColorChange();
			base.transform.localPosition = new Vector3(-2000f, base.transform.position.y, base.transform.position.z);
		}
		if (this.chapters.transform.position.x == 0f)
		{
			this.background.GetComponent<Image>().color = this.chapter1Color;
		}
		if (this.chapters.transform.position.x == -1000f)
		{
			this.background.GetComponent<Image>().color = this.chapter2Color;
		}
		if (this.chapters.transform.position.x == -2000f)
		{
			this.background.GetComponent<Image>().color = this.chapter3Color;
		}
		this.startMarker = base.transform.localPosition;
		this.startTime = Time.time;
		// These are exact float tests: at 0 only the right button shows, at -1000 both show, and
		// at -2000 only the left shows. Any other x leaves the buttons as set in the scene.
		if (base.transform.localPosition.x == 0f)
		{
			this.rightButton.SetActive(true);
			this.leftButton.SetActive(false);
		}
		if (base.transform.localPosition.x == -1000f)
		{
			this.rightButton.SetActive(true);
			this.leftButton.SetActive(true);
		}
		if (base.transform.localPosition.x == -2000f)
		{
			this.rightButton.SetActive(false);
			this.leftButton.SetActive(true);
		}
	}

	private void Update()
	{
		Debug.Log(this.chapters.transform.localPosition.x);
	}

	public void MoveLeft()
	{
		if (this.chapters.transform.localPosition.x != -1000f || this.chapters.transform.localPosition.x != -2000f)
		{
			this.Chapter2ColorChange();
		}
		// From -1000 the step leads to chapter 3, so its color overrides the one set just above.
		if (this.chapters.transform.localPosition.x == -1000f)
		{
			this.Chapter3ColorChange();
		}
		base.StartCoroutine(this.MoveLeft2());
	}

	/// <summary>
	/// From -2000 the step leads to chapter 2 and from -1000 to chapter 1; at any other x the color
	/// stays but the slide still runs.
	/// </summary>
	public void MoveRight()
	{
		if (this.chapters.transform.localPosition.x == -2000f)
		{
			this.Chapter2ColorChange();
		}
		if (this.chapters.transform.localPosition.x == -1000f)
		{
			this.Chapter1ColorChange();
		}
		base.StartCoroutine(this.MoveRight2());
	}

	public void MoveToNextChapter()
	{
		this.MoveLeft();
	}

	/// <summary>
	/// Lerping from the current position with a growing fraction gives an ease-out. Lerp clamps the
	/// fraction at 1, so at speed 2 the strip lands exactly on endMarker after 0.5 s and the
	/// equality test ends the loop.
	/// </summary>
	private IEnumerator MoveLeft2()
	{
		this.endMarker = new Vector3(base.transform.localPosition.x - this.chapterDistance, base.transform.localPosition.y, base.transform.localPosition.z);
		// Both buttons stay hidden during the slide so they cannot start a second one mid-move.
		this.leftButton.SetActive(false);
		this.rightButton.SetActive(false);
		float timeSinceStarted = 0f;
		while (true)
		{
			timeSinceStarted += Time.deltaTime * this.speed;
			base.transform.localPosition = Vector3.Lerp(base.transform.localPosition, this.endMarker, timeSinceStarted);
			if (base.transform.localPosition == this.endMarker)
			{
				// -1500 lies between the -1000 and -2000 stops, so the right button returns at
				// every stop except -2000.
				if (base.transform.localPosition.x > -1500f)
				{
					this.rightButton.SetActive(true);
				}
				if (base.transform.localPosition.x < 100f)
				{
					this.leftButton.SetActive(true);
				}
				break;
			}
			yield return null;
		}
		yield break;
	}

	private IEnumerator MoveRight2()
	{
		this.endMarker = new Vector3(base.transform.localPosition.x + this.chapterDistance, base.transform.localPosition.y, base.transform.localPosition.z);
		this.leftButton.SetActive(false);
		this.rightButton.SetActive(false);
		float timeSinceStarted = 0f;
		while (true)
		{
			timeSinceStarted += Time.deltaTime * this.speed;
			base.transform.localPosition = Vector3.Lerp(base.transform.localPosition, this.endMarker, timeSinceStarted);
			if (base.transform.localPosition == this.endMarker)
			{
				if (base.transform.localPosition.x > -1500f)
				{
					this.rightButton.SetActive(true);
				}
				// Unlike the left slide, the threshold here is -100, so arriving at 0 leaves the
				// left button hidden.
				if (base.transform.localPosition.x < -100f)
				{
					this.leftButton.SetActive(true);
				}
				break;
			}
			yield return null;
		}
		yield break;
	}

	private void Chapter1ColorChange()
	{
		this.background.GetComponent<Image>().color = this.chapter1Color;
	}

	private void Chapter2ColorChange()
	{
		this.background.GetComponent<Image>().color = this.chapter2Color;
	}

	private void Chapter3ColorChange()
	{
		this.background.GetComponent<Image>().color = this.chapter3Color;
	}

	/// <summary>
	/// The hard-coded stops and button thresholds assume this stays 1000.
	/// </summary>
	public float chapterDistance = 1000f;

	public float speed = 2f;

	public Vector3 startMarker;

	public Vector3 endMarker;

	private float startTime;

	private float journeyLength;

	public GameObject chapter1;

	public GameObject chapter2;

	public GameObject leftButton;

	public GameObject rightButton;

	public Color chapter1Color;

	public Color chapter2Color;

	public Color chapter3Color;

	private GameObject background;

	private GameObject chapters;
}
