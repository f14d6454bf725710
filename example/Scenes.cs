// The host's scenes, built as the game's scenes hold them: the "menu" (menuSelect and its four
// choices), the "overworld" map (overworldSelect and its eleven nodes) and, for every other
// level, an empty scene holding escToMenu, so that Cancel leads back to the menu.
using System;
using UnityEngine;

public static class Scenes
{
	static readonly string[] Numbers = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten", "eleven" };
	static GameObject selector;
	static GameObject[] cubes = new GameObject[0];
	static string place;

	/// <summary>Starts the engine over on the named level and runs half a second of frames.</summary>
	public static void Open(string level)
	{
		Engine.Reset();
		Engine.BuildLevel = Build;
		Engine.Load(level);
		Engine.Run(0.5f);
		Console.WriteLine(Where());
	}

	public static void Build(string level)
	{
		cubes = new GameObject[0];
		if (level == "menu")
			Map(new GameObject("menu").AddComponent<menuSelect>(), "choice", typeof(cube1_menu), typeof(cube2_menu), typeof(cube3_menu), typeof(cube4_menu));
		else
		{
			if (level == "overworld")
				Map(new GameObject("overworld").AddComponent<overworldSelect>(), "node", typeof(ow_cube1), typeof(ow_cube2), typeof(ow_cube3),
					typeof(ow_cube4), typeof(ow_cube5), typeof(ow_cube6), typeof(ow_cube7), typeof(ow_cube8), typeof(ow_cube9), typeof(ow_cube10), typeof(ow_cube11));
			new GameObject("escToMenu").AddComponent<escToMenu>();
		}
	}

	/// <summary>The selector and, apart from each other, the cubes with their scripts; each cube is its own destination.</summary>
	static void Map(MonoBehaviour select, string name, params Type[] scripts)
	{
		place = name;
		selector = new GameObject("selector");
		selector.transform.position = new Vector3(0, 10, 0);
		selector.AddComponent<Collider>();
		Set(select, "selector", selector);
		cubes = new GameObject[scripts.Length];
		for (int i = 0; i < scripts.Length; i++)
		{
			var cube = cubes[i] = new GameObject(name + " " + (i + 1));
			cube.transform.position = new Vector3(3 * i, 0, 0);
			cube.AddComponent<Collider>();
			var script = cube.AddComponent(scripts[i]);
			if (name == "choice")
				Set(script, "menuSound", cube.AddComponent<AudioSource>());
			Set(select, "cube" + (i + 1), cube);
			Set(select, Numbers[i] + "_dest", cube.transform);
		}
	}

	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field).SetValue(target, value);
	}

	/// <summary>The loaded level and, on the menu or the map, the choice or node that the selector is on.</summary>
	public static string Where()
	{
		int on = Array.FindIndex(cubes, cube => cube.transform.position.Equals(selector.transform.position));
		return on < 0 ? $"level \"{Application.loadedLevelName}\"" : $"level \"{Application.loadedLevelName}\": selector on {place} {on + 1}";
	}
}
