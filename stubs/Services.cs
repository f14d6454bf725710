// Stand-in for the game engine's input, level loading, clock, random numbers, saved preferences,
// speakers and on-screen text. The keyboard is the host's: it sets the axes and buttons. Sounds,
// texts, level loads and quitting each print one plain line.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly Dictionary<string, int> pressed = new Dictionary<string, int>();

		/// <summary>The host's side sets an axis (Vertical, Horizontal) until it is set again.</summary>
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		/// <summary>The host's side holds or lets go of a button (Jump, Submit, Cancel).</summary>
		public static void SetButton(string buttonName, bool held)
		{
			if (!held)
				pressed.Remove(buttonName);
			else if (!pressed.ContainsKey(buttonName))
				pressed[buttonName] = Engine.frame;
		}

		/// <summary>Lets go of every axis and button.</summary>
		public static void Reset()
		{
			axes.Clear();
			pressed.Clear();
		}

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

		public static float GetAxisRaw(string axisName) => GetAxis(axisName);

		public static bool GetButton(string buttonName) => pressed.ContainsKey(buttonName);

		/// <summary>True only in the first frame that the button is held.</summary>
		public static bool GetButtonDown(string buttonName) => pressed.TryGetValue(buttonName, out int since) && since == Engine.frame;
	}

	public static class Application
	{
		static readonly List<string> levels = new List<string>();
		internal static string pending;

		public static string loadedLevelName { get; private set; }
		public static bool isQuitting { get; private set; }

		/// <summary>The loaded level's place in the order that levels were first loaded.</summary>
		public static int loadedLevel => levels.IndexOf(loadedLevelName);

		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Console.WriteLine($"Application: load level \"{name}\"");
			pending = name;
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(levels[index]);
		}

		public static void Quit()
		{
			Console.WriteLine("Application: quit");
			isQuitting = true;
		}

		internal static void Loaded(string name)
		{
			pending = null;
			loadedLevelName = name;
			if (!levels.Contains(name))
				levels.Add(name);
		}

		internal static void Reset()
		{
			levels.Clear();
			pending = loadedLevelName = null;
			isQuitting = false;
		}
	}

	public static class Time
	{
		/// <summary>The fixed frame time: 50 frames a second.</summary>
		public static float deltaTime => 0.02f;
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random();

		/// <summary>A whole number from min up to, not including, max.</summary>
		public static int Range(int min, int max) => numbers.Next(min, max);
	}

	public static class PlayerPrefs
	{
		/// <summary>The one file in the working folder that holds the saved preferences.</summary>
		public const string file = "PlayerPrefs.txt";

		public static void DeleteAll()
		{
			File.Delete(file);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Console.WriteLine($"{gameObject.name}: sound plays");
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string shown = "";

		public string text
		{
			get => shown;
			set
			{
				shown = value;
				Console.WriteLine($"{gameObject.name}: \"{value}\"");
			}
		}
	}
}
