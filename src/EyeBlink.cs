/*
 * Blinks the object by squashing its vertical scale to 0.2 for 0.1 s, at random intervals of 0.5
 * to 5 s.
 */
using UnityEngine;
using System.Collections;

public class EyeBlink : MonoBehaviour {

    private float wait;
    private float randomTimer;
    // Use this for initialization
    void Start () {
        this.transform.localScale = new Vector3(1f, 1f, 1f);
        randomTimer = Random.Range(0.5f, 5f);
	}
	
	// Update is called once per frame
	void Update () {
        wait += Time.deltaTime;
        // wait is cleared only when BlinkEye finishes, so this condition stays true during the 0.1
        // s squash.
        if(wait >= randomTimer)
        {
            StartCoroutine(BlinkEye());
        }
    }

    IEnumerator BlinkEye()
    {
        transform.localScale = new Vector3(1f, 0.2f, 1f);
        
        yield return new WaitForSeconds(0.1f);
        transform.localScale = new Vector3(1f, 1f, 1f);
        randomTimer = Random.Range(0.5f, 5f);
        wait = 0f;
    }
}
