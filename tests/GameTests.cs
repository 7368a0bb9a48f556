/*
 * Plays the game end to end: each test drives frames, taps and button presses through Program,
 * then reads the scene, Host and PlayerPrefs back. Do fails the test on any problem message from
 * Run, and Tagged, Count, Player and Score look objects up afresh on each use. Frame counts follow
 * Time.deltaTime, so at time scale 1 sixty frames make one second of game time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts from a freshly loaded main scene, with
// PlayerPrefs emptied, and plays it through the example's commands.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every one.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		AudioSource.played.Clear();
		Load(600);
	}

	static void Load(int width)
	{
		Program.Start(width, 1000);
	}

	/// <summary>
	/// Splits on single spaces only, unlike Main, so commands here need exactly one space between
	/// words.
	/// </summary>
	static void Do(string command) { Assert.Null(Program.Run(command.Split(' '))); }
	static GameObject Tagged(string tag) { return Program.Tagged(tag); }
	static int Count(string name) { return Host.objects.Count(o => o.name == name); }
	static PlayerFlying Player { get { return Program.Find<PlayerFlying>(); } }
	static string Sprite { get { return Player.GetComponent<SpriteRenderer>().sprite.name; } }
	static ScoreControllerScript Score { get { return Program.Find<ScoreControllerScript>(); } }

	// Runs frames until the next power-up appears, at most 11 s.
	static GameObject SpawnPowerUp()
	{
		for (int i = 0; i < 660 && Tagged("PowerUp") == null; i++) Host.Frame();
		return Tagged("PowerUp");
	}

	[Fact]
	public void BannerIsRequestedAndLoadedAtStart()
	{
		// Cleared first, so the assertions can pass only if this Load wrote the values again.
		StandInBannerClient.adUnitId = null;
		StandInBannerClient.adLoaded = false;
		Load(600);
		Assert.Equal("YOUR_BANNER_AD_UNIT_ID", StandInBannerClient.adUnitId);
		Assert.Equal((320, 50), (StandInBannerClient.adSize.Width, StandInBannerClient.adSize.Height));
		Assert.Equal(AdPosition.Top, StandInBannerClient.position);
		Assert.True(StandInBannerClient.adLoaded);
	}

	[Fact]
	public void TapOnPlayerClimbsCyclesSpritesAndSpawnsOneCandyAndIgnoresTapsWhileItLives()
	{
		string before = Sprite;
		Do("tap Player");
		float y = Player.transform.position.y;
		List<string> sprites = new List<string> { before, Sprite };
		for (int frame = 1; frame <= 9; frame++)
		{
			Host.Frame();
			sprites.Add(Sprite);
		}
		// A change every 3 frames: 0.05 s.
		Assert.Equal(new[] { "stand", "flying1", "flying1", "flying1", "flying2", "flying2", "flying2", "flying3", "flying3", "flying3", "flying1" }, sprites);
		// A rise of 0.9 over nine frames is 0.1 a frame.
		Assert.Equal(y + 0.9f, Player.transform.position.y, 0.001f);
		Assert.Equal(1, Program.Find<CandyControllerScript>().candyLive);
		Do("tap Player");
		Assert.Equal(1, Count("Candy(Clone)"));
	}

	[Fact]
	public void PlayerAtTopStandsFallsAndScrollsEveryBackgroundDown()
	{
		Do("tap Player");
		// Stops at the first frame whose sprite is stand again, which the test takes as the top.
		for (int i = 0; i < 200 && Sprite != "stand"; i++) Host.Frame();
		float top = Player.transform.position.y;
		Assert.True(top > 4);
		Do("wait 30");
		// Thirty frames lower the player by 3, 0.1 a frame.
		Assert.Equal(top - 3, Player.transform.position.y, 0.001f);
		Assert.Equal(-2f, Tagged("Background1").transform.position.y, 0.11f);
	}

	[Fact]
	public void PlayerAtBottomShowsGameOverAndStopsTime()
	{
		Do("tap Player");
		Do("wait 250");
		Assert.True(Program.Find<UIButtonControllerScript>().GameOverPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Player.btnResume.activeSelf);
		Assert.False(Player.btnExit.activeSelf);
	}

	[Fact]
	public void TapOnCandyScoresSavesBestRemovesItAndGivesThePlayerItsTapBack()
	{
		Do("tap Player");
		Do("tap Candy");
		Assert.Equal("1", Score.ScoreText.text);
		Assert.Equal("1", Score.txtHighScore.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Highscore", 0));
		Assert.Equal(0, Program.Find<CandyControllerScript>().candyLive);
		Assert.Equal(0, Count("Candy(Clone)"));
		// CandyControllerScript's Update needs one frame with candyLive 0 to give the player its
		// tap back.
		Do("wait 1");
		Do("tap Player");
		Assert.Equal(1, Count("Candy(Clone)"));
	}

	[Fact]
	public void SavedBestIsShownAtStartAndOnlyAGreaterScoreReplacesIt()
	{
		PlayerPrefs.SetInt("Highscore", 5);
		Load(600);
		Assert.Equal("5", Score.txtHighScore.text);
		Do("tap Player");
		Do("tap Candy");
		Assert.Equal("1", Score.ScoreText.text);
		Assert.Equal("5", Score.txtHighScore.text);
		Assert.Equal(5, PlayerPrefs.GetInt("Highscore", 0));
	}

	[Fact]
	public void PowerUpSpawnsEvery10SecondsAtAnEdgeWithItsKindRecorded()
	{
		for (int spawn = 0; spawn < 2; spawn++)
		{
			// 590 frames is under 10 s, so no power-up has come yet; the next must come within 660
			// further frames.
			Do("wait 590");
			Assert.Null(Tagged("PowerUp"));
			GameObject powerUp = SpawnPowerUp();
			Vector3 at = powerUp.transform.position;
			Assert.True(Math.Abs(at.x) == 2.5f || Math.Abs(at.y) == 3.6f);
			Assert.Equal(Program.Find<PowerUpGeneratorScript>().PowerUpID == 1 ? "PowerUpSlow(Clone)" : "PowerUpFreeze(Clone)", powerUp.name);
		}
	}

	[Fact]
	public void TappedPowerUpChangesSpeedFor5SecondsAndAnUntappedOneLeavesAtABoundary()
	{
		SpawnPowerUp();
		// The slow power-up is expected to set speed 0.02, the freeze one 0.
		float speed = Program.Find<PowerUpGeneratorScript>().PowerUpID == 1 ? 0.02f : 0f;
		Do("tap PowerUp");
		Assert.Equal(speed, Player.speedMoveBall);
		Assert.Null(Tagged("PowerUp"));
		// The restore falls due 300 frames after the tap's frame: it has not run 295 frames later,
		// but has run 305 frames later.
		Do("wait 295");
		Assert.Equal(speed, Player.speedMoveBall);
		Do("wait 10");
		Assert.Equal(0.1f, Player.speedMoveBall);

		GameObject powerUp = SpawnPowerUp();
		Vector3 at = powerUp.transform.position;
		Do("wait 10");
		Vector3 now = powerUp.transform.position;
		// Ten frames move the power-up 0.5 toward the centre along the axis of the edge it came
		// from.
		Assert.Equal(0.5f, Math.Abs(at.x) == 2.5f ? Math.Abs(at.x) - Math.Abs(now.x) : Math.Abs(at.y) - Math.Abs(now.y), 0.001f);
		Do("wait 200");
		// The overloaded == is true for a destroyed object; Assert.Null would test only the plain
		// reference.
		Assert.True(powerUp == null);
	}

	[Fact]
	public void BackgroundsComeInOrderAtTheirCountsAndTheLastCallsCongratulate()
	{
		GameObject congratulation = Program.Find<ScrollBackgroundControllerScript>().congratulationText;
		List<string> seen = new List<string> { "Background1" };
		for (int call = 1; call <= 258; call++)
		{
			// As PlayerFlying does at upBoundary.
			foreach (ScrollingBackgroundScript b in UnityEngine.Object.FindObjectsOfType(typeof(ScrollingBackgroundScript)))
				b.ScrollBackground();
			Host.Frame();
			// The expected spawn is Background2 at call 6, then one more every 12 calls: call 18
			// gives Background3 and call 246 Background22, while at 258 next would be 23, so
			// nothing spawns.
			int next = (call - 6) / 12 + 2;
			// Clones are appended after the prefabs, so the newest one is last; this is checked
			// only on calls that spawn.
			GameObject spawned = Host.objects.Last(o => o.tag == "BackgroundOthers");
			if (call >= 6 && (call - 6) % 12 == 0 && next <= 22)
			{
				Assert.Equal("Background" + next + "(Clone)", spawned.name);
				Assert.Equal(19f, spawned.transform.position.y);
			}
			// Background1 is gone from call 14 on, and the clone of Background2 lives from call 6
			// through call 25.
			Assert.Equal(call < 14, Tagged("Background1") != null);
			Assert.Equal(call >= 6 && call < 26, Count("Background2(Clone)") == 1);
			Assert.Equal(call >= 258, congratulation.activeSelf);
		}
		// Hidden again by hand, so the assertion shows that GenerateBackground itself shows the
		// text.
		congratulation.SetActive(false);
		Program.Find<ScrollBackgroundControllerScript>().GenerateBackground();
		Assert.True(congratulation.activeSelf);
	}

	[Fact]
	public void TapsShowTheirEffectsAndSoundsAndAMissShowsRedOnce()
	{
		Do("tap 2 2");
		Do("wait 5");
		Assert.Equal(1, Count("TouchEffectRed(Clone)"));
		Assert.Equal(new[] { "error" }, AudioSource.played);
		SpawnPowerUp();
		Do("tap PowerUp");
		Do("tap Player");
		Do("tap Candy");
		// Three hits give three white effects; the player tap plays no sound of its own.
		Assert.Equal(3, Count("TouchEffectWhite(Clone)"));
		Assert.Equal(1, Count("TouchEffectRed(Clone)"));
		Assert.Equal(new[] { "error", "slow", "collect" }, AudioSource.played);
	}

	[Fact]
	public void MenuButtonsLoadLevelsQuitPauseResumeAndPlayTheirSound()
	{
		Do("press PlaySoundMenuSelect");
		Assert.Equal(new[] { "menuSelect" }, AudioSource.played);
		Do("press ShowOverPanel");
		Assert.True(Program.Find<UIButtonControllerScript>().GameOverPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Do("press HideOverPanel");
		Assert.False(Program.Find<UIButtonControllerScript>().GameOverPanel.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Do("press QuitGame");
		Assert.True(Host.quit);
		Host.quit = false;
		// HowToPlay and LeaderBoard have no builder, so they load empty; the main scene is rebuilt
		// before each button.
		foreach ((string button, string level) in new[] { ("GoTomainScene", "main"), ("GotoHowToPlayMenu", "HowToPlay"), ("GotoLeaderBoard", "LeaderBoard") })
		{
			Load(600);
			GameObject music = Program.Find<UIButtonControllerScript>().AudioObject;
			Do("press " + button);
			Assert.True(music == null);
			Assert.Equal(level, Application.loadedLevelName);
		}
		Load(600);
		Do("press GotoGameStartMenu");
		Assert.Equal("StartMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(750, 1.2f)]
	[InlineData(500, 1f)]
	public void WideScreenEnlargesByTheShareBeyond06AndANarrowOneKeepsTheSize(int width, float scale)
	{
		Load(width);
		Vector3 size = Tagged("Background1").transform.localScale;
		Assert.Equal(scale, size.x, 0.001f);
		Assert.Equal(scale, size.y, 0.001f);
	}

	[Fact]
	public void ImageAlphaIsWrittenEveryFrame()
	{
		UIImageAlpha alpha = Program.Find<UIImageAlpha>();
		alpha.alphaValue = 0.5f;
		// One frame is enough for UIImageAlpha to copy the value into the Image colour.
		Host.Frame();
		Assert.Equal(0.5f, alpha.GetComponent<Image>().color.a);
	}

	[Fact]
	public void TestTouchDestroyRemovesATappedCandyInASceneOfItsOwn()
	{
		// No builder is registered for this level, so the test builds the scene itself; each new
		// object joins Host.objects, and the tap's frame runs the tester's Awake and Start before
		// its Update.
		Application.LoadLevel("TestTouch");
		Camera camera = new GameObject("Camera").AddComponent<Camera>();
		camera.pixelWidth = 600;
		camera.pixelHeight = 1000;
		camera.orthographicSize = 5;
		GameObject candy = new GameObject("Candy") { tag = "Candy" };
		candy.transform.position = new Vector3(1, 1);
		candy.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
		new GameObject("Tester").AddComponent<TestTouchDestroy>();
		Do("tap 1 1");
		Assert.True(candy == null);
	}

	[Fact]
	public void NothingMovesScoresOrSpawnsWhileTimeIsStopped()
	{
		Do("tap Player");
		// ShowOverPanel stops time; at a scale of 0 Time.time stays put, so no Invoke falls due in
		// 700 frames.
		Do("press ShowOverPanel");
		float y = Player.transform.position.y;
		Do("tap Candy");
		Do("wait 700");
		Assert.Equal(y, Player.transform.position.y);
		Assert.Equal("0", Score.ScoreText.text);
		Assert.Equal(1, Count("Candy(Clone)"));
		Assert.Null(Tagged("PowerUp"));
	}
}
