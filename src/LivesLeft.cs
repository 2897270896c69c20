using UnityEngine;
using UnityEngine.UI;

public class LivesLeft : MonoBehaviour
{

	public Text livesLeftText;
	public int livesLeftNumber;
	// Use this for initialization
	void Start()
	{

		livesLeftText = GetComponent<Text>();
		if (!PlayerPrefs.HasKey("deathCount"))
		{
			livesLeftNumber = 10;
			livesLeftText.text = ("10 LIVES LEFT");
		}
		else
		{
			livesLeftNumber = 10 - PlayerPrefs.GetInt("deathCount");
			livesLeftText.text = ((livesLeftNumber) + " LIVES LEFT");
		}
		// Ten saved deaths leave no life.
		if (livesLeftNumber == 0)
		{
			livesLeftText.text = ("0 LIVES LEFT");
		}
	}

	// Update is called once per frame
	void Update()
	{

	}


}
