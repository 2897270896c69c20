/*
 * Shows the saved diamond total from PlayerPrefs in this object's Text, falling back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalDiamonds : MonoBehaviour {

    Text text;
    public static int totalDiamonds;

    void Start()
    {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame, so saved changes show up at once.
        if (PlayerPrefs.HasKey("totalDiamonds"))
        {
            text.text = string.Empty + PlayerPrefs.GetInt("totalDiamonds");
        }
        else
        {
            text.text = "0";
        }
    }
}
