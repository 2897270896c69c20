/*
 * Writes progress straight into PlayerPrefs through two public methods. One adds 10000 gold and
 * 100 diamonds to the saved totals. The other marks levels 1 to 30 as unlocked with three stars
 * each. Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldDebug : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	   
	}

	/// <summary>
	/// Each key is read and then written, so a missing key starts from GetInt's default of 0 and
	/// every call adds again. These are the same totalGold and totalDiamonds keys that EndScore
	/// adds run results to.
	/// </summary>
	public void GiveGold(){
		PlayerPrefs.SetInt ("totalGold", PlayerPrefs.GetInt("totalGold") + 10000);
		PlayerPrefs.SetInt ("totalDiamonds", PlayerPrefs.GetInt("totalDiamonds") + 100);
	}

	/// <summary>
	/// For each level N from 1 to 30, this sets LevelN_stars to 3 and LevelN to 1, replacing any
	/// saved values whether they were higher or lower. Keys for levels above 30 are left untouched.
	/// </summary>
	public void OpenLevels(){
		PlayerPrefs.SetInt ("Level1_stars", 3);
		PlayerPrefs.SetInt ("Level1", 1);
		PlayerPrefs.SetInt ("Level2_stars", 3);
		PlayerPrefs.SetInt ("Level2", 1);
		PlayerPrefs.SetInt ("Level3_stars", 3);
		PlayerPrefs.SetInt ("Level3", 1);
		PlayerPrefs.SetInt ("Level4_stars", 3);
		PlayerPrefs.SetInt ("Level4", 1);
		PlayerPrefs.SetInt ("Level5_stars", 3);
		PlayerPrefs.SetInt ("Level5", 1);
		PlayerPrefs.SetInt ("Level6_stars", 3);
		PlayerPrefs.SetInt ("Level6", 1);
		PlayerPrefs.SetInt ("Level7_stars", 3);
		PlayerPrefs.SetInt ("Level7", 1);
		PlayerPrefs.SetInt ("Level8_stars", 3);
		PlayerPrefs.SetInt ("Level8", 1);
		PlayerPrefs.SetInt ("Level9_stars", 3);
		PlayerPrefs.SetInt ("Level9", 1);
		PlayerPrefs.SetInt ("Level10_stars", 3);
		PlayerPrefs.SetInt ("Level10", 1);
		PlayerPrefs.SetInt ("Level11_stars", 3);
		PlayerPrefs.SetInt ("Level11", 1);
		PlayerPrefs.SetInt ("Level12_stars", 3);
		PlayerPrefs.SetInt ("Level12", 1);
		PlayerPrefs.SetInt ("Level13_stars", 3);
		PlayerPrefs.SetInt ("Level13", 1);
		PlayerPrefs.SetInt ("Level14_stars", 3);
		PlayerPrefs.SetInt ("Level14", 1);
		PlayerPrefs.SetInt ("Level15_stars", 3);
		PlayerPrefs.SetInt ("Level15", 1);
		PlayerPrefs.SetInt ("Level16_stars", 3);
		PlayerPrefs.SetInt ("Level16", 1);
		PlayerPrefs.SetInt ("Level17_stars", 3);
		PlayerPrefs.SetInt ("Level17", 1);
		PlayerPrefs.SetInt ("Level18_stars", 3);
		PlayerPrefs.SetInt ("Level18", 1);
		PlayerPrefs.SetInt ("Level19_stars", 3);
		PlayerPrefs.SetInt ("Level19", 1);
		PlayerPrefs.SetInt ("Level20_stars", 3);
		PlayerPrefs.SetInt ("Level20", 1);
		PlayerPrefs.SetInt ("Level21_stars", 3);
		PlayerPrefs.SetInt ("Level21", 1);
		PlayerPrefs.SetInt ("Level22_stars", 3);
		PlayerPrefs.SetInt ("Level22", 1);
		PlayerPrefs.SetInt ("Level23_stars", 3);
		PlayerPrefs.SetInt ("Level23", 1);
		PlayerPrefs.SetInt ("Level24_stars", 3);
		PlayerPrefs.SetInt ("Level24", 1);
		PlayerPrefs.SetInt ("Level25_stars", 3);
		PlayerPrefs.SetInt ("Level25", 1);
		PlayerPrefs.SetInt ("Level26_stars", 3);
		PlayerPrefs.SetInt ("Level26", 1);
		PlayerPrefs.SetInt ("Level27_stars", 3);
		PlayerPrefs.SetInt ("Level27", 1);
		PlayerPrefs.SetInt ("Level28_stars", 3);
		PlayerPrefs.SetInt ("Level28", 1);
		PlayerPrefs.SetInt ("Level29_stars", 3);
		PlayerPrefs.SetInt ("Level29", 1);
		PlayerPrefs.SetInt ("Level30_stars", 3);
		PlayerPrefs.SetInt ("Level30", 1);
	}
}
