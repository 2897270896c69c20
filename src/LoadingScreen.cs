/*
 * Logs once on start, then turns the spinner image about its z axis by -200 degrees per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour
{
	public LoadingScreen()
	{
	}

	private void Start()
	{
		Debug.Log("loading");
	}

	private void Update()
	{
		loadingSpinner.rectTransform.Rotate(Vector3.forward * Time.deltaTime * -200f);
	}

	public Image loadingSpinner;
}
