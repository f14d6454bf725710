// Stand-in for the game engine's player loop, driven by the host's side (the example, a test):
// one scene at a time, stepped a fixed frame at a time. No renderer or physics engine: wakes,
// updates, invokes, coroutines, rigidbody velocities, trigger boxes and destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The host's side builds each level that is loaded, from its name.</summary>
		public static Action<string> BuildLevel;

		const double Early = 1e-4;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frame;
		internal static double now;

		class Routine
		{
			public Component owner;
			public IEnumerator body;
			public int frame;
			public double due;
			public bool stopped;
		}

		class Repeat
		{
			public Component owner;
			public MethodInfo method;
			public double due;
			public float rate;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Repeat> repeats = new List<Repeat>();
		static readonly List<(Object target, double due)> doomed = new List<(Object, double)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>Starts over: no scene, no input, time zero.</summary>
		public static void Reset()
		{
			Clear();
			frame = 0;
			now = 0;
			BuildLevel = null;
			Input.Reset();
			Application.Reset();
		}

		/// <summary>Ends the current scene and has the host's side build the named level.</summary>
		public static void Load(string level)
		{
			Clear();
			Application.Loaded(level);
			BuildLevel?.Invoke(level);
		}

		public static void Run(float seconds)
		{
			for (double end = now + seconds - Early; now < end;)
				Step();
		}

		public static void Step()
		{
			foreach (var component in Active().SelectMany(o => o.components.ToArray()).Where(c => !c.awake))
			{
				component.awake = true;
				Send(component, "Awake");
				if (component is Behaviour behaviour && behaviour.enabled)
					Send(component, "OnEnable");
			}
			foreach (var behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach (var behaviour in Behaviours())
				Send(behaviour, "Update");
			foreach (var repeat in repeats.ToArray().Where(r => now + Early >= r.due && !r.owner.destroyed))
			{
				if (repeat.rate == 0)
					repeats.Remove(repeat);
				repeat.due += repeat.rate;
				repeat.method.Invoke(repeat.owner, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			foreach (var routine in routines.ToArray())
				if (!routine.stopped && (routine.body.Current is WaitForSeconds ? now + Early >= routine.due : frame > routine.frame) && !Advance(routine))
					routines.Remove(routine);
			foreach (var body in Active().Select(o => o.rigidbody).Where(r => r != null))
				body.transform.position += body.velocity * Time.deltaTime;
			Triggers();
			foreach (var target in doomed.ToArray().Where(d => now + Early >= d.due))
			{
				doomed.Remove(target);
				Remove(target.target);
			}
			now = ++frame * (double) Time.deltaTime;
			if (Application.pending != null)
				Load(Application.pending);
		}

		static void Clear()
		{
			objects.Clear();
			routines.Clear();
			repeats.Clear();
			doomed.Clear();
			touching.Clear();
		}

		static IEnumerable<GameObject> Active() => objects.ToArray().Where(o => o.active);

		/// <summary>The awake, enabled behaviours of active objects: those that get Start and Update.</summary>
		static IEnumerable<Behaviour> Behaviours() =>
			Active().SelectMany(o => o.components.ToArray()).OfType<Behaviour>().Where(b => b.awake && b.enabled && !b.destroyed);

		/// <summary>Calls a message by name, public or not, with its Collider if it takes one; an IEnumerator runs as a coroutine.</summary>
		internal static void Send(Component target, string message, Collider other = null)
		{
			var method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			var arguments = method.GetParameters().Length == 1 ? new object[] { other } : null;
			if (method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine)
				StartCoroutine(target, routine);
		}

		internal static void StartCoroutine(Component owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			if (Advance(routine))
				routines.Add(routine);
		}

		/// <summary>Runs a coroutine to its next yield: a WaitForSeconds resumes it that much later, anything else the next frame.</summary>
		static bool Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
				return false;
			routine.frame = frame;
			routine.due = now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}

		internal static void StopCoroutines(Component owner)
		{
			foreach (var routine in routines.Where(r => r.owner == owner))
				routine.stopped = true;
			routines.RemoveAll(r => r.stopped);
		}

		/// <summary>A rate of 0 calls the method once.</summary>
		internal static void InvokeRepeating(Component owner, string name, float time, float rate)
		{
			var method = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			repeats.Add(new Repeat { owner = owner, method = method, due = now + time, rate = rate });
		}

		internal static void DestroyLater(Object target, float t)
		{
			doomed.Add((target, now + t));
		}

		static void Remove(Object target)
		{
			var components = new List<Component>();
			if (target is GameObject removed)
			{
				removed.destroyed = true;
				objects.Remove(removed);
				components.AddRange(removed.components);
			}
			else
				components.Add((Component) target);
			foreach (var component in components)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				StopCoroutines(component);
			}
		}

		/// <summary>
		/// Every enabled collider of an active object is a box around its position. Overlaps that start
		/// send OnTriggerEnter to both sides, those that go on OnTriggerStay, those that end OnTriggerExit.
		/// </summary>
		static void Triggers()
		{
			var boxes = Active().SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && c.awake).ToList();
			var overlaps = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].gameObject != boxes[j].gameObject && Overlap(boxes[i], boxes[j]))
						overlaps.Add((boxes[i], boxes[j]));
			foreach (var pair in overlaps)
				Tell(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var pair in touching.Where(p => !overlaps.Contains(p)))
				Tell(pair, "OnTriggerExit");
			touching = overlaps;
		}

		static bool Overlap(Collider a, Collider b)
		{
			var gap = a.transform.position - b.transform.position;
			var reach = (a.size + b.size) * 0.5f;
			return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
		}

		static void Tell((Collider a, Collider b) pair, string message)
		{
			foreach (var (self, other) in new[] { (pair.a, pair.b), (pair.b, pair.a) })
				if (!self.gameObject.destroyed && self.gameObject.active)
					foreach (var behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
						Send(behaviour, message, other);
		}
	}
}
