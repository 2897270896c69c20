using UnityEngine;

public class CheckIapAndRate : MonoBehaviour {

	public GameObject rateButton;
	public GameObject removeAdsButton;
	public GameObject iapMenu;
	public GameObject iapAlreadyBought;

	// Use this for initialization
	void Start () {
		// First run counts as not yet rated, so the rate button is shown.
		if (!PlayerPrefs.HasKey ("hasRated"))
		{
			PlayerPrefs.SetInt ("hasRated", 0);
		}
		if (PlayerPrefs.GetInt ("hasRated") == 0) {
			rateButton.SetActive (true);
		} else {
			rateButton.SetActive (false);
		}
	}
	
	public void OpenIAPMenu ()	//Open in app purchase menu
	{
		// The ad removal purchase is stored as noAds = 1; the buy menu is skipped then.
		if (PlayerPrefs.GetInt ("noAds") == 1) {
			iapAlreadyBought.SetActive (true);
		} else {
			iapMenu.SetActive (true);
		}
	}

	public void CloseIAPMenu ()	// Close in app purchase menu
	{
		iapMenu.SetActive (false);
	}

}
