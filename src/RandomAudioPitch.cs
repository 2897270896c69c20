/*
 * Gives the object's AudioSource a random pitch between 0.9 and 1.1 once on start, so each
 * instance sounds slightly different.
 */
using System;
using UnityEngine;

public class RandomAudioPitch : MonoBehaviour
{
	public RandomAudioPitch()
	{
	}

	private void Start()
	{
		this.aSource = base.GetComponent<AudioSource>();
		this.randomPitch = UnityEngine.Random.Range(0.9f, 1.1f);
		this.aSource.pitch = this.randomPitch;
	}

	private void Update()
	{
	}

	private float randomPitch;

	private AudioSource aSource;
}
