using UnityEngine;
using UnityEngine.SceneManagement;

public class BackToLevelSelect : MonoBehaviour
{
	public GameObject levelStartMenu;
	
// Use this for initialization
	void Start ()
	{
		// Find only sees active objects, so LevelStartMenu must be active when this starts.
		levelStartMenu = GameObject.Find("LevelStartMenu");
	}
	
// Goes back to the level select menu
	public void BackToSelect ()
	{
		levelStartMenu.GetComponent<LevelStartMenu> ().loadingScreen.SetActive(true);
		// The loading screen is shown before the load so it stays up while the scene changes.
		Application.LoadLevel("LevelSelect");
	}
}
