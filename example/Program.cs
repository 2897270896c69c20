using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start, playing the host's part as the Unity player would: loads the scene named by the first
/// argument (MainMenu when none, as the editor plays the open scene) and runs the frame loop on
/// commands read from standard input, one a line, until it ends.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		foreach ((string name, Action build) in Scenes.All)
		{
			Host.Register(name, () =>
			{
				Console.WriteLine(name);
				build();
			});
		}
		Host.Load(args.Length > 0 ? args[0] : "MainMenu");
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
			{
				Command(words);
			}
		}
	}

	// Each command runs at least one frame (show, gizmos and prefs print after it); a name that is
	// not there changes nothing.
	static void Command(string[] words)
	{
		string name = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
				GameObject button = Present(name);
				if (button != null && !Host.Click(button))
				{
					Console.WriteLine(name + " can't be pressed");
				}
				break;
			case "key":
				Host.Press(name);
				break;
			case "touch":
			case "part":
				GameObject first = words.Length > 2 ? Present(name) : GameObject.FindGameObjectWithTag("Player");
				GameObject second = Present(words.Length > 2 ? words[2] : name);
				if (first != null && second != null)
				{
					if (words[0] == "touch")
					{
						Host.Touch(first, second);
					}
					else
					{
						Host.Part(first, second);
					}
				}
				break;
			case "wait":
				if (float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				{
					Host.Run(seconds);
					return;
				}
				Console.WriteLine("wait needs seconds, such as wait 1.5");
				break;
			case "show":
				Host.Frame();
				GameObject shown = Host.Find(name);
				if (shown == null)
				{
					Console.WriteLine(name + " is not there");
				}
				else if (shown.GetComponent<Text>() != null)
				{
					Console.WriteLine(shown.GetComponent<Text>().text);
				}
				else
				{
					// Where it is and, for a body, how it moves, so a jump or a launch can be seen.
					string state = name + (shown.activeSelf ? " is active" : " is not active") + " at " + shown.transform.position;
					if (shown.GetComponent<Rigidbody>() != null)
					{
						state += " moving " + shown.GetComponent<Rigidbody>().velocity;
					}
					else if (shown.GetComponent<Rigidbody2D>() != null)
					{
						state += " moving " + shown.GetComponent<Rigidbody2D>().velocity;
					}
					Console.WriteLine(state);
				}
				return;
			case "gizmos":
				Host.Frame();
				Host.DrawGizmos();
				foreach (var gizmo in Host.gizmos)
				{
					Console.WriteLine(gizmo.shape + " " + gizmo.center + " " + gizmo.size + " " + gizmo.color);
				}
				return;
			case "prefs":
				Host.Frame();
				foreach (var pref in Host.Prefs())
				{
					Console.WriteLine(pref.Key + " = " + pref.Value);
				}
				return;
			default:
				Console.WriteLine("unknown command " + words[0] + ": use click, key, touch, part, wait, show, gizmos or prefs");
				break;
		}
		Host.Frame();
	}

	// An active object of the scene, or null after saying that it is not there.
	static GameObject Present(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
		{
			Console.WriteLine(name + " is not there");
		}
		return found;
	}
}
