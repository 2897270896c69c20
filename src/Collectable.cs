using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Coin or diamond pickup, tagged Score1, Score2 or Diamond, pulled in by the magnet like
/// projectiles.
/// </summary>
public class Collectable : MonoBehaviour
{
	public float magnetSpeed;
	public float dist;
	float magnetMultiplier;

	public GameObject Player;
	public bool isColliding;
	bool isFollowing;

	public int smallScore;
	public int bigScore;
	public bool doubleScore;

	public Transform CollectableParticle;
	public Transform diamondParticle;
	public Transform PointsText1;
	public Transform PointsText2;
	public Transform PointsText1Double;
	public Transform PointsText2Double;

	float randomRotation;
	float randomStartRotation;

	void Start ()
	{
		//Sets the magnetMultiplier (How far the magnet will reach). The highter the multiplier the bigger the magnet
		magnetMultiplier = 0.75f;
		// Finds the player object
		Player = GameObject.FindGameObjectWithTag("Player");

		// Sets the scores for the items
		smallScore = 10;
		bigScore = 50;
		// Always reset here, so doubled values are only used if set again after Start.
		doubleScore = false;

		//Sets the magnet speed to a static value
		magnetSpeed = 30f;
		//Adds a bonus to the magnet based on the magnet level
		dist = PlayerPrefs.GetInt("magnetLevel") * magnetMultiplier;
		//sets a random start rotation to the object
		randomStartRotation = Random.Range(0, 360);
		//sets a random rotation speed for the two min coins
		randomRotation = Random.Range(-30, 30);

		//checks if the two min coins have been given a randomStartRotation
		if (gameObject.tag == "Score1"|| gameObject.tag == "Score2"){
			transform.rotation = Quaternion.Euler(0f, 0f, randomStartRotation);
		}
		//if the random range gives a rotation speed of 0 or close to 0 it will adjust the speed so it wont look like something went wrong
		if (randomRotation <= 0 && randomRotation >= -10) {
			randomRotation = randomRotation - 10;
		}
		//same as above just positive
		if (randomRotation >= 0 && randomRotation <= 10) {
			randomRotation = randomRotation + 10;
		}
	}

	void Update ()
	{
		//sets isColliding to false
		isColliding = false;
		//if the player is within the magnet distance, or the item is already following, move towards the player
		if ((Vector2.Distance (transform.position, Player.transform.position) <= dist && PlayerState.playerDead == false) || isFollowing) {
			// Follow the player
			transform.position = Vector3.MoveTowards (transform.position, Player.transform.position, Time.deltaTime * magnetSpeed);
			isFollowing = true;
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		//checks if the player is near
		if (other.gameObject.tag == "Player" && isColliding == false) {
			if (PlayerState.playerDead == false) {
				//tells the rest of the script that the player is colliding with the item
				isColliding = true;
				//tells the update that the gameobject is no longer following
				isFollowing = false;
				// Particle effect when the score has been collected
				if (gameObject.tag != "Diamond") {
					Instantiate (CollectableParticle, transform.position, Quaternion.Euler (0, 0, 0));
				} else {
					Instantiate (diamondParticle, transform.position, Quaternion.Euler (0, 0, 0));
				}
				//adds score depending on the colliding gameobjects tag
				if (tag == "Score1") {
					if (doubleScore == true) {
						// Score1 is worth 10, or 20 if doubled; Score2 is worth 50, or 100.
						Score.currentScore += smallScore * 2;
						Instantiate (PointsText1Double, transform.position, Quaternion.Euler (0, 0, 0));
					} else {
						Score.currentScore += smallScore;
						Instantiate (PointsText1, transform.position, Quaternion.Euler (0, 0, 0));
					}
				}

				if (tag == "Score2") {
					if (doubleScore == true) {
						Score.currentScore += bigScore * 2;
						Instantiate (PointsText2Double, transform.position, Quaternion.Euler (0, 0, 0));
					} else {
						Score.currentScore += bigScore;
						Instantiate (PointsText2, transform.position, Quaternion.Euler (0, 0, 0));
					}
				}
				// Add a diamond to the diamond score.
				if (tag == "Diamond") {
					// Diamonds always count 1 and are never doubled.
					Score.currentDiamondScore += 1;
				}

				Destroy (gameObject);
			}
		}
	}
}
