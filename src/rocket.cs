/*
 * Arrow-key jumps for a 3D Rigidbody: left or right sets a fixed diagonal velocity, but only while
 * isFalling is false. isFalling is false while any collision persists and turns true again when
 * one ends.
 */
using UnityEngine;

public class rocket : MonoBehaviour
{
	public rocket()
	{
	}

	private void Start()
	{
		// Physics.gravity is global, so every 3D Rigidbody in the scene feels -100 on y.
		Physics.gravity = new Vector3(0f, -100f, 0f);
		this.rb = base.GetComponent<Rigidbody>();
	}

	private void Update()
	{
		if (Input.GetKeyDown("left") && !this.isFalling)
		{
			this.rb.velocity = new Vector3(-this.horizontalSpeed, this.verticalSpeed, 0f);
			this.isFalling = true;
		}
		if (Input.GetKeyDown("right") && !this.isFalling)
		{
			this.rb.velocity = new Vector3(this.horizontalSpeed, this.verticalSpeed, 0f);
			this.isFalling = true;
		}
	}

	private void OnCollisionStay(Collision collision)
	{
		this.isFalling = false;
	}

	private void OnCollisionExit()
	{
		this.isFalling = true;
		Debug.Log("EXIT");
	}

	public float thrust;

	public Rigidbody rb;

	public float horizontalSpeed;

	public float verticalSpeed;

	public GameObject slimePrefab;

	private bool isFalling = true;
}
