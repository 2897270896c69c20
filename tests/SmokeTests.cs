using UnityEngine;
using Xunit;

public class SmokeTests : GameTest
{
	[Fact]
	public void LevelLoads()
	{
		Load("Level1");
		Host.Run(1f);
		Assert.Equal("10 LIVES LEFT", TextOf("LivesLeft"));
	}
}
