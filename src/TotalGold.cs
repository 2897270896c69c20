/*
 * Shows the saved gold total from PlayerPrefs in this object's Text, falling back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalGold : MonoBehaviour {

    Text text;
    public static int totalGold;

    void Start()
    {
        // Unity runs Start before the first Update, so text is set before Update writes to it.
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.HasKey("totalGold"))
        {
            text.text = string.Empty + PlayerPrefs.GetInt("totalGold");
        }
        else
        {
            text.text = "0";
        }
    }
}
