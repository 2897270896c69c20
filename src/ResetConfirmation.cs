/*
 * Confirmation dialog: Start wires the yes button to erase all PlayerPrefs and the no button to
 * close, and both hide this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetConfirmation : MonoBehaviour
{
	public ResetConfirmation()
	{
	}

	private void Start()
	{
		Button yesBtn = this.yesButton.GetComponent<Button>();
		Button noBtn = this.noButton.GetComponent<Button>();
		yesBtn.onClick.AddListener(this.DeleteAll);
		noBtn.onClick.AddListener(this.CloseMenu);
	}

	private void Update()
	{
	}

	private void DeleteAll()
	{
		// Removes every saved key; MainMenuLoader re-seeds its four defaults the next time it
		// starts.
		PlayerPrefs.DeleteAll();
		base.gameObject.SetActive(false);
	}

	private void CloseMenu()
	{
		base.gameObject.SetActive(false);
	}

	public Button yesButton;

	public Button noButton;
}
