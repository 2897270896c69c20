/*
 * Exposes one public method that loads the scene named MainMenu when called.
 */
using UnityEngine;

public class MainMenuButton : MonoBehaviour
{
	public MainMenuButton()
	{
	}

	public void LoadMainMenu()
	{
		Application.LoadLevel("MainMenu");
	}
}
