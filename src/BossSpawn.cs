using UnityEngine;

public class BossSpawn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Editor only: marks the spawn point with a 5-unit red sphere.
	/// </summary>
	void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere (transform.position, 5);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
