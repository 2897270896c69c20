/*
 * Clears the shared music-destroy flag on wake and loads the scene named by levelSelect on
 * request.
 */
using UnityEngine;

public class MainMenuStart : MonoBehaviour
{
	public MainMenuStart()
	{
	}

	private void Awake()
	{
		MusicDestroyer.loadLevel = false;
	}

	private void Start()
	{
	}

	public void LevelSelect()
	{
		Application.LoadLevel(this.levelSelect);
	}

	public string levelSelect;
}
