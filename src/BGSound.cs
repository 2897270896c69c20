using UnityEngine;
using System.Collections;

public class BGSound : MonoBehaviour {

	public AudioSource audioSource;

	void Awake(){
		audioSource = GetComponent<AudioSource>();
		// Starts silent so FadeMusicIn can raise the level.
		audioSource.volume = 0;
	}
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	public IEnumerator FadeMusicOut ()	// Fades the music out
	{
		while (audioSource.volume > 0.01f) {
			// Drops one unit per second, so a full fade takes about a second.
			audioSource.volume -= Time.deltaTime / 1f;
			yield return null;
		}
		// Snap to exact values because the loop stops just past its threshold.
		audioSource.volume = 0f;
	}

	public IEnumerator FadeMusicOutPartially ()	// Fades the music partially out
	{
		while (audioSource.volume > 0.3f) {
			audioSource.volume -= Time.deltaTime / 1f;
			yield return null;
		}
		audioSource.volume = 0.3f;
	}

	

	public IEnumerator FadeMusicIn ()	// Fades the music back in
	{
		while (audioSource.volume < 1f) {
			// Half a unit per second: from silence to full volume takes about two seconds.
			audioSource.volume += Time.deltaTime * 0.5f;
			yield return null;
		}
		audioSource.volume = 1f;
	}
}
