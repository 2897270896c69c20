/*
 * Swings the object between two helpers' starting positions. (sin+1)/2 turns time into a 0–1
 * fraction, giving a full cycle every 2π/speed seconds, about 6.3 s at speed 1.
 */
using UnityEngine;

public class MoveMine : MonoBehaviour
{
	public MoveMine()
	{
	}

	private void Start()
	{
		this.pos1 = this.helper1.transform.position;
		this.pos2 = this.helper2.transform.position;
	}

	private void Update()
	{
		base.transform.position = Vector3.Lerp(this.pos1, this.pos2, (Mathf.Sin(this.speed * Time.time) + 1f) / 2f);
	}

	public float speed = 1f;

	public GameObject helper1;

	public GameObject helper2;

	private Vector3 pos1;

	private Vector3 pos2;
}
