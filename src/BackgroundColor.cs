using UnityEngine;
using System.Collections;

/// <summary>
/// Background that fades to red and then flashes once the boss is launched, until the end is
/// reached.
/// </summary>
public class BackgroundColor : MonoBehaviour
{
	Color startColor;
	Color endColor;
	public bool hasFaded;

	Color originalColor;

// Use this for initialization
	void Start ()
	{
		// Sets the start and end colors
		startColor = new Color (1, 0, 0, 1);
		endColor = new Color (0.85f, 0, 0);
		hasFaded = false;
		originalColor = GetComponent<Renderer> ().material.color;
	}

// Update is called once per frame
	void Update ()
	{
		if (Timer.launchBoss && PlayerState.endReached == false)
		{
			// Fades the background to a red color
			if (hasFaded == false)
			{
				// Update can start this coroutine again on every frame until hasFaded is set, so
				// several fades may run together.
				StartCoroutine (FadeColor ());
			}
			if (hasFaded == true)
			{
				//Lerps between startColor and endColor as to make the background flash
				GetComponent<Renderer> ().material.color = Color.Lerp (startColor, endColor, Mathf.PingPong (Time.time, 0.5f));
			}
		}
	}

// Lerp the color of the background to a red color
	IEnumerator FadeColor ()
	{
		float rate = 1.0f;
		float progress = 0f;
		//as long as progress is less than 1 keep lerping
		while (progress < 1)
		{
			GetComponent<Renderer> ().material.color = Color.Lerp (endColor, startColor, progress);
			// Progress rises by 2 per second, so the fade takes about half a second.
			progress += rate * Time.deltaTime * 2;
			yield return null;
		}
		// fade is done, sets the bool to true
		hasFaded = true;
	}
}
