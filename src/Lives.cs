/*
 * Pulls this life pickup toward the Player at 30 units per second while within 2 units and the
 * player is alive; on touching the Player it spawns a particle, destroys itself and adds one to
 * PlayerState.livesLeft.
 */
using UnityEngine;

public class Lives : MonoBehaviour
{
	public float magnetSpeed;
	public float dist;
	public GameObject Player;
	public bool isColliding;
	public Transform CollectableParticle;
	void Start()
	{
		Player = GameObject.FindGameObjectWithTag("Player");
		magnetSpeed = 30;
		dist = 2;
	}
	void Update()
	{
		isColliding = false;
		if (Vector2.Distance(transform.position, Player.transform.position) <= dist && !PlayerState.playerDead)
		{
			transform.position = Vector3.MoveTowards(transform.position, Player.transform.position, Time.deltaTime * magnetSpeed);
		}

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// isColliding is cleared each Update, so a second trigger before the object is destroyed
		// adds no extra life.
		if (other.gameObject.tag == "Player" && !isColliding && !PlayerState.playerDead)
		{
			isColliding = true;
			Instantiate(CollectableParticle, transform.position, Quaternion.Euler(0, 0, 0));
			Destroy(gameObject);
			PlayerState.livesLeft += 1;
		}
	}
}
