/*
 * Opens the confirmation object only once the scene has run for at least one second.
 */
using UnityEngine;

public class ResetGame : MonoBehaviour
{
	public ResetGame()
	{
	}

	private void Update()
	{
	}

	public void OpenConfirmation()
	{
		if (Time.timeSinceLevelLoad >= 1f)
		{
			this.confirmation.SetActive(true);
		}
	}

	public GameObject confirmation;

	public float confirmationTimer;
}
