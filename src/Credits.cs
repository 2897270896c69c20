/*
 * Shows the credits page when a UI event calls OpenCredits.
 */
using UnityEngine;

public class Credits : MonoBehaviour {

	public GameObject creditsPage;

	public void OpenCredits()
	{
		creditsPage.SetActive (true);
	}
}
