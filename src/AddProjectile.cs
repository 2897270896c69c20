using UnityEngine;

/// <summary>
/// Pickup that adds one projectile to the player's rocket, pulled toward the player by a magnet
/// whose reach grows with the saved magnet level.
/// </summary>
public class AddProjectile : MonoBehaviour
{
	public float magnetSpeed;
	public float dist;
	float magnetMultiplier;
	public Transform projectileParticle;
	public GameObject player;
	public bool isColliding;
	bool isFollowing;

	void Start()
	{
		//Sets the magnetMultiplier (How far the magnet will reach). The highter the multiplier the bigger the magnet
		magnetMultiplier = 0.75f;
		// Finds the player object
		player = GameObject.FindGameObjectWithTag("Player");
		//Sets the magnet speed to a static value
		magnetSpeed = 30f;
		//Adds a bonus to the magnet based on the magnet level
		dist = PlayerPrefs.GetInt("magnetLevel") * magnetMultiplier;
	}
	void Update()
	{
		// Reset every frame so the guard in OnTriggerEnter2D only blocks a second trigger within
		// the same frame.
		isColliding = false;
		// Once isFollowing is set the pickup keeps chasing even after leaving the reach or the
		// player dying.
		if ((Vector2.Distance (transform.position, player.transform.position) <= dist && PlayerState.playerDead == false) || isFollowing)
		{
			// Follow the player
			transform.position = Vector3.MoveTowards(transform.position, player.transform.position, Time.deltaTime * magnetSpeed);
			isFollowing = true;
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player" && !isColliding)
		{		
			if (!PlayerState.playerDead)
			{
				isColliding = true;
				isFollowing = false;
				// Particle effect when the score has been collected
				Instantiate (projectileParticle, transform.position, Quaternion.Euler (0, 0, 0));
				// Ammo is capped at 4; a pickup at the cap is still consumed and still raises the
				// change flag.
				if (player.GetComponent<rocket2D>().projectileCount < 4)
				{
					player.GetComponent<rocket2D> ().projectileCount += 1;
				}
				player.GetComponent<rocket2D>().projectileCountChange = true;
				Destroy(gameObject);
			}
		}
	}
}
