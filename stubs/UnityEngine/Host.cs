// Stand-in of the engine host's frame loop: not the engine, only the part that runs the scripts.
// One Frame() call is one frame: Awake, Start, Update, due Invokes, 2D contacts, then destroys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		// Builders of the levels that Application.LoadLevel can load.
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		// Set by Application.Quit.
		public static bool quit;
		internal static readonly List<Object> pending = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		internal class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }

		internal static List<T> Components<T>()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToList();
		}

		internal static void Clear()
		{
			objects.Clear();
			invokes.Clear();
			touching.Clear();
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			// What joins the scene during this frame starts on the next one.
			List<MonoBehaviour> behaviours = Components<MonoBehaviour>();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.awoken))
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours)
				Send(b, "Update");
			foreach (Invocation i in invokes.Where(i => i.due <= Time.time).ToList())
			{
				if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
				Send(i.target, i.method);
			}
			Contacts();
			foreach (Object o in pending)
			{
				o.destroyed = true;
				objects.Remove(o as GameObject);
			}
			pending.Clear();
			Time.frameCount++;
		}

		// Each pair of active box colliders that begins to overlap on this frame.
		static void Contacts()
		{
			List<BoxCollider2D> colliders = Components<BoxCollider2D>();
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					BoxCollider2D a = colliders[i], b = colliders[j];
					if (!a.Contains(b.transform.position, b.size)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Contact(a, b);
					Contact(b, a);
				}
			touching = now;
		}

		static void Contact(BoxCollider2D self, BoxCollider2D other)
		{
			foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				if (self.isTrigger || other.isTrigger) Send(b, "OnTriggerEnter2D", other);
				else Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
			}
		}

		// Private methods too, as the engine does.
		static void Send(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
