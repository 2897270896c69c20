/*
 * Hides the assigned menu object when a UI event calls DeactivateMenu.
 */
using UnityEngine;

public class CloseMenu : MonoBehaviour
{

	public GameObject menuObject;

	public void DeactivateMenu ()
	{
		menuObject.SetActive (false);
	}
}
