/*
 * Copies the save panel's checkpoint price into a static and displays it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckPointCost : MonoBehaviour {

	public static int cost;
	Text text;
	
	void Awake () 
	{
		text = GetComponent<Text> ();
	}

	void Update ()
	{
		cost = SavePanelScripts.checkPointCost;
		text.text = cost.ToString();
	}
}
