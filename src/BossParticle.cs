using UnityEngine;

/// <summary>
/// Plays the boss particles once when the boss launches.
/// </summary>
public class BossParticle : MonoBehaviour {

	public GameObject timer;
	public bool hasStarted;

	// Use this for initialization
	void Start () 
	{
		hasStarted = false;
		GetComponent<ParticleSystem> ().Stop ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Timer.launchBoss && PlayerState.endReached == false && hasStarted == false) {
			hasStarted = true;
			GetComponent<ParticleSystem> ().Play ();
			// Queue 3100 draws these particles after the default transparent queue of 3000.
			GetComponent<ParticleSystemRenderer> ().material.renderQueue = 3100;
		}
	}
}
