using UnityEngine;

/// <summary>
/// Door key pickup, pulled toward the player once within magnet range. Taking it destroys it, which
/// opens its door.
/// </summary>
public class KeyScript : MonoBehaviour
{
	public float magnetSpeed;
	public float dist;
	float magnetMultiplier;
	public GameObject Player;
	bool isFollowing;
	public Transform CollectableParticle;

	void Start()
	{
		magnetMultiplier = 0.75f;
		Player = GameObject.FindGameObjectWithTag("Player");
		magnetSpeed = 30f;
		dist = PlayerPrefs.GetInt("magnetLevel") * magnetMultiplier;
	}

	void Update()
	{
		// Once in range the key keeps following the player.
		if (Vector2.Distance(transform.position, Player.transform.position) <= dist && !PlayerState.playerDead || isFollowing)
		{
			transform.position = Vector3.MoveTowards(transform.position, Player.transform.position, Time.deltaTime * magnetSpeed);
			isFollowing = true;
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player" && !PlayerState.playerDead)
		{
			Instantiate(CollectableParticle, transform.position, Quaternion.Euler(0, 0, 0));
			Destroy(gameObject);
		}
	}
}
