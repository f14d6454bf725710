/*
 * Runs the menu and the overworld map as the example does, reading the selector from Scenes.Where
 * and sounds from captured console output; shared static engine, input and console state rules out
 * parallel runs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The menu, the map and the way back, run as the example runs them.</summary>
public class MenuTests
{
	/// <summary>
	/// The fresh writer catches everything printed from the opening on, including the opening's own
	/// Where line.
	/// </summary>
	static StringWriter Open(string level)
	{
		var printed = new StringWriter();
		Console.SetOut(printed);
		Scenes.Open(level);
		return printed;
	}

	[Fact]
	public void MenuMovesAfterAFifthOfASecondWrapsAndConfirms()
	{
		var printed = Open("menu");
		Input.SetAxis("Vertical", -1);
		Engine.Step();
		// SetAxis holds until set again, so resetting after one step makes a one-frame press, as
		// Command does.
		Input.Reset();
		Engine.Run(0.15f);
		Assert.Equal("level \"menu\": selector on choice 1", Scenes.Where());
		Engine.Run(0.1f);
		Assert.Equal("level \"menu\": selector on choice 2", Scenes.Where());
		Assert.Contains("choice 2: sound plays", printed.ToString());

		Assert.EndsWith("choice 1", Program.Command("up"));
		// Up from choice 1 wraps round to choice 4.
		Assert.EndsWith("choice 4", Program.Command("up"));
		Assert.EndsWith("choice 1", Program.Command("down"));
		Assert.Equal("level \"intro\"", Program.Command("submit"));

		Open("menu");
		Program.Command("up");
		Assert.False(Application.isQuitting);
		// On choice 4, jump confirms and quits.
		Program.Command("jump");
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void MapFollowsItsLinksAndLoadsTheNodesLevel()
	{
		Open("menu");
		Program.Command("down");
		Assert.EndsWith("node 2", Program.Command("submit"));
		Assert.EndsWith("node 3", Program.Command("left"));
		Assert.EndsWith("node 5", Program.Command("up"));
		Assert.EndsWith("node 6", Program.Command("right"));
		Assert.EndsWith("node 4", Program.Command("down"));
		Assert.Equal("level \"level_5\"", Program.Command("jump"));
	}

	[Fact]
	public void CancelLeadsBackToTheMenu()
	{
		Open("level_6");
		Assert.Equal("level \"menu\": selector on choice 1", Program.Command("cancel"));
	}
}
