using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows a plain ad on scene load once 20 or more deaths are saved.
/// </summary>
public class DeathCounter : MonoBehaviour
{
	int deathCount;


	// Use this for initialization
	void Awake ()
	{
		//sets up the deathcount if it doesn't exist
		if (!PlayerPrefs.HasKey ("deathCount")) {
			PlayerPrefs.SetInt ("deathCount", 0);
		}
		//if the deathcount is 20 or more and an ad is ready, show an ad
		if (PlayerPrefs.GetInt ("deathCount") >= 20 && Advertisement.IsReady ()) {	
			Advertisement.Show ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
