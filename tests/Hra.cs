/*
 * Drives the example's scenes the way the host does, through Snimka.Spusti lines and bare
 * Engine.Frame calls, then checks the resulting state by object name and component. Level
 * re-registers and loads a scene, and Play adds the start of flight and a first set of obstacles
 * on top of it. Input a test sets by hand lasts one frame, except the mouse position, which
 * Input.Clear leaves alone.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scenes are the example's, run by the stand-in's frame; its state is static, so this one class runs serially.
public class Hra
{
	static GameObject Witch => GameObject.Find("Jezibaba");
	static Rigidbody2D Body => Witch.GetComponent<Rigidbody2D>();
	static string Text(string name) => GameObject.Find(name).GetComponent<GUIText>().text;
	/// <summary>
	/// Counts Transforms because every object has one; FindObjectsOfType skips inactive objects and
	/// prefabs, so only live objects count.
	/// </summary>
	static int Count(string name) => Object.FindObjectsOfType<Transform>().Count(t => t.name == name);

	// Runs lines of the example's input, each one frame.
	static void Run(string line, int times = 1)
	{
		for (int i = 0; i < times; i++)
			Snimka.Spusti(line);
	}

	static void Frames(int count) => Run("", count);

	// Loads the level and runs its first frame.
	static void Level(int level)
	{
		Sceny.Registruj();
		Application.LoadLevel(level);
		// The first frame only loads, since Engine.Frame builds the next scene at its end; the
		// second frame sends Start to the new behaviours.
		Frames(2);
	}

	// A started game with a set of obstacles ahead.
	static void Play()
	{
		Level(1);
		Run("space");
		Run("enter Generator");
	}

	[Fact]
	public void MenusShowTheHoveredButtonAndLoadTheirLevels()
	{
		Level(0);
		GUITextureMenu menu = Object.FindObjectsOfType<GUITextureMenu>()[0];
		// Set by hand rather than by a click line, so it stays for later frames; Options' rect
		// spans y 200 to 250, so the pointer is over it.
		Input.mousePosition = new Vector3(150, 220, 0);
		Frames(1);
		Assert.Same(menu.button_down, GameObject.Find("Options_tlacitko").GetComponent<GUITexture>().texture);
		Assert.Same(menu.button_up, GameObject.Find("Start_tlacitko").GetComponent<GUITexture>().texture);
		Assert.Same(menu.button_up, GameObject.Find("Exit_tlacitko").GetComponent<GUITexture>().texture);
		Assert.Equal(0, Application.loadedLevel);
		Run("click 150 220");
		Assert.Equal(2, Application.loadedLevel);
		// The click at 220 loaded the options scene, whose only button, Back, sits at y 100.
		Run("click 150 120");
		Assert.Equal(0, Application.loadedLevel);
		Run("click 150 320");
		Assert.Equal(1, Application.loadedLevel);
		Level(0);
		// Exit shares Back's y, so the same click now quits instead.
		Run("click 150 120");
		Assert.False(Engine.running);
		Engine.running = true;
	}

	[Fact]
	public void FlightStartsOnSpaceThenFallsNoseDown()
	{
		Level(1);
		Pohyb pohyb = Witch.GetComponent<Pohyb>();
		Frames(5);
		Assert.Equal(0, Witch.transform.position.y);
		Run("space");
		Assert.Equal(2.5f, Body.gravityScale);
		Assert.Equal(10, Body.velocity.y);
		Assert.True(pohyb.ohenmetly.activeSelf);
		// Forward speed is the same at another frame rate.
		Time.deltaTime = 0.01f;
		Engine.Frame();
		Time.deltaTime = 0.02f;
		Assert.Equal(3, Body.velocity.x, 4);
		Assert.False(pohyb.ohenmetly.activeSelf);
		Frames(30);
		Assert.True(Body.velocity.y < 0);
		Assert.True(Witch.transform.rotation.z < 0);
		Run("escape");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void OnAndroidATouchStartsAndFlaps()
	{
		Application.platform = RuntimePlatform.Android;
		try
		{
			Level(1);
			Run("space");
			Assert.Equal(0, Body.gravityScale);
			// Touches are cleared after the frame, so each array set here stands for one touch in
			// one frame.
			Input.touches = new Touch[1];
			Engine.Frame();
			Assert.Equal(2.5f, Body.gravityScale);
			Frames(5);
			Input.touches = new Touch[1];
			Engine.Frame();
			Assert.Equal(10, Body.velocity.y);
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	[Fact]
	public void CameraAndBordersTakeThePlayersX()
	{
		Level(1);
		Run("space");
		Frames(10);
		float x = Witch.transform.position.x;
		Assert.True(x > 0);
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		// Tuples compare the floats exactly, so the camera must take the player's very x.
		Assert.Equal((x, 0f, -10f), (camera.x, camera.y, camera.z));
		Vector3 border = GameObject.Find("Hranica_hore").transform.position;
		Assert.Equal((x, 12f), (border.x, border.y));
	}

	[Fact]
	public void ObstaclesHurtAndHeartsHealBelowFullHealth()
	{
		Play();
		// A hit takes 20 health, removes the obstacle it hit, leaving 9 of 10, and leaves one
		// particle burst; the bar's scale follows, 80 giving 0.8.
		Run("hit Prekazka(Clone)");
		Assert.Equal("Health: 80", Text("Zivot"));
		Assert.Equal(0.8f, GameObject.Find("Zivot").transform.localScale.x, 4);
		Assert.Equal(9, Count("Prekazka(Clone)"));
		Assert.Equal(1, Count("Castice(Clone)"));
		Run("enter Generator_srdiecok");
		Run("hit Srdce(Clone)");
		Assert.Equal("Health: 100", Text("Zivot"));
		Assert.Equal(9, Count("Srdce(Clone)"));
		Run("hit Srdce(Clone)");
		Assert.Equal("Health: 100", Text("Zivot"));
	}

	[Fact]
	public void DeathShowsGameOverAndPinsTheWitch()
	{
		Play();
		Run("hit Prekazka(Clone)", 4);
		Vector3 where = Witch.transform.position;
		Run("hit Prekazka(Clone)");
		Assert.Equal("Game over", Text("GameOver"));
		Assert.Null(Witch.GetComponent<SpriteRenderer>());
		Assert.Equal(1, Count("Hmla(Clone)"));
		Frames(5);
		Assert.Equal(0, Body.velocity.x);
		Assert.Equal(where, Witch.transform.position);
		Assert.NotNull(GameObject.Find("StartGameButtonPanel"));
		Run("hit Prekazka(Clone)");
		Assert.Equal("Health: 0", Text("Zivot"));
		// 100 frames are 2 seconds at the default deltaTime; the mist clone is gone by then.
		Frames(100);
		Assert.Equal(0, Count("Hmla(Clone)"));
	}

	[Fact]
	public void GameOverMenuRestartsOrGoesToTheMenu()
	{
		Play();
		// Scoring a gate before dying shows, by Score: 1 below, that the restarted game counts
		// from zero again.
		Run("enter Prekazka(Clone)");
		Run("hit Prekazka(Clone)", 5);
		// (150, 320) falls on Restart at y 300 of the game-over panel; (150, 220) below falls on
		// MainMenu at y 200.
		Run("click 150 320");
		Assert.Equal(1, Application.loadedLevel);
		// The click's own frame already built the reloaded scene; this frame sends Start to it.
		Engine.Frame();
		Run("space");
		Run("enter Generator");
		Run("enter Prekazka(Clone)");
		Assert.Equal("Score: 1", Text("Score"));
		Run("hit Prekazka(Clone)", 5);
		Run("click 150 220");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void GatesScoreOnceAndTheBestScoreIsKept()
	{
		// PlayerPrefs last for the whole run, so the stored best is set first to keep other tests'
		// scores out.
		PlayerPrefs.SetInt("highscore", 0);
		Play();
		Run("enter Prekazka(Clone)");
		Assert.Equal("Score: 1", Text("Score"));
		Run("enter Prekazka(Clone)");
		Assert.Equal("Score: 1", Text("Score"));
		Run("escape");
		// Escape loaded the menu within its own frame; this frame starts the Highscore script.
		Engine.Frame();
		Assert.Equal("Highscore: 1", Text("Highscore"));
		PlayerPrefs.SetInt("highscore", 5);
		Play();
		Run("enter Prekazka(Clone)");
		Run("escape");
		Engine.Frame();
		Assert.Equal("Highscore: 5", Text("Highscore"));
	}

	[Fact]
	public void GeneratorsLaySetsAheadAndSpeedTheWitchUp()
	{
		Level(1);
		Pohyb pohyb = Witch.GetComponent<Pohyb>();
		Run("enter Generator");
		Vector3[] copies = Object.FindObjectsOfType<ScoreScript>().Select(s => s.transform.position).ToArray();
		Assert.Equal(10, copies.Length);
		Assert.All(copies, p => Assert.True(p.x >= 50 && p.y >= -10 && p.y <= 10));
		Assert.Equal(165, pohyb.speed, 3);
		Assert.True(GameObject.Find("Generator").transform.position.x > 100);
		Run("enter Generator_srdiecok");
		Assert.Equal(10, Count("Srdce(Clone)"));
		Assert.True(GameObject.Find("Generator_srdiecok").transform.position.x > 100);
	}

	[Fact]
	public void RoadTilesMoveAheadAndTheCleanUpRemovesObstacles()
	{
		Level(1);
		float[] tiles = Object.FindObjectsOfType<Skrytie_prekazky>().Select(t => t.transform.position.x).ToArray();
		Assert.Equal((50, 10f, 500f), (tiles.Length, tiles.Min(), tiles.Max()));
		Run("enter Cesta(Clone)");
		Assert.Equal(25, GameObject.Find("Cesta(Clone)").transform.position.x);
		Run("enter Generator");
		Run("enter Cistic Prekazka(Clone)");
		Assert.Equal(9, Count("Prekazka(Clone)"));
	}

	[Fact]
	public void MusicPlaysOnWithoutRestarting()
	{
		Level(0);
		AudioSource music = GameObject.Find("Hudba").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		// Each frame adds deltaTime to a playing clip, so three steps show that no frame restarted
		// it.
		Frames(3);
		Assert.Equal(3 * Time.deltaTime, music.time, 4);
	}

	[Fact]
	public void Fire1ShootsABulletOneUnitAhead()
	{
		Level(1);
		Run("fire");
		GameObject bullet = GameObject.Find("Strela(Clone)");
		Assert.Equal(Witch.transform.position + Witch.transform.forward, bullet.transform.position);
		Assert.Equal(Witch.transform.forward * 5000 * Time.deltaTime, bullet.rigidbody.velocity);
		Assert.True(Witch.GetComponent<AudioSource>().isPlaying);
	}
}
