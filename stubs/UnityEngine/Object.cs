// Stand-in of the engine's object model (objects, components, behaviours): not the engine itself,
// only the members that the game's scripts call. A scene is the flat list Host.objects.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject original works here, and the clone is always active and unrotated;
			// in Unity a component may be passed, an inactive original gives an inactive clone,
			// and the rotation is applied.
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.components.Clear();
			foreach (Component c in source.components)
			{
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			return clone;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) { Host.pending.Add(obj); }

		public static Object FindObjectOfType(System.Type type) { return FindObjectsOfType(type).FirstOrDefault(); }

		public static Object[] FindObjectsOfType(System.Type type)
		{
			Component[] found = Host.Components<Component>().Where(type.IsInstanceOfType).ToArray();
			Object[] result = (Object[])System.Array.CreateInstance(type, found.Length);
			found.CopyTo(result, 0);
			return result;
		}

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b) { return (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) { return Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Both run on scaled time.
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Moves along world axes; Unity's Translate(x, y, z) defaults to the object's local axes.
		/// </summary>
		public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }
	}
}
