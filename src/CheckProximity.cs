using UnityEngine;

/// <summary>
/// Wall sensor on a child of the rocket; sets the parent's isFalling flag.
/// </summary>
public class CheckProximity : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		//tells the wallcheck object that the player is colliding with a wall
		if (other.tag == "Wall") {
			// The parent must have rocket2D, or these calls throw.
			transform.parent.GetComponent<rocket2D> ().isFalling = false;
		}
	}

	void OnTriggerExit2D (Collider2D other)
	{
		//tells the wallcheck object that the player is no longer colliding with a wall
		if (other.tag == "Wall") {
			// Leaving any one wall sets falling even if another wall still overlaps; Stay clears
			// it again next physics step.
			transform.parent.GetComponent<rocket2D> ().isFalling = true;
		}
	}

	void OnTriggerStay2D (Collider2D other)
	{
		if (other.tag == "Wall") {
			transform.parent.GetComponent<rocket2D> ().isFalling = false;
		}
	}
}
