/*
 * Moves a platform back and forth between two helper transforms with Rigidbody2D.MovePosition each
 * physics step. SetDestination fixes a unit direction toward the target, and FixedUpdate flips the
 * target on arrival.
 */
using UnityEngine;

public class MovePlatform : MonoBehaviour
{
	public MovePlatform()
	{
	}

	private void Start()
	{
		this.SetDestination(this.helper1);
	}

	private void FixedUpdate()
	{
		if (this.destination == this.helper1 || this.destination == this.helper2)
		{
			// Near either helper the step scales by distance/breakingDistance: at 0.75 units with
			// a breakingDistance of 1.5 it moves at half speed, easing into and out of each end.
			if (Vector3.Distance(this.platform.position, this.helper1.position) <= this.breakingDistance)
			{
				this.platform.GetComponent<Rigidbody2D>().MovePosition(this.platform.position + this.direction * this.speed * Time.fixedDeltaTime * (Vector3.Distance(this.platform.position, this.helper1.position) / this.breakingDistance));
			}
			else if (Vector3.Distance(this.platform.position, this.helper2.position) <= this.breakingDistance)
			{
				this.platform.GetComponent<Rigidbody2D>().MovePosition(this.platform.position + this.direction * this.speed * Time.fixedDeltaTime * (Vector3.Distance(this.platform.position, this.helper2.position) / this.breakingDistance));
			}
			else
			{
				this.platform.GetComponent<Rigidbody2D>().MovePosition(this.platform.position + this.direction * this.speed * Time.fixedDeltaTime);
			}
		}
		// Arrival means less than one full-speed step remains, so the target then switches to the
		// other helper.
		if (Vector3.Distance(this.platform.position, this.destination.position) < this.speed * Time.fixedDeltaTime)
		{
			this.SetDestination((this.destination != this.helper1) ? this.helper1 : this.helper2);
		}
	}

	private void SetDestination(Transform dest)
	{
		this.destination = dest;
		// The direction is fixed per leg, not recomputed each step.
		this.direction = (this.destination.position - this.platform.position).normalized;
	}

	private Vector2 pos1;

	private Vector2 pos2;

	public Transform helper1;

	public Transform helper2;

	public Transform platform;

	public float speed = 1f;

	public float breakingDistance = 1.5f;

	private Vector3 direction;

	private Transform destination;
}
