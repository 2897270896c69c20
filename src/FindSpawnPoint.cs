/*
 * Once Timer.launchBoss becomes true, moves this object to whichever SpawnPoint-tagged object lies
 * nearest the Player, then stops checking.
 */
using UnityEngine;

public class FindSpawnPoint : MonoBehaviour {

    public GameObject[] spawnPoints;
    public GameObject nearestSpawnPoint;
    public GameObject player;
    bool hasLaunched;

	// Use this for initialization
	void Start () {
        player = GameObject.FindGameObjectWithTag("Player");
        // Spawn points are gathered once at Start, so points created later are never considered.
        spawnPoints = GameObject.FindGameObjectsWithTag("SpawnPoint");
    }
	
	// Update is called once per frame
	void Update () {
        if (Timer.launchBoss && !hasLaunched)
        {
            // Starting from infinity lets the first point win the first comparison, and the strict
            // less-than keeps the earlier point on ties. With no points, nearestSpawnPoint keeps
            // its previous value.
            float shortDistance = Mathf.Infinity;
            
            foreach (GameObject currentPoint in spawnPoints)
            {
                float distance = Vector3.Distance(player.transform.position, currentPoint.transform.position);
                if (distance < shortDistance)
                {
                    shortDistance = distance;
                    nearestSpawnPoint = currentPoint;
                }

            }

            transform.position = nearestSpawnPoint.transform.position;
            hasLaunched = true;
        }
	}
}
