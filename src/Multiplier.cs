/*
 * Pickup that homes in on the player once within dist while the player lives, then keeps
 * following. On contact it spawns a particle effect, sets Score.currentMultiplier when tagged
 * Multiplier, and destroys itself.
 */
using System;
using UnityEngine;

public class Multiplier : MonoBehaviour
{
	public Multiplier()
	{
	}

	private void Start()
	{
		this.Player = GameObject.FindGameObjectWithTag("Player");
		// Start overrides inspector values with 30 units per second homing and a 1-unit pickup
		// radius.
		this.magnetSpeed = 30f;
		this.dist = 1f;
	}

	private void Update()
	{
		this.isColliding = false;
		if ((Vector2.Distance(base.transform.position, this.Player.transform.position) <= this.dist && !PlayerState.playerDead) || this.isFollowing)
		{
			base.transform.position = Vector3.MoveTowards(base.transform.position, this.Player.transform.position, Time.deltaTime * this.magnetSpeed);
			this.isFollowing = true;
		}
		// PingPong keeps each axis between 1 and 1.13, one full pulse every 1.3 s.
		base.transform.localScale = new Vector3(Mathf.PingPong(Time.time * 0.2f, 0.13f) + 1f, Mathf.PingPong(Time.time * 0.2f, 0.13f) + 1f, Mathf.PingPong(Time.time * 0.2f, 0.13f) + 1f);
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		// isColliding is cleared each Update, so it only blocks repeat trigger calls that arrive
		// before the next frame.
		if (other.gameObject.tag == "Player" && !this.isColliding && !PlayerState.playerDead)
		{
			this.isColliding = true;
			this.isFollowing = false;
			UnityEngine.Object.Instantiate(this.MultiplierParticle, base.transform.position, Quaternion.Euler(0f, 0f, 0f));
			if (base.tag == "Multiplier")
			{
				Score.currentMultiplier = true;
			}
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public float magnetSpeed;

	public float dist;

	public GameObject Player;

	public bool isColliding;

	private bool isFollowing;

	public Transform MultiplierParticle;
}
