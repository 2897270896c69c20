using UnityEngine;
using UnityEngine.UI;

public class CloseCredits : MonoBehaviour
{
	public Button closeButton;
	public Button FBButton;

	// Use this for initialization
	void Start ()
	{
		//Adds on click listener to the close button
		Button closeBtn = closeButton.GetComponent<Button> ();
		closeBtn.onClick.AddListener (CloseCreditsPage);

		Button FBBtn = FBButton.GetComponent<Button> ();
		FBBtn.onClick.AddListener (OpenFacebook);
	}

	void CloseCreditsPage ()
	{
		//Closes the credits page
		gameObject.SetActive (false);
	}
	/// <summary>
	/// Opens the page in the external browser or app.
	/// </summary>
	void OpenFacebook ()
	{
		//Opens the Facebook page
		Application.OpenURL ("https://www.facebook.com/YOUR_PAGE_ID/");
	}
}
