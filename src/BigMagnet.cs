/*
 * Drives a boss magnet that stays invisible until the timer flags the boss launch, then renders
 * itself and chases the player every frame at force units per second. Touching the player clears
 * the rocket's projectiles and kills it. With instant launch set, the chase waits until the
 * rocket's touch controls are on.
 */
using UnityEngine;

public class BigMagnet : MonoBehaviour {

	public float dist;
	public float force;

	public GameObject player;
	public float playerToMagnetDist;
	public bool isColliding;
	public bool timerInstaLaunch;

	// Use this for initialization
	void Start () 
	{
		player = GameObject.FindGameObjectWithTag("Player");
		// instantLaunch is copied once here, so later changes on the Timer have no effect on this
		// magnet.
		timerInstaLaunch = GameObject.Find ("Timer").GetComponent<Timer> ().instantLaunch;

		foreach (SpriteRenderer sprites in GetComponentsInChildren<SpriteRenderer>()) {
			sprites.enabled = false;
		}
	}

	void OnTriggerEnter2D (Collider2D Others) {
		if (Others.tag == "Player") {
			player.GetComponent<rocket2D> ().projectileCount = 0;
			player.GetComponent<rocket2D> ().Die ();
			isColliding = true;
		}
	}
	void OnTriggerExit (Collider Others) {
		if (Others.tag == "Player") {
			isColliding = false;
			player.GetComponent<Rigidbody> ().AddForce(0, 0, 0);
		}
	}
	void Update () 
	{
		if (Timer.launchBoss && PlayerState.endReached == false && timerInstaLaunch == false) {
			EnableRender ();
			// playerToMagnetDist is only recorded. MoveTowards never overshoots, so the magnet
			// stops exactly on the player.
			playerToMagnetDist = Vector3.Distance (transform.position, player.transform.position);
			transform.position = Vector3.MoveTowards(transform.position, player.transform.position, Time.deltaTime * force);
		}
		else if (Timer.launchBoss && PlayerState.endReached == false && timerInstaLaunch == true) {
			EnableRender ();
			playerToMagnetDist = Vector3.Distance (transform.position, player.transform.position);
			if (player.GetComponent<rocket2D> ().touchControls == true) {
				transform.position = Vector3.MoveTowards(transform.position, player.transform.position, Time.deltaTime * force);
			}
		}
	}

	void EnableRender ()
	{
		foreach (SpriteRenderer sprites in GetComponentsInChildren<SpriteRenderer>()) {
			sprites.enabled = true;
		}
	}
}
