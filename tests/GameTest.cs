using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a cleared engine with the example's scenes registered, and fails when a
/// script threw while it ran.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Console.SetError(TextWriter.Null);
		Host.Reset();
		Scenes.Register();
	}

	public void Dispose()
	{
		Assert.Empty(Host.errors);
	}

	// Loads the scene and runs its first frame, in which its scripts wake.
	protected static void Load(string scene)
	{
		Host.Load(scene);
		Host.Frame();
	}

	protected static GameObject Find(string name)
	{
		GameObject found = Host.Find(name);
		Assert.True(found != null, name + " is not in the scene");
		return found;
	}

	protected static T Get<T>(string name)
	{
		return Find(name).GetComponent<T>();
	}

	protected static string TextOf(string name)
	{
		return Get<Text>(name).text;
	}

	protected static bool Active(string name)
	{
		return Find(name).activeSelf;
	}

	protected static GameObject Player
	{
		get { return Find("Player"); }
	}

	// Presses the button as the player taps it, then runs a frame.
	protected static void Click(string name)
	{
		Assert.True(Host.Click(Find(name)), name + " can't be pressed");
		Host.Frame();
	}

	// The player (or the object named first) touches the other object, then a frame runs.
	protected static void Touch(string other, string first = "Player")
	{
		Host.Touch(Find(first), Find(other));
		Host.Frame();
	}
}
