/*
 * Hides its own object as soon as LevelEnd.hasHit becomes true.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour
{
	public PauseButton()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (LevelEnd.hasHit)
		{
			base.gameObject.SetActive(false);
		}
	}
}
