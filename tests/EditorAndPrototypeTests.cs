/*
 * Tests two scenes. Level1's gizmo pass must record six outlines in a fixed order as (shape,
 * centre, size, colour), with a sphere's radius repeated on every size axis. The Prototype scene's
 * two rocket bodies must launch only while touching the ground, each with its own velocity for the
 * same keys.
 */
using UnityEngine;
using Xunit;

public class EditorAndPrototypeTests : GameTest
{
	[Fact]
	public void GizmosOutlineHelpersAndBossSpawn()
	{
		Load("Level1");
		Host.DrawGizmos();
		Vector3 platform = new Vector3(3f, 0.5f, 1f);
		Assert.Equal(new[]
		{
			("sphere", new Vector3(-3f, 110f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.green),
			("sphere", new Vector3(3f, 110f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.red),
			("cube", new Vector3(-3f, 120f, 0f), platform, Color.green),
			("cube", new Vector3(3f, 120f, 0f), platform, Color.red),
			("sphere", new Vector3(0f, -30f, 0f), new Vector3(5f, 5f, 5f), Color.red),
			("sphere", new Vector3(0f, 230f, 0f), new Vector3(5f, 5f, 5f), Color.red)
		}, Host.gizmos);
	}

	[Fact]
	public void PrototypeRocketsLaunchOnlyWhileGrounded()
	{
		Load("Prototype");
		Rigidbody twoWay = Get<Rigidbody>("Rocket");
		Rigidbody oneWay = Get<Rigidbody>("OneWay");
		// Gravity here differs from the stub's starting value of -9.81.
		Assert.Equal(new Vector3(0f, -100f, 0f), Physics.gravity);
		// In the air no key launches.
		Host.Press("left");
		Host.Press("space");
		Host.Frame();
		Assert.Equal(Vector3.zero, twoWay.velocity);
		Assert.Equal(Vector3.zero, oneWay.velocity);
		Touch("Ground", "Rocket");
		Touch("Ground", "OneWay");
		Host.Press("left");
		Host.Press("space");
		Host.Frame();
		Assert.Equal(new Vector3(-10f, 15f, 0f), twoWay.velocity);
		Assert.Equal(new Vector3(-5f, 20f, 0f), oneWay.velocity);
		// After two idle frames, a right press relaunches the still-grounded two-way rocket the
		// other way, at (10, 15).
		Host.Frames(2);
		Host.Press("right");
		Host.Frame();
		Assert.Equal(new Vector3(10f, 15f, 0f), twoWay.velocity);
		// Leaving the ground ends the contact: no launch until it touches again.
		Host.Part(Find("Rocket"), Find("Ground"));
		Host.Press("left");
		Host.Frames(3);
		Assert.Equal(new Vector3(10f, 15f, 0f), twoWay.velocity);
	}
}
