using UnityEngine;

public class DeleteParticle : MonoBehaviour {

	// Use this for initialization
	void Awake ()
	{
		// Frees the object when one cycle of the system's duration ends.
		Destroy (gameObject, GetComponent<ParticleSystem>().duration);
	}
}
