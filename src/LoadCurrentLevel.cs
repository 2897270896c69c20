/*
 * Empty component whose Start and Update hooks do nothing when attached.
 */
using UnityEngine;

public class LoadCurrentLevel : MonoBehaviour
{
	public LoadCurrentLevel()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

}
