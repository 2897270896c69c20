using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sets takeDamage for one second after any trigger entry. Further entries inside that second start
/// no new timer.
/// </summary>
public class Spikes : MonoBehaviour {

    public bool takeDamage;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter2D()
    {
        if (!takeDamage)
        {
            takeDamage = true;
            StartCoroutine(DamageWait());
        }
    }

    IEnumerator DamageWait()
    {
        
        yield return new WaitForSeconds(1);
        takeDamage = false;
    }

}
