using UnityEngine;
using UnityEngine.UI;

public class ResetConfirmation : MonoBehaviour
{
	public ResetConfirmation()
	{
	}

	private void Start()
	{
		Button component = this.yesButton.GetComponent<Button>();
		Button component2 = this.noButton.GetComponent<Button>();
		// Listeners are added in Start, which runs once per component, so reopening the menu does
		// not add them twice.
		component.onClick.AddListener(new UnityEngine.Events.UnityAction(this.DeleteAll));
		component2.onClick.AddListener(new UnityEngine.Events.UnityAction(this.CloseMenu));
	}

	private void Update()
	{
	}

	private void DeleteAll()
	{
		// Erases every saved key, including the cube, trail and particle colours, the diamonds and
		// lastLoadedLevel.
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
