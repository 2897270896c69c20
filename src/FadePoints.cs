/*
 * Floats a TextMesh upward, grows it toward five times its starting scale and fades its alpha,
 * then destroys the object once alpha reaches zero.
 */
using UnityEngine;
using System.Collections;

public class FadePoints : MonoBehaviour {

    Vector3 originalSize;
    Vector3 targetSize;
    Color changeColor;
    float startTime;
    float endTime;
    Color thisColor;

    // Use this for initialization
    void Start()
    {
        originalSize = transform.localScale;
        targetSize = originalSize * 5;
        startTime = Time.time;
        thisColor = GetComponent<TextMesh>().color;
        



    }

    // Update is called once per frame
    void Update () {
        // While the text is visible, a FadeColor starts every frame. Each one, 0.5 s later, sets
        // alpha to the time left until 1.5 s after Start, so alpha falls from about 1 at 0.5 s to
        // 0 at 1.5 s.
        if(GetComponent<TextMesh>().color.a > 0)
        {
            transform.Translate(Vector3.up * Time.deltaTime * 4f/5);
            // Lerping by a per-frame fraction eases the scale toward five times the original
            // without passing it.
            transform.localScale = Vector3.Lerp(transform.localScale, targetSize, 3f/5 * Time.deltaTime);
            StartCoroutine(FadeColor());
        }
        else
        {
            Destroy(gameObject);
        }
	}

    IEnumerator FadeColor()
    {
        yield return new WaitForSeconds(0.5f);

        endTime = (startTime + 1.5f) - Time.time;
        changeColor = new Color(thisColor.r, thisColor.g, thisColor.b, endTime);
        GetComponent<TextMesh>().color = changeColor;

    }

    
}
