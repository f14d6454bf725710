/*
 * Tests the story's dialogs, cutscenes, hints and the preference wipe by building each scene with
 * Thing from RunnerTests, attaching one story component, then driving the engine clock and
 * checking the text, active flags, colliders and loaded level. Every test calls Scene first, and
 * Lines reads absolute clock times, so each expected time counts from the scene's start rather
 * than from the call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static RunnerTests;

/// <summary>The story's dialogs, cutscenes and hints, in scenes built here as the game's scenes hold them.</summary>
public class StoryTests
{
	static void Scene(string level)
	{
		// Game output written to the console is discarded while the tests run.
		Console.SetOut(TextWriter.Null);
		// Reset comes before Load so each scene starts from a reset engine rather than the
		// previous test's state.
		Engine.Reset();
		Engine.Load(level);
	}

	/// <summary>Runs the given seconds and lists each change of the text: the second it came and its first word.</summary>
	static List<string> Lines(Text text, float seconds)
	{
		var lines = new List<string>();
		string shown = text.text;
		// The 1e-4 slack keeps a clock that lands a hair below now plus seconds from taking one
		// extra step past the window.
		for (double end = Engine.now + seconds - 1e-4; Engine.now < end;)
		{
			// The time is taken before the step, and "0.#" drops a zero tenth, so a change during
			// the step starting at 5.0 is listed as "5".
			double at = Engine.now;
			Engine.Step();
			// Cleared text splits to an empty first word, so it is listed as the time alone
			// followed by a space, like "16 ".
			if (text.text != shown)
				lines.Add($"{at:0.#} {(shown = text.text).Split(' ')[0]}");
		}
		return lines;
	}

	[Fact]
	public void IntroShowsTheBarsAndFourLinesThenHidesTheBars()
	{
		Scene("intro");
		var intro = Thing("intro").AddComponent<introDialog>();
		intro.targetText = Thing("text").AddComponent<Text>();
		intro.blackupper = Thing("upper", active: false);
		intro.blacklower = Thing("lower", active: false);
		intro.blacklower_player = Thing("lower_player", active: false);
		Assert.Equal(new[] { "5 Hi" }, Lines(intro.targetText, 6));
		Assert.True(intro.blackupper.active && intro.blacklower.active && intro.blacklower_player.active);
		// This window starts near 6 seconds and runs to about 56.
		Assert.Equal(new[] { "17 Now,", "35 I", "50 I'll" }, Lines(intro.targetText, 50));
		Assert.False(intro.blackupper.active || intro.blacklower.active || intro.blacklower_player.active);
	}

	[Fact]
	public void FinalSceneSwitchesCamerasThenFadesIntoTheCredits()
	{
		Scene("level_final");
		var final = Thing("final").AddComponent<finalScene_dialog>();
		final.targetText = Thing("text").AddComponent<Text>();
		final.fadeCam = Fade().gameObject;
		final.mainCam = Thing("mainCam", active: false);
		final.blacklower = Thing("lower", active: false);
		final.cam2 = Thing("cam2");
		final.blacklower_cam2 = Thing("lower_cam2");
		Assert.Equal(new[] { "8 Oh", "12 We", "17 We" }, Lines(final.targetText, 20));
		Assert.True(final.mainCam.active && final.blacklower.active);
		Assert.False(final.cam2.active || final.blacklower_cam2.active);
		// This window covers seconds 20 to 65, so all eight times lie in it.
		Assert.Equal(new[] { "21 I", "26 I", "33 Aethel", "38 His", "44 But", "50 I", "57 May", "64 " }, Lines(final.targetText, 45));
		Assert.True(final.cam2.active);
		Assert.False(final.mainCam.active || final.blacklower.active || final.blacklower_cam2.active);
		Assert.True(final.fadeCam.GetComponent<FadeOut_enabled>().enabled);
		// The credits load falls between 8.9 and 9.1 seconds after the last dialog line.
		Engine.Run(8.9f);
		Assert.Equal("level_final", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("credits2", Application.loadedLevelName);
	}

	[Fact]
	public void ArmedVillagersTalkAndLeavingDisarmsThem()
	{
		// Each value is how long that talk keeps its text. It shows about 1 second after inside is
		// set, so npc1_dialog2 clears by 0.9 + 0.2 + 8 = 9.1 seconds.
		var talks = new Dictionary<Type, float>
		{
			[typeof(intro_dialog)] = 20, [typeof(npc1_dialog2)] = 9, [typeof(npc1_dialog10)] = 11,
			[typeof(npc2_dialog10)] = 12, [typeof(npc3_dialog10)] = 69, [typeof(npc4_dialog10)] = 7,
		};
		foreach (var (type, seconds) in talks)
		{
			Scene("level_2");
			var villager = Thing("villager", 11.5f, collider: true);
			villager.collider.size = new Vector3(4, 4, 4);
			// The talk types share no shown base type, so dynamic reaches their fields of the same
			// names.
			dynamic talk = villager.AddComponent(type);
			talk.targetText = Thing("text").AddComponent<Text>();
			talk.blackupper = Thing("upper", active: false);
			talk.blacklower = Thing("lower", active: false);
			GameObject player = talk.player = Thing("player", 10, tag: "Player", collider: true);
			Engine.Run(2);
			Assert.Equal("", talk.targetText.text);
			Assert.Equal(Quaternion.identity, player.transform.rotation);

			talk.inside = true;
			Engine.Run(0.9f);
			Assert.Equal("", talk.targetText.text);
			Engine.Run(0.2f);
			Assert.NotEqual("", talk.targetText.text);
			Assert.True(talk.blackupper.active && talk.blacklower.active);
			// Once the talk starts, the player's local up axis has turned to world +x.
			var facing = player.transform.TransformDirection(new Vector3(0, 1, 0));
			Assert.Equal(1, facing.x, 3);
			Engine.Run(seconds - 1);
			Assert.Equal("", talk.targetText.text);
			Assert.False(talk.inside);

			// Setting inside again and then moving the player to the origin must clear it after
			// one step.
			talk.inside = true;
			player.transform.position = Vector3.zero;
			Engine.Step();
			Assert.False(talk.inside, type.Name);
		}

		Scene("level_2");
		var npc = Thing("npc", collider: true).AddComponent<npcTalk>();
		npc.inside = true;
		var visitor = Thing("visitor", collider: true);
		// The first step lets the two colliders overlap; after the second step, with the visitor
		// moved away, inside must be false.
		Engine.Step();
		visitor.transform.position = new Vector3(10, 0, 0);
		Engine.Step();
		Assert.False(npc.inside);
	}

	[Fact]
	public void CliffDialogRunsOnceThenRemovesItself()
	{
		Scene("level_12");
		var cliff = Thing("cliff", collider: true);
		var dialog = cliff.AddComponent<jumpDialog>();
		dialog.targetText = Thing("text").AddComponent<Text>();
		dialog.blackupper = Thing("upper", active: false);
		dialog.blacklower = Thing("lower", active: false);
		Thing("player", tag: "Player", collider: true);
		// No flag is set here, so the player's overlapping collider alone starts the dialog at
		// second 0.
		Assert.Equal(new[] { "0 Aethel!", "3 We", "8 Jump" }, Lines(dialog.targetText, 10));
		// The collider is disabled, so the dialog cannot start again.
		Assert.False(cliff.collider.enabled);
		Assert.True(dialog.blackupper.active && dialog.blacklower.active);
		Assert.Equal(new[] { "12 Do", "16 " }, Lines(dialog.targetText, 20));
		Assert.False(dialog.blackupper.active || dialog.blacklower.active);
		Assert.Null(cliff.GetComponent<jumpDialog>());
	}

	[Fact]
	public void HintsShowForTheirSecondsOnlyForThePlayerThenHideTheCube()
	{
		var hints = new Dictionary<Type, string[]>
		{
			[typeof(edgeTalk)] = new[] { "0 The", "5 No", "10 " },
			[typeof(interact_tutorial1)] = new[] { "0 You", "5 " },
			[typeof(jump_tutorial)] = new[] { "0 Press", "5 " },
		};
		foreach (var (type, lines) in hints)
		{
			Scene("level_Tutorial");
			dynamic hint = Thing("hint", collider: true).AddComponent(type);
			Text text = hint.targetText = Thing("text").AddComponent<Text>();
			hint.cube = Thing("cube");
			Thing("player", tag: "Player", collider: true);
			Assert.Equal(lines, Lines(text, 12));
			// An object without the Player tag must bring back no text in the next 6 seconds.
			Thing("stranger", collider: true);
			Assert.Empty(Lines(text, 6));
			Assert.False(hint.cube.active);
		}
	}

	[Fact]
	public void FreshStartDeletesTheSavedPreferences()
	{
		// The file gets a value first, so the assertion proves that delete_Pref removed it within
		// one step.
		File.WriteAllText(PlayerPrefs.file, "best=1000");
		Scene("menu");
		Thing("prefs").AddComponent<delete_Pref>();
		Engine.Step();
		Assert.False(File.Exists(PlayerPrefs.file));
	}
}
