/*
 * Sets this AudioSource's volume once, at Start, from its distance to the Player: 10 divided by
 * the distance, with distances under 1 treated as 1.
 */
using UnityEngine;
using System.Collections;

public class Fake3DAudio : MonoBehaviour {

    public GameObject target;
    AudioSource audioS;
    bool hasAdjusted;

	// Use this for initialization
	void Start () {
        audioS = GetComponent<AudioSource>();
        hasAdjusted = false;
        target = GameObject.FindGameObjectWithTag("Player");
        if (!hasAdjusted)
        {
            StartCoroutine(AdjustVolume());
        }
    }

    IEnumerator AdjustVolume()
    {
        hasAdjusted = true;
        float distanceToTarget = Vector3.Distance(transform.position, target.transform.position);
        if(distanceToTarget < 1)
        {
            distanceToTarget = 1;
        }
        // For example, a distance of 20 gives 0.5 and a distance of 5 gives 2.
        audioS.volume = 1/(distanceToTarget/10);
        yield return new WaitForSeconds(2f);
    }

	
}
