using UnityEngine;
using System.Collections;

/// <summary>
/// The player's cube: jumps left or right off the walls, carries up to four projectiles, shows the
/// colours chosen in the shop, and dies and comes back at the start point.
/// </summary>
public class rocket2D : MonoBehaviour
{
	public float horizontalSpeed;
	public float verticalSpeed;
	public GameObject slimePrefab;
	public GameObject startPoint;		// The place the player comes back to; a bought Checkpoint moves it

	public int projectileCount;
	public bool projectileCountChange;
	public bool touchControls;
	public bool isFalling;
	public bool inverseGravity;
	public bool invunerable;

	public Color[] cubeColors;			// Indexed by the saved cubeColor
	public Color[] trailColors;			// Indexed by the saved trailColor
	public GameObject[] particles;		// Indexed by the saved particleColor

	GameObject[] projectiles;
	Rigidbody2D rb;
	SpriteRenderer sprite;
	bool isDying;

	void Start()
	{
		rb = GetComponent<Rigidbody2D>();
		sprite = GetComponent<SpriteRenderer>();
		// Found while they are all still active; ProjectileEnabler hides the ones not carried.
		projectiles = new GameObject[] { GameObject.Find("Projectile1"), GameObject.Find("Projectile2"), GameObject.Find("Projectile3"), GameObject.Find("Projectile4") };
		projectileCount = PlayerPrefs.GetInt("shieldLevel");
		// Shown on the first Update, after every other script has found the projectiles by name.
		projectileCountChange = true;

		sprite.color = cubeColors[PlayerPrefs.GetInt("cubeColor")];
		GetComponent<TrailRenderer>().material.color = trailColors[PlayerPrefs.GetInt("trailColor")];
		for (int i = 0; i < particles.Length; i++)
		{
			particles[i].SetActive(i == PlayerPrefs.GetInt("particleColor"));
		}
	}

	void Update()
	{
		if (projectileCountChange)
		{
			ProjectileEnabler();
			projectileCountChange = false;
		}
		if (Input.GetKeyDown("left"))
		{
			JumpLeft();
		}
		if (Input.GetKeyDown("right"))
		{
			JumpRight();
		}
		// Hazards such as MineSpikes only set the flag.
		if (PlayerState.playerDead && !isDying)
		{
			Die();
		}
	}

	public void JumpLeft()
	{
		Jump(-horizontalSpeed);
	}

	public void JumpRight()
	{
		Jump(horizontalSpeed);
	}

	// Jumps only off a wall, while the player may move, is alive and the level goes on.
	void Jump(float horizontal)
	{
		if (PlayerState.canMove && !PlayerState.endReached && !PlayerState.playerDead && !isFalling)
		{
			rb.velocity = new Vector2(horizontal, inverseGravity ? -verticalSpeed : verticalSpeed);
			isFalling = true;
			touchControls = true;
		}
	}

	public void ProjectileEnabler()
	{
		for (int i = 0; i < projectiles.Length; i++)
		{
			projectiles[i].SetActive(i < projectileCount);
		}
	}

	/// <summary>
	/// Started by the enemy that was hit: the cube blinks for about a second while invulnerable.
	/// </summary>
	public IEnumerator FlashCube()
	{
		invunerable = true;
		for (int i = 0; i < 5; i++)
		{
			sprite.enabled = false;
			yield return new WaitForSeconds(0.1f);
			sprite.enabled = true;
			yield return new WaitForSeconds(0.1f);
		}
		invunerable = false;
	}

	/// <summary>
	/// Counts one death however often it is called while dead.
	/// </summary>
	public void Die()
	{
		if (isDying)
		{
			return;
		}
		isDying = true;
		PlayerState.playerDead = true;
		PlayerState.livesLeft -= 1;
		touchControls = false;
		rb.velocity = new Vector2(0f, 0f);
		sprite.enabled = false;
		Instantiate(slimePrefab, transform.position, Quaternion.identity);
		StartCoroutine(Respawn());
	}

	// With no life left the cube stays hidden, and PlayerState loads the level again.
	IEnumerator Respawn()
	{
		yield return new WaitForSeconds(1f);
		if (PlayerState.livesLeft > 0)
		{
			transform.position = startPoint.transform.position;
			sprite.enabled = true;
			PlayerState.playerDead = false;
			isDying = false;
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Spikes kill only when no projectile is left, as MineSpikes do.
		if (other.GetComponent<Spikes>() != null && projectileCount < 1)
		{
			Die();
		}
	}
}
