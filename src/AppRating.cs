/*
 * Runs the rate prompt. Pressing rate opens the rating page, records the rating and grants 20
 * diamonds. Both buttons end by hiding the menu and showing the reward effects.
 */
using UnityEngine;

public class AppRating : MonoBehaviour
{

	public GameObject rateMenu;
	public GameObject rateButton;
	public GameObject twirlParticle;
	public GameObject goldFlare;
	public GameObject diamondFlare;
	public string STORE_LINK_IOS = "https://itunes.apple.com/us/app/up-a-cave/idYOUR_APP_ID?ls=1&mt=8";
	public string STORE_LINK_ANDROID = "https://play.google.com/store/apps/details?id=com.examplestudio.UpACave";
	public string ANDROIID_RATE_URL = "market://details?id=com.examplestudio.UpACave";
	public string IOS_RATE_URL = "itms-apps://itunes.apple.com/app/idcom.examplestudio.UpACave";


	public void PressedRateButton ()
	{
		Application.OpenURL(ANDROIID_RATE_URL);
		// hasRated = 1 is the value CheckIapAndRate reads at start to keep the rate button hidden.
		PlayerPrefs.SetInt ("hasRated", 1);
		// Makes sure the key exists before the +20 read and write, so an empty store ends at 20.
		if (!PlayerPrefs.HasKey ("totalDiamonds")) {
			PlayerPrefs.SetInt ("totalDiamonds", 0);
		}
		PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") + 20);

		rateButton.SetActive (false);
		twirlParticle.SetActive (true);
		goldFlare.SetActive (true);
		diamondFlare.SetActive (true);
		CloseMenu ();
	}



	public void CloseMenu ()
	{
		rateMenu.SetActive (false);
		twirlParticle.SetActive (true);
		goldFlare.SetActive (true);
		diamondFlare.SetActive (true);
	}
}
