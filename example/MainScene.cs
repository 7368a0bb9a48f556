/*
 * Builds the playable main scene in code. Register stores a builder under "main" in Host.levels,
 * and Application.LoadLevel runs that builder after clearing the host. Each object made here joins
 * Host.objects when it is constructed. The host sends Update in creation order, FindObjectOfType
 * searches in that order, and a tap raycast takes the newest collider under the point. Prefabs are
 * inactive objects, which the host skips until Instantiate copies them; scripts get them through
 * public fields, the background ones by reflection.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the main scene in code, as its scene file would. Sprites, clips and
/// prefab art are blank placeholders; a prefab is an inactive object.
/// </summary>
public static class MainScene
{
	/// <summary>
	/// Nothing is built here; the closure keeps width and height, so each later LoadLevel("main")
	/// rebuilds the scene at the same screen size.
	/// </summary>
	public static void Register(int width, int height)
	{
		Host.levels["main"] = () => Build(width, height);
	}

	/// <summary>
	/// A box collider is added only when width is above zero, so Make(..., 0, 0) gives a bare
	/// object; trigger makes the host send OnTriggerEnter2D instead of OnCollisionEnter2D for its
	/// contacts.
	/// </summary>
	static GameObject Make(string name, string tag, float x, float y, float width = 0, float height = 0, bool trigger = false)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y);
		if (width > 0)
		{
			BoxCollider2D collider = o.AddComponent<BoxCollider2D>();
			collider.size = new Vector2(width, height);
			collider.isTrigger = trigger;
		}
		return o;
	}

	/// <summary>
	/// An inactive object is left out of Host.Components, so it is not updated, takes part in no
	/// contacts and is not found by FindObjectOfType or Program.Tagged.
	/// </summary>
	static GameObject Inactive(GameObject o)
	{
		o.SetActive(false);
		return o;
	}

	static T Blank<T>(string name) where T : Object, new()
	{
		return new T { name = name };
	}

	static void Build(int width, int height)
	{
		// With orthographicSize 5 the view is 10 world units tall, 100 pixels a unit at height
		// 1000, so a width of 600 pixels is 6 units, x from -3 to 3.
		Camera camera = Make("Main Camera", "MainCamera", 0, 0).AddComponent<Camera>();
		camera.pixelWidth = width;
		camera.pixelHeight = height;
		camera.orthographicSize = 5;
		Make("EventSystem", "Untagged", 0, 0).AddComponent<EventSystem>();
		// Each boundary's inner edge lies on the edge of that 600 by 1000 view: height 1 at y 5.5
		// reaches y 5, and width 1 at x 3.5 reaches x 3.
		Make("upBoundary", "upBoundary", 0, 5.5f, 8, 1);
		Make("downBoundary", "downBoundary", 0, -5.5f, 8, 1);
		Make("LeftBoundary", "Boundaries", -3.5f, 0, 1, 12);
		Make("RightBoundary", "Boundaries", 3.5f, 0, 1, 12);

		// Backgrounds carry no collider, so taps reach what lies on them.
		GameObject background1 = Make("Background1", "Background1", 0, 0);
		background1.AddComponent<ScrollingBackgroundScript>();
		background1.AddComponent<gameresize>();

		GameObject manager = Make("GameManager", "Untagged", 0, 0);
		ScrollBackgroundControllerScript backgrounds = manager.AddComponent<ScrollBackgroundControllerScript>();
		// Fills the 21 fields background2Prefabs to background22Prefabs; a name with no such
		// public field makes GetField return null and SetValue throw.
		for (int i = 2; i <= 22; i++)
		{
			GameObject prefab = Inactive(Make("Background" + i, "BackgroundOthers", 0, 0));
			prefab.AddComponent<ScrollingBackgroundScript>();
			prefab.AddComponent<gameresize>();
			typeof(ScrollBackgroundControllerScript).GetField("background" + i + "Prefabs").SetValue(backgrounds, prefab);
		}
		backgrounds.congratulationText = Inactive(Make("CongratulationText", "Untagged", 0, 0));
		backgrounds.congratulationText.AddComponent<Text>().text = "Congratulations";

		// Candy is solid and power-ups are triggers, so their contacts arrive as
		// OnCollisionEnter2D and OnTriggerEnter2D respectively.
		manager.AddComponent<CandyControllerScript>().candy = Inactive(Make("Candy", "Candy", 0, 0, 0.5f, 0.5f));
		PowerUpGeneratorScript powerUps = manager.AddComponent<PowerUpGeneratorScript>();
		powerUps.PowerUpSlow = Inactive(Make("PowerUpSlow", "PowerUp", 0, 0, 0.5f, 0.5f, true));
		powerUps.PowerUpSlow.AddComponent<PowerUpControllerScript>();
		powerUps.PowerUpFreeze = Inactive(Make("PowerUpFreeze", "PowerUp", 0, 0, 0.5f, 0.5f, true));
		powerUps.PowerUpFreeze.AddComponent<PowerUpControllerScript>();
		manager.AddComponent<Manager_Game>();
		manager.AddComponent<GameControllerScript>();
		manager.AddComponent<EffectRestoreControllerScript>();
		manager.AddComponent<TouchDestroyObject>();
		ScoreControllerScript score = manager.AddComponent<ScoreControllerScript>();
		score.ScoreText = Make("ScoreText", "Untagged", 0, 0).AddComponent<Text>();
		score.txtHighScore = Make("HighScoreText", "Untagged", 0, 0).AddComponent<Text>();
		manager.AddComponent<LevelManager>();

		TouchEffectControllerScript effects = manager.AddComponent<TouchEffectControllerScript>();
		effects.TouchEffectRed = Inactive(Make("TouchEffectRed", "Untagged", 0, 0));
		effects.TouchEffectWhite = Inactive(Make("TouchEffectWhite", "Untagged", 0, 0));
		effects.sndCollect = Blank<AudioClip>("collect");
		effects.sndError = Blank<AudioClip>("error");
		effects.sndSlow = Blank<AudioClip>("slow");

		GameObject audio = Make("AudioController", "Untagged", 0, 0);
		audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioControllerScript>();

		UIButtonControllerScript buttons = Make("UIButtonController", "Untagged", 0, 0).AddComponent<UIButtonControllerScript>();
		buttons.AudioObject = Make("Music", "Untagged", 0, 0);
		buttons.AudioObject.AddComponent<AudioSource>();
		buttons.GameOverPanel = Inactive(Make("GameOverPanel", "Untagged", 0, 0));
		buttons.sndMenuSelect = Blank<AudioClip>("menuSelect");

		Make("Image", "Untagged", 0, 0).AddComponent<Image>().gameObject.AddComponent<UIImageAlpha>();

		// Last, so that a candy it spawns joins the scene after this frame's touch handlers.
		GameObject player = Make("Player", "Player", 0, -3, 1, 1);
		PlayerFlying flying = player.AddComponent<PlayerFlying>();
		flying.playerStand = Blank<Sprite>("stand");
		flying.playerFlying1 = Blank<Sprite>("flying1");
		flying.playerFlying2 = Blank<Sprite>("flying2");
		flying.playerFlying3 = Blank<Sprite>("flying3");
		player.AddComponent<SpriteRenderer>().sprite = flying.playerStand;
		flying.btnResume = Make("btnResume", "Untagged", 0, 0);
		flying.btnExit = Make("btnExit", "Untagged", 0, 0);
	}
}
