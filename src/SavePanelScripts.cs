using UnityEngine;

/// <summary>
/// The checkpoint's save panel. The triggered Checkpoint reads the static flags and clears them.
/// </summary>
public class SavePanelScripts : MonoBehaviour
{
	public static int checkPointCost;
	public static bool buyTriggered;
	public static bool closeTriggered;

	// Buy button: pays the cost in diamonds, when they cover it.
	public void BuyCheckpoint()
	{
		if (PlayerPrefs.GetInt("totalDiamonds") >= checkPointCost)
		{
			PlayerPrefs.SetInt("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") - checkPointCost);
			buyTriggered = true;
			gameObject.SetActive(false);
		}
	}

	// Close button: the player goes on without saving.
	public void CloseSavePanel()
	{
		closeTriggered = true;
		PlayerState.canMove = true;
		gameObject.SetActive(false);
	}
}
