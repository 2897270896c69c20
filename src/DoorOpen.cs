/*
 * Blocks the way as a solid collider while its key object exists. Once the key reference is null
 * or destroyed, the collider becomes a trigger, and a player passing through removes the door and
 * spawns a particle.
 */
using UnityEngine;

public class DoorOpen : MonoBehaviour {

	public GameObject key;
	public BoxCollider2D isTriggerOn;
	public Transform DoorParticle;

	// Use this for initialization
	void Start () 
	{
		isTriggerOn = GetComponent<BoxCollider2D> ();
		isTriggerOn.isTrigger = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (key != null) {
			isTriggerOn.isTrigger = false;
		} else {
			isTriggerOn.isTrigger = true;
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.tag == "Player" && isTriggerOn.isTrigger == true) {
			Destroy (gameObject);
			Instantiate (DoorParticle, transform.position, Quaternion.Euler (0, 0, transform.localEulerAngles.z));
		}
	}
}
