using UnityEngine;
using Xunit;

public class EditorAndPrototypeTests : GameTest
{
	[Fact]
	public void GizmosOutlineHelpersAndBossSpawn()
	{
		Transform helper1 = new GameObject("Helper1").transform;
		Transform helper2 = new GameObject("Helper2").transform;
		helper1.position = new Vector3(-3f, 1f, 0f);
		helper2.position = new Vector3(3f, 2f, 0f);
		ShowGizmosCubes cubes = new GameObject("Platform", typeof(ShowGizmosCubes)).GetComponent<ShowGizmosCubes>();
		cubes.helper1 = helper1;
		cubes.helper2 = helper2;
		cubes.platform = cubes.transform;
		cubes.transform.localScale = new Vector3(2f, 0.5f, 1f);
		ShowGizmosSpheres spheres = new GameObject("Mine", typeof(ShowGizmosSpheres)).GetComponent<ShowGizmosSpheres>();
		spheres.helper1 = helper1;
		spheres.helper2 = helper2;
		new GameObject("BossSpawn", typeof(BossSpawn)).transform.position = new Vector3(0f, -30f, 0f);
		Host.DrawGizmos();
		Assert.Equal(new[]
		{
			("cube", helper1.position, new Vector3(2f, 0.5f, 1f), Color.green),
			("cube", helper2.position, new Vector3(2f, 0.5f, 1f), Color.red),
			("sphere", helper1.position, new Vector3(0.5f, 0.5f, 0.5f), Color.green),
			("sphere", helper2.position, new Vector3(0.5f, 0.5f, 0.5f), Color.red),
			("sphere", new Vector3(0f, -30f, 0f), new Vector3(5f, 5f, 5f), Color.red)
		}, Host.gizmos);
	}

	[Fact]
	public void PrototypeRocketsLaunchOnlyWhileGrounded()
	{
		new GameObject("Ground", typeof(Collider));
		rocket twoWay = new GameObject("Rocket", typeof(Rigidbody), typeof(Collider), typeof(rocket)).GetComponent<rocket>();
		twoWay.horizontalSpeed = 10f;
		twoWay.verticalSpeed = 15f;
		rocket_oneway oneWay = new GameObject("OneWay", typeof(Rigidbody), typeof(Collider), typeof(rocket_oneway)).GetComponent<rocket_oneway>();
		oneWay.horizontalSpeed = 5f;
		oneWay.verticalSpeed = 20f;
		Host.Frame();
		Assert.Equal(new Vector3(0f, -100f, 0f), Physics.gravity);
		// In the air no key launches.
		Host.Press("left");
		Host.Press("space");
		Host.Frame();
		Assert.Equal(Vector3.zero, twoWay.rb.velocity);
		Assert.Equal(Vector3.zero, oneWay.rb.velocity);
		Touch("Ground", "Rocket");
		Touch("Ground", "OneWay");
		Host.Press("left");
		Host.Press("space");
		Host.Frame();
		Assert.Equal(new Vector3(-10f, 15f, 0f), twoWay.rb.velocity);
		Assert.Equal(new Vector3(-5f, 20f, 0f), oneWay.rb.velocity);
		Host.Frames(2);
		Host.Press("right");
		Host.Frame();
		Assert.Equal(new Vector3(10f, 15f, 0f), twoWay.rb.velocity);
		// Leaving the ground ends the contact: no launch until it touches again.
		Host.Part(Find("Rocket"), Find("Ground"));
		Host.Press("left");
		Host.Frames(3);
		Assert.Equal(new Vector3(10f, 15f, 0f), twoWay.rb.velocity);
	}
}
