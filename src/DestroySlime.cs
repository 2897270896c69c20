/*
 * Removes its game object one second after it starts.
 */
using UnityEngine;

public class DestroySlime : MonoBehaviour {
	
	void Start () 
	{
		Destroy (gameObject, 1f);
	}

	void Update () 
	{
		
	}
}
