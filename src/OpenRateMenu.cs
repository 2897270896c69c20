/*
 * Hides three effect objects and then shows the rate menu, all through one public method.
 */
using UnityEngine;

public class OpenRateMenu : MonoBehaviour
{
	public OpenRateMenu()
	{
	}

	private void Start()
	{
	}

	public void OpenTheRateMenu()
	{
		this.twirlParticle.SetActive(false);
		this.goldFlare.SetActive(false);
		this.diamondFlare.SetActive(false);
		this.rateMenu.SetActive(true);
	}

	public GameObject rateMenu;

	public GameObject twirlParticle;

	public GameObject goldFlare;

	public GameObject diamondFlare;
}
