// The start: plays the host's part for the game's scripts, run by the engine stand-in (stubs/).
// It opens the menu, reads one command a line (up, down, left, right, jump, submit, cancel),
// holds it for one frame, runs half a second of frames and says where the selector is. It ends
// when the application quits or the input ends.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Open("menu");
		for (string line; !Application.isQuitting && (line = Console.ReadLine()) != null;)
			Console.WriteLine(Command(line.Trim()));
	}

	/// <summary>Holds the command's axis or button for one frame, then runs half a second of frames.</summary>
	public static string Command(string command)
	{
		switch (command)
		{
			case "up": case "down":
				Input.SetAxis("Vertical", command == "up" ? 1 : -1);
				break;
			case "left": case "right":
				Input.SetAxis("Horizontal", command == "right" ? 1 : -1);
				break;
			case "jump": case "submit": case "cancel":
				Input.SetButton(char.ToUpper(command[0]) + command.Substring(1), true);
				break;
			default:
				return "commands: up, down, left, right, jump, submit, cancel";
		}
		Engine.Step();
		Input.Reset();
		Engine.Run(0.5f);
		return Scenes.Where();
	}
}
