/*
 * A spinning star that homes in on the player at 30 units per second once the player is within
 * magnet range, and adds to Score.starsCollected on contact.
 */
using UnityEngine;

public class StarCollectible : MonoBehaviour {

    public float magnetSpeed;
    public float dist;
    private float magnetMultiplier;
    public GameObject Player;
    public bool isColliding;
    private bool isFollowing;
    public Transform CollectableParticle;
    // Use this for initialization
    void Start () {
        magnetMultiplier = 0.75f;
        Player = GameObject.FindGameObjectWithTag("Player");
        magnetSpeed = 30.0f;
        // The range scales with the saved magnetLevel: level 4 gives 3 units, and a missing key
        // gives 0.
        dist = PlayerPrefs.GetInt("magnetLevel") * magnetMultiplier;
    }
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0, 0, -20f * Time.deltaTime);
        isColliding = false;

        // isFollowing latches, so once pulled in, the star keeps chasing even out of range or
        // after the player dies.
        if (Vector2.Distance(transform.position, Player.transform.position) <= dist && !PlayerState.playerDead || isFollowing)
        {
            transform.position = Vector3.MoveTowards(transform.position, Player.transform.position, Time.deltaTime * magnetSpeed);
            isFollowing = true;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "Player" && !isColliding && !PlayerState.playerDead)
        {
            Score.starsCollected += 1;
            Instantiate(CollectableParticle, transform.position, Quaternion.Euler(0, 0, 0));
            Destroy(gameObject);

        }
    }
}
