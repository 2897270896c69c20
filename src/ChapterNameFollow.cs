using UnityEngine;

public class ChapterNameFollow : MonoBehaviour {

	public Transform chapterParent;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () 
	{
		// Only x follows the parent; y and z stay put.
		transform.position = new Vector3 (chapterParent.position.x, transform.position.y, transform.position.z);
	}
}
