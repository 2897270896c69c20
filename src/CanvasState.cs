using UnityEngine;

public class CanvasState : MonoBehaviour {

	/// <summary>
	/// Static, so it persists across scenes until set again.
	/// </summary>
	public static bool closeSavePanel = false;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
