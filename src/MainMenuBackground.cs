/*
 * Tints this object's Image with startColor on start, but only when the loaded scene is MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuBackground : MonoBehaviour
{
	public MainMenuBackground()
	{
	}

	private void Start()
	{
		if (Application.loadedLevelName == "MainMenu")
		{
			base.GetComponent<Image>().color = this.startColor;
		}
	}

	private void Update()
	{
	}

	public Color startColor;
}
