using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's score, on the ScoreText object. The statics outlive scene loads, so Awake starts
/// them again for each level.
/// </summary>
public class Score : MonoBehaviour
{
	public static int currentScore;
	public static int currentDiamondScore;
	public static int maxScore;
	public static int maxDiamondScore;
	public static int starsCollected;
	public static bool perfectScore;
	public static bool currentMultiplier;

	public int totalGold;
	Text text;

	void Awake()
	{
		currentScore = 0;
		currentDiamondScore = 0;
		starsCollected = 0;
		perfectScore = false;
		currentMultiplier = false;
		// What all the level's coins are worth, at the values Collectable gives them.
		maxScore = GameObject.FindGameObjectsWithTag("Score1").Length * 10 + GameObject.FindGameObjectsWithTag("Score2").Length * 50;
		maxDiamondScore = GameObject.FindGameObjectsWithTag("Diamond").Length;
		totalGold = PlayerPrefs.GetInt("totalGold");
		text = GetComponent<Text>();
	}

	void Update()
	{
		text.text = string.Empty + currentScore;
		GameObject[] smallCoins = GameObject.FindGameObjectsWithTag("Score1");
		GameObject[] bigCoins = GameObject.FindGameObjectsWithTag("Score2");
		// Perfect once every coin and diamond of the level was taken.
		perfectScore = smallCoins.Length == 0 && bigCoins.Length == 0 && GameObject.FindGameObjectsWithTag("Diamond").Length == 0;
		// Collectable.Start clears doubleScore, so it is set again on every frame.
		if (currentMultiplier)
		{
			foreach (GameObject coin in smallCoins)
			{
				coin.GetComponent<Collectable>().doubleScore = true;
			}
			foreach (GameObject coin in bigCoins)
			{
				coin.GetComponent<Collectable>().doubleScore = true;
			}
		}
	}

	public static void DoubleScore()
	{
		currentMultiplier = true;
	}
}
