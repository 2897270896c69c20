using UnityEngine;
using UnityEngine.UI;

public class Warning : MonoBehaviour
{
    Text text;
    // Start is called before the first frame update
    void Start()
    {
        // Requires a Text on this GameObject, or Update throws.
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame; nothing here clears the warning once shown.
        if (Timer.launchBoss)
        {
            text.text = "WARNING!!!";            
        }
    }
}
