/*
 * Drives the main scene as a text console. Main splits each input line into words, and Run carries
 * out one command, returning a message only when it fails; otherwise a status line is printed.
 * Start must come first, since it registers and loads the scene and runs one frame. A tap becomes
 * a single began touch for one frame, and Tagged and Find read the scene back; the tests call
 * these same methods.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Plays the main scene from commands typed on standard input, one a line:
/// tap X Y | tap TAG | wait N | press NAME. A status line follows each command.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// Both sizes must be given to replace the 600 by 1000 default; a size that is not an
		// integer makes int.Parse throw.
		Start(args.Length > 1 ? int.Parse(args[0]) : 600, args.Length > 1 ? int.Parse(args[1]) : 1000);
		Status();
		string line;
		// Ends at end of input or once Application.Quit has set Host.quit.
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			string problem = Run(word);
			if (problem != null) Console.WriteLine(problem);
			else Status();
		}
	}

	// Loads the main scene on a screen of width x height pixels and runs its first frame.
	public static void Start(int width, int height)
	{
		MainScene.Register(width, height);
		Application.LoadLevel("main");
		// This first frame sends Awake and Start to every active behaviour, so a Status call
		// afterwards reads initialised values.
		Host.Frame();
	}

	public static string Run(string[] word)
	{
		// A count that is not an integer falls through to unknown command; zero or a negative
		// count runs no frame.
		if (word[0] == "wait" && word.Length == 2 && int.TryParse(word[1], out int frames))
		{
			for (int i = 0; i < frames; i++) Host.Frame();
			return null;
		}
		// Coordinates are world units, parsed with the invariant culture so that a decimal point
		// works under any locale.
		if (word[0] == "tap" && word.Length == 3 && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
			&& float.TryParse(word[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
			return Tap(new Vector3(x, y));
		if (word[0] == "tap" && word.Length == 2)
		{
			GameObject target = Tagged(word[1]);
			return target == null ? "nothing tagged " + word[1] + " to tap" : Tap(target.transform.position);
		}
		if (word[0] == "press" && word.Length == 2)
		{
			UIButtonControllerScript buttons = Find<UIButtonControllerScript>();
			// Only a public parameterless method of that exact name is found.
			System.Reflection.MethodInfo handler = typeof(UIButtonControllerScript).GetMethod(word[1], Type.EmptyTypes);
			if (buttons == null || handler == null) return "no button " + word[1] + " here";
			// A button is pressed during a frame.
			handler.Invoke(buttons, null);
			Host.Frame();
			return null;
		}
		return "unknown command: " + string.Join(" ", word);
	}

	static string Tap(Vector3 world)
	{
		if (Camera.main == null) return "no camera to tap through";
		// For example, world (2, 2) with the 600 by 1000 camera at the origin becomes screen (500,
		// 700); the touch lasts one frame and is cleared after it.
		Input.touches = new[] { new Touch { position = Camera.main.WorldToScreenPoint(world), phase = TouchPhase.Began, tapCount = 1 } };
		Host.Frame();
		Input.touches = new Touch[0];
		return null;
	}

	static void Status()
	{
		string line = "frame " + Time.frameCount + " | level " + Application.loadedLevelName;
		PlayerFlying player = Find<PlayerFlying>();
		// A level without a player, such as one with no builder, shows only frame, level and time
		// scale.
		if (player != null)
		{
			ScoreControllerScript score = Find<ScoreControllerScript>();
			CandyControllerScript candies = Find<CandyControllerScript>();
			UIButtonControllerScript buttons = Find<UIButtonControllerScript>();
			ScrollBackgroundControllerScript backgrounds = Find<ScrollBackgroundControllerScript>();
			string powerUps = string.Join(" ", Object.FindObjectsOfType(typeof(PowerUpControllerScript)).Select(p => Where(((Component)p).gameObject)));
			line += " | player y " + player.transform.position.y.ToString("0.00", CultureInfo.InvariantCulture) + " " + player.GetComponent<SpriteRenderer>().sprite.name
				+ " speed " + player.speedMoveBall.ToString(CultureInfo.InvariantCulture)
				+ " | score " + score.ScoreText.text + " best " + score.txtHighScore.text + " | candies " + candies.candyLive
				+ " | power-ups " + (powerUps == "" ? "none" : powerUps)
				+ " | backgrounds " + string.Join(",", Object.FindObjectsOfType(typeof(ScrollingBackgroundScript)).Select(b => ((Component)b).gameObject.name.Replace("(Clone)", "")))
				+ " | panel " + (buttons.GameOverPanel.activeSelf ? "shown" : "hidden")
				+ " | congratulation " + (backgrounds.congratulationText.activeSelf ? "shown" : "hidden");
		}
		Console.WriteLine(line + " | timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
	}

	public static GameObject Tagged(string tag)
	{
		// Searches in creation order and skips inactive objects, so a prefab is never returned,
		// only its active copies.
		return Host.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
	}

	public static T Find<T>() where T : class
	{
		return Object.FindObjectOfType(typeof(T)) as T;
	}

	static string Where(GameObject o)
	{
		return o.name.Replace("(Clone)", "") + "@(" + o.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture) + "," + o.transform.position.y.ToString("0.00", CultureInfo.InvariantCulture) + ")";
	}
}
