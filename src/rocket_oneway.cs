/*
 * One-key variant of the jump: space sets a fixed velocity up and to the left while touching
 * something. Start also sets global 3D gravity to -100 on y.
 */
using UnityEngine;

public class rocket_oneway : MonoBehaviour
{
	public rocket_oneway()
	{
	}

	private void Start()
	{
		Physics.gravity = new Vector3(0f, -100f, 0f);
		this.rb = base.GetComponent<Rigidbody>();
	}

	private void Update()
	{
		if (Input.GetKeyDown("space") && !this.isFalling)
		{
			this.rb.velocity = new Vector3(-this.horizontalSpeed, this.verticalSpeed, 0f);
			this.isFalling = true;
		}
	}

	private void OnCollisionStay()
	{
		this.isFalling = false;
	}

	private void OnCollisionExit()
	{
		this.isFalling = true;
	}

	public float thrust;

	public Rigidbody rb;

	public float horizontalSpeed;

	public float verticalSpeed;

	private bool isFalling = true;
}
