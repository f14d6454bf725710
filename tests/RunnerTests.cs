/*
 * Exercises the runner-level scripts one at a time in empty scenes assembled by hand, stepping the
 * engine at 0.02 seconds a frame. A timed change is usually pinned between two checks 0.2 seconds
 * apart. Colliders are unit boxes that touch when their centres lie under 1 apart on each axis,
 * and sounds, texts and level loads are read back as printed lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The runner levels, in scenes built here as the game's scenes hold them.</summary>
public class RunnerTests
{
	StringWriter printed = new StringWriter();

	/// <summary>Starts the engine over on the named level, an empty scene that the test fills.</summary>
	void Scene(string level)
	{
		printed = new StringWriter();
		Console.SetOut(printed);
		// Reset clears BuildLevel, so this Load builds nothing and the test places every object
		// itself.
		Engine.Reset();
		Engine.Load(level);
	}

	/// <summary>
	/// With active false the object stays listed in the scene, but every frame skips it.
	/// </summary>
	internal static GameObject Thing(string name, float x = 0, float y = 0, string tag = "Untagged", bool collider = false, bool active = true)
	{
		var thing = new GameObject(name) { tag = tag, active = active };
		thing.transform.position = new Vector3(x, y, 0);
		if (collider)
			thing.AddComponent<Collider>();
		return thing;
	}

	/// <summary>
	/// SetButton stamps the current frame, so GetButtonDown is true for this one step only.
	/// </summary>
	static void PressJump()
	{
		Input.SetButton("Jump", true);
		Engine.Step();
		Input.SetButton("Jump", false);
	}

	distanceCounter Timer()
	{
		var counter = Thing("timer").AddComponent<distanceCounter>();
		counter.areaText = Thing("area").AddComponent<Text>();
		counter.targetText = Thing("meters").AddComponent<Text>();
		counter.targetText2 = Thing("warning").AddComponent<Text>();
		return counter;
	}

	internal static FadeOut_enabled Fade()
	{
		var fade = Thing("fadeCam").AddComponent<FadeOut_enabled>();
		// Disabled before its first step, the fade wakes but gets neither OnEnable nor Update
		// until something enables it.
		fade.enabled = false;
		return fade;
	}

	[Fact]
	public void DoubleJumpOnceInTheAirUntilLanding()
	{
		Scene("level_4");
		var player = Thing("player");
		var jumper = player.AddComponent<doubleJump>();
		jumper.controller = player.AddComponent<CharacterController>();
		jumper.jump_Sound = player.AddComponent<AudioSource>();
		Input.SetAxis("Horizontal", 1);
		Engine.Run(1);
		// Run(1) is exactly fifty steps, and Horizontal at 1 carries the player 4 along x while it
		// stays on the ground.
		Assert.Equal(4, player.transform.position.x, 3);
		Assert.Equal(0, player.transform.position.y);

		PressJump();
		Assert.Equal(0.192f, player.transform.position.y, 3);
		Engine.Run(0.5f);
		float y = player.transform.position.y;
		PressJump();
		// Half a second into the air, a second press lifts it by the same 0.192 again.
		Assert.Equal(y + 0.192f, player.transform.position.y, 3);
		Engine.Run(0.2f);
		y = player.transform.position.y;
		PressJump();
		Assert.InRange(player.transform.position.y - y, 0, 0.15f);
		// Three presses, yet the jump sound is printed only once.
		Assert.Single(Regex.Matches(printed.ToString(), "player: sound plays"));

		// Back on the ground after three seconds, a ground jump followed by an air jump brings the
		// sound count only to two.
		Engine.Run(3);
		Assert.Equal(0, player.transform.position.y);
		PressJump();
		Engine.Run(0.2f);
		PressJump();
		Assert.Equal(2, Regex.Matches(printed.ToString(), "player: sound plays").Count);
	}

	[Fact]
	public void CounterShowsTheAreaThenTheMetersAndTheBossWarning()
	{
		Scene("level_4");
		var counter = Timer();
		Engine.Run(2.9f);
		Assert.Equal("The Outskirts.", counter.areaText.text);
		Assert.Equal("0 meters", counter.targetText.text);
		Engine.Run(0.2f);
		Assert.Equal("", counter.areaText.text);
		Assert.Equal("4 meters", counter.targetText.text);

		// StartCoroutine runs Boss to its first yield at once, so the warning shows before any
		// step and clears about three seconds later.
		counter.StartCoroutine(counter.Boss());
		Assert.Equal("Enemy Incoming!", counter.targetText2.text);
		Engine.Run(2.9f);
		Assert.Equal("Enemy Incoming!", counter.targetText2.text);
		Engine.Run(0.2f);
		Assert.Equal("", counter.targetText2.text);
	}

	[Fact]
	public void ThresholdsRaiseTheLevelsAndTheSpawnSpeedFollows()
	{
		Scene("level_4");
		var counter = Timer();
		counter.pointToGive = 1000;
		var spawner = Thing("spawner").AddComponent<obstacleSpawn>();
		spawner.timer = counter.gameObject;
		// Run(3.02) is 151 steps, ending at 3.02 seconds; from here each step adds pointToGive,
		// giving 1000 up to 7000.
		Engine.Run(3.02f);
		Assert.Equal(3, spawner.speed);
		var seen = Enumerable.Range(1, 7).Select(_ =>
		{
			Engine.Step();
			return $"{counter.score} {counter.level2} {counter.level3} {counter.level4} {counter.level5} {spawner.speed}";
		}).ToArray();
		// Spawn speed follows the highest level reached: 3 with none, then 2.8, 2.4, 1.6 and 1.2
		// as level2 to level5 turn on at 1000, 3000, 5000 and 7000 points.
		Assert.Equal(new[]
		{
			"1000 True False False False 2.8", "2000 True False False False 2.8", "3000 True True False False 2.4", "4000 True True False False 2.4",
			"5000 True True True False 1.6", "6000 True True True False 1.6", "7000 True True True True 1.2",
		}, seen);
	}

	[Fact]
	public void SpawnerCopiesItsObjectsAtTheSpawnFromFiveSecondsOn()
	{
		Scene("level_4");
		var spawner = Thing("spawner").AddComponent<obstacleSpawn>();
		var counter = Timer();
		spawner.timer = counter.gameObject;
		spawner.objects = new[] { Thing("rock", y: -50, tag: "Obstacle"), Thing("log", y: -50, tag: "Obstacle") };
		spawner.spawn = Thing("spawn", 30, 1).transform;
		// Instantiate names a copy after its source plus (Clone), so the originals are not
		// counted.
		GameObject[] Copies() => Engine.objects.Where(o => o.name.EndsWith("(Clone)")).ToArray();
		Engine.Run(4.9f);
		Assert.Empty(Copies());
		// The first copy appears between 4.9 and 5.1 seconds, and two more by 11.1.
		Engine.Run(0.2f);
		Assert.Single(Copies());
		Engine.Run(6);
		Assert.Equal(3, Copies().Length);
		counter.pointToGive = 1000;
		Engine.Run(6);
		Assert.Equal(6, Copies().Length);
		Assert.All(Copies(), copy =>
		{
			Assert.Contains(copy.name, new[] { "rock(Clone)", "log(Clone)" });
			Assert.Equal("Obstacle", copy.tag);
			Assert.Equal(new Vector3(30, 1, 0), copy.transform.position);
		});
	}

	[Fact]
	public void ObstaclesMoveLeftAndRemoveWhatTheyTouch()
	{
		Scene("level_4");
		var obstacle = Thing("rock", 10, tag: "Obstacle", collider: true);
		// Speed 0.5 moves the rock 0.5 a step, so ten steps take it from x 10 to x 5.
		obstacle.AddComponent<obstacleMove>().speed = 0.5f;
		var runner = Thing("runner", collider: true);
		runner.AddComponent<destroyObstacle>();
		// Runner and bystander overlap each other from the first step, yet that touch alone
		// removes neither.
		var bystander = Thing("bystander", collider: true);
		bystander.AddComponent<destroyObstacle>();
		Engine.Run(0.2f);
		Assert.Equal(5, obstacle.transform.position.x, 3);
		Assert.False(runner.destroyed || bystander.destroyed);
		Engine.Run(0.2f);
		// Once the rock comes within 1 of them, both objects it touches are removed while the rock
		// stays.
		Assert.True(runner.destroyed && bystander.destroyed);
		Assert.False(obstacle.destroyed);
	}

	[Fact]
	public void CameraFliesForwardAtItsSpeed()
	{
		Scene("level_4");
		var camera = Thing("camera").AddComponent<CameraFlyScript>();
		Engine.Run(1);
		Assert.Equal(2, camera.transform.position.z, 3);
	}

	/// <summary>Runs the given seconds and spells the targets that the enemy comes near, in turn.</summary>
	static string Visits(GameObject enemy, float seconds, params Transform[] targets)
	{
		string visits = "";
		for (int frame = 0; frame < seconds / Time.deltaTime; frame++)
		{
			Engine.Step();
			int near = Array.FindIndex(targets, target => (target.position - enemy.transform.position).magnitude < 1);
			// A letter is added only when it differs from the last one, so lingering near a target
			// records it once.
			if (near >= 0 && !visits.EndsWith("ABCD"[near]))
				visits += "ABCD"[near];
		}
		return visits;
	}

	[Fact]
	public void MoversGoRoundTheirTargets()
	{
		Scene("level_4");
		var one = Thing("enemy");
		var mover1 = one.AddComponent<enemy_mover1>();
		mover1.speed = 5;
		mover1.targetA = Thing("a", 10).transform;
		mover1.targetB = Thing("b", -10).transform;
		// Starting at the origin between its two targets, the first mover reaches A first and then
		// alternates.
		Assert.StartsWith("ABAB", Visits(one, 3, mover1.targetA, mover1.targetB));

		Scene("level_4");
		var two = Thing("enemy", 5, 5);
		var mover2 = two.AddComponent<enemy_mover2>();
		mover2.speed = 5;
		mover2.targetA = Thing("a", 10).transform;
		mover2.targetB = Thing("b", 10, 10).transform;
		mover2.targetC = Thing("c", 0, 10).transform;
		mover2.targetD = Thing("d").transform;
		// Its four targets are a square's corners, taken in order and then back round to A.
		Assert.StartsWith("ABCDA", Visits(two, 4, mover2.targetA, mover2.targetB, mover2.targetC, mover2.targetD));
	}

	[Fact]
	public void HopperHopsOnItsPicksAndEnemiesLiveTheirLifespan()
	{
		Scene("level_4");
		var hopper = Thing("hopper").AddComponent<enemy_hopper>();
		var body = hopper.gameObject.AddComponent<Rigidbody>();
		body.velocity = new Vector3(-1, 0, 0);
		var life = Thing("enemy").AddComponent<enemyLife>();
		life.lifespan = 1.5f;
		Engine.Run(1.4f);
		Assert.False(life.gameObject.destroyed);
		Engine.Run(0.2f);
		Assert.True(life.gameObject.destroyed);

		Engine.Run(0.42f);
		// About two seconds in, the hopper has picked 1 or 2, and the next step sends it up at 30
		// while keeping its x velocity.
		Assert.InRange(hopper.number, 1, 2);
		Engine.Step();
		Assert.Equal(new Vector3(-1, 30, 0), body.velocity);
		// It is falling at 30 within 0.3 seconds and is level again within 0.2 more, with its pick
		// back at 0.
		Engine.Run(0.3f);
		Assert.Equal(new Vector3(-1, -30, 0), body.velocity);
		Engine.Run(0.2f);
		Assert.Equal(new Vector3(-1, 0, 0), body.velocity);
		Assert.Equal(0, hopper.number);
	}

	[Fact]
	public void EnemyContactSendsThePlayerBackToSpawn()
	{
		Scene("level_4");
		var sprite = Thing("player_sprite").AddComponent<playerController>();
		sprite.dead = true;
		var enemy = Thing("enemy", collider: true).AddComponent<enemyKill>();
		enemy.death_Sound = enemy.gameObject.AddComponent<AudioSource>();
		enemy.Player = Thing("player", 10, tag: "Player", collider: true);
		enemy.spawn = Thing("spawn", -20).transform;
		enemy.player_sprite = sprite.gameObject;
		// In the first step everything wakes with the player 10 away; the overlap begins only in
		// the second step, after the move.
		Engine.Step();
		enemy.Player.transform.position = Vector3.zero;
		Engine.Step();
		Assert.Contains("enemy: sound plays", printed.ToString());
		Assert.False(sprite.dead);
		Assert.Equal(new Vector3(-20, 0, 0), enemy.Player.transform.position);
	}

	[Fact]
	public void DamageIndicatorHidesAFifthOfASecondAfterEachEnable()
	{
		Scene("level_4");
		var damage = Thing("damage");
		damage.AddComponent<damageIndicator>().damage = damage;
		// Run(0.19) is ten steps, reaching 0.2 seconds; the eleventh step is the one that hides
		// the object.
		Engine.Run(0.19f);
		Assert.True(damage.active);
		Engine.Run(0.02f);
		Assert.False(damage.active);
		// Setting active sends OnEnable to its awake, enabled behaviours, which starts the same
		// count again.
		damage.active = true;
		Engine.Run(0.19f);
		Assert.True(damage.active);
		Engine.Run(0.02f);
		Assert.False(damage.active);
	}

	[Fact]
	public void FallingOutReturnsToSpawnOrReloadsTheLevel()
	{
		Scene("level_4");
		var area = Thing("fallArea", y: -10, collider: true).AddComponent<fallArea>();
		area.spawn = Thing("spawn", -20).transform;
		area.player = Thing("player", y: -10, tag: "Player", collider: true);
		// The player overlaps the area from the first step, yet it is moved onto the spawn only
		// after about two seconds.
		Engine.Run(1.9f);
		Assert.Equal(-10, area.player.transform.position.y);
		Engine.Run(0.2f);
		Assert.Equal(new Vector3(-20, 0, 0), area.player.transform.position);

		Scene("level_final");
		var zone = Thing("deathZone", collider: true).AddComponent<finalLevel_deathZone>();
		zone.fadeCam = Fade().gameObject;
		Thing("player", tag: "Player", collider: true);
		Engine.Run(0.9f);
		Assert.False(zone.fadeCam.GetComponent<FadeOut_enabled>().enabled);
		Engine.Run(0.2f);
		Assert.True(zone.fadeCam.GetComponent<FadeOut_enabled>().enabled);
		// The level reloads itself between 3.9 and 4.1 seconds, about three seconds after the fade
		// starts.
		Engine.Run(2.8f);
		Assert.DoesNotContain("load level", printed.ToString());
		Engine.Run(0.2f);
		Assert.Contains("Application: load level \"level_final\"", printed.ToString());
	}

	[Fact]
	public void LevelEndAndFallSceneFadeBeforeTheNextLevel()
	{
		Scene("level_4");
		var end = Thing("levelEnd", collider: true).AddComponent<levelEnd_jump>();
		var fade = Fade();
		end.fadeCam = fade.gameObject;
		Thing("player", tag: "Player", collider: true);
		Engine.Run(2.9f);
		Assert.False(fade.enabled);
		Engine.Run(0.2f);
		Assert.True(fade.enabled);
		// level_falling loads between 6.9 and 7.1 seconds, about four seconds after the fade
		// starts, and the pending load empties the scene.
		Engine.Run(3.8f);
		Assert.Equal("level_4", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("level_falling", Application.loadedLevelName);

		Scene("level_falling");
		fade = Fade();
		Thing("fall").AddComponent<fall_scene>().fadeCam = fade.gameObject;
		// With no trigger at all, the fade starts near 12 seconds and level_final loads near 20.
		Engine.Run(11.9f);
		Assert.False(fade.enabled);
		Engine.Run(0.2f);
		Assert.True(fade.enabled);
		Engine.Run(7.8f);
		Assert.Equal("level_falling", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("level_final", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyThePlayerSetsOffTheTriggers()
	{
		Scene("level_4");
		var sprite = Thing("player_sprite").AddComponent<playerController>();
		sprite.dead = true;
		var stranger = Thing("stranger", collider: true);
		var fade = Fade();
		var enemy = Thing("enemy", collider: true).AddComponent<enemyKill>();
		enemy.death_Sound = enemy.gameObject.AddComponent<AudioSource>();
		enemy.Player = stranger;
		enemy.player_sprite = sprite.gameObject;
		var area = Thing("fallArea", collider: true).AddComponent<fallArea>();
		area.player = stranger;
		// Everything sits at the origin, so every collider overlaps every other one from the first
		// step.
		Thing("deathZone", collider: true).AddComponent<finalLevel_deathZone>().fadeCam = fade.gameObject;
		Thing("levelEnd", collider: true).AddComponent<levelEnd_jump>().fadeCam = fade.gameObject;
		// Though the stranger is passed in as their player, in eight seconds nothing acts for this
		// untagged object: no sound, load, fade or move.
		Engine.Run(8);
		Assert.Equal("", printed.ToString());
		Assert.True(sprite.dead);
		Assert.False(fade.enabled);
		Assert.Equal(Vector3.zero, stranger.transform.position);
	}
}
