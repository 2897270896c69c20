/*
 * Holds the static loadLevel flag that makes MenuMusic destroy itself, and clears it on wake.
 */
using UnityEngine;

public class MusicDestroyer : MonoBehaviour
{
	public MusicDestroyer()
	{
	}

	private void Awake()
	{
		MusicDestroyer.loadLevel = false;
	}

	private void Update()
	{
	}

	public static bool loadLevel = false;
}
