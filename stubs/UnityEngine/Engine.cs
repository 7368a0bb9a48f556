// Stand-in of the engine's services (time, touch input, camera, 2D physics, sprites, sound,
// saved preferences, levels, random numbers): only the members that the game's scripts call.
// There is no renderer and no sound device: a played clip is printed and recorded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static int frameCount;
		// One frame of 1/60 s, scaled.
		public static float deltaTime { get { return timeScale / 60; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int tapCount;
		public int fingerId;
	}

	public static class Input
	{
		// The host sets the touches of a frame.
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	// Orthographic, centred on its object.
	public class Camera : Behaviour
	{
		public int pixelWidth, pixelHeight;
		public float orthographicSize;
		public static Camera main { get { return FindObjectOfType(typeof(Camera)) as Camera; } }
		public float aspect { get { return (float)pixelWidth / pixelHeight; } }
		float unit { get { return 2 * orthographicSize / pixelHeight; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return new Vector3(transform.position.x + (p.x - pixelWidth / 2f) * unit, transform.position.y + (p.y - pixelHeight / 2f) * unit);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			return new Vector3((p.x - transform.position.x) / unit + pixelWidth / 2f, (p.y - transform.position.y) / unit + pixelHeight / 2f);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size;

		internal bool Contains(Vector3 point, Vector2 margin)
		{
			return Math.Abs(point.x - transform.position.x) < (size.x + margin.x) / 2 && Math.Abs(point.y - transform.position.y) < (size.y + margin.y) / 2;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics2D
	{
		// Only the zero direction is used: the newest active collider under the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = Host.Components<BoxCollider2D>().LastOrDefault(c => c.Contains(origin, Vector2.zero)) };
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public static readonly List<string> played = new List<string>();

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound " + clip.name);
			played.Add(clip.name);
		}
	}

	// Kept in a small text file in the working directory, so that it outlives a run.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Read().TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll() { File.Delete(file); }
	}

	public static class Application
	{
		public static string loadedLevelName;

		// A level that the host registered no builder for stays empty: its scene is not written.
		public static void LoadLevel(string name)
		{
			Host.Clear();
			loadedLevelName = name;
			if (Host.levels.TryGetValue(name, out Action build)) build();
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Host.quit = true;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		// The maximum is exclusive.
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Color color;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current { get { return FindObjectOfType(typeof(EventSystem)) as EventSystem; } }
		// No UI raycaster here: UI buttons are pressed by calling their handlers.
		public bool IsPointerOverGameObject(int pointerId) { return false; }
	}
}
