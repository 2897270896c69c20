using UnityEngine;

/// <summary>
/// The trigger at the level's exit. The statics outlive scene loads, so Awake clears them.
/// </summary>
public class LevelEnd : MonoBehaviour
{
	public static bool hasHit;
	public static bool stopCamera;
	public string levelName;		// The level that finishing this one unlocks, such as "Level2"

	void Awake()
	{
		hasHit = false;
		stopCamera = false;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player" && !hasHit && !PlayerState.playerDead)
		{
			hasHit = true;
			stopCamera = true;
			PlayerState.endReached = true;
			PlayerState playerState = FindObjectOfType<PlayerState>();
			playerState.StartCoroutine(playerState.FadeToBlack());
			// EndScore and ShowStars on the end menu wake now and count the results.
			playerState.endMenu.SetActive(true);
		}
	}
}
