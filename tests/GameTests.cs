/*
 * Drives the game scripts through the stub engine under xUnit. Each test builds objects with Make,
 * advances time with Engine.Step, then checks text fields, loadedScene, the static Score fields,
 * PlayerPrefs and the Advertisement counters. Before every test, the constructor lets the queued
 * load of "Test" land in Step(0), which drops every object not marked kept. Kept objects, Time and
 * Input.touches carry over from one test to the next.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.Engine;
using static UnityEngine.SceneManagement.SceneManager;
using static Xunit.Assert;

// The engine is static, so each test starts from an empty scene.
public class GameTests
{
	public GameTests()
	{
		LoadScene("Test");
		Step(0);
		Score.points = 0;
		Score.survival = false;
	}

	/// <summary>
	/// Always makes a new object, so for a repeated name Find later gives the first active one.
	/// </summary>
	static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	static U Make<T, U>(string name) where T : Component, new() where U : Component, new() => Make<T>(name).gameObject.AddComponent<U>();

	[Fact]
	public void Steering()
	{
		Make<Camera>("Main Camera").orthographicSize = 4.5f;
		var mouse = Make<MouseControl>("Mouse").transform;
		// The right edge at mid height maps to world (8, 0): (1600 / 1600 − 0.5) × 9 × 16 / 9 = 8.
		Input.touches.Add(new Touch { position = new Vector2(1600, 450) });
		Step(0.1f);
		Equal(0.5f, mouse.position.x, 4);
		Equal(1, mouse.rotation.z, 4);
		Score.points = 80;
		Step(0.1f);
		// The expected step grows from 0.5 to 0.8 per tenth of a second once points reach 80.
		Equal(1.3f, mouse.position.x, 4);
	}

	[Fact]
	public void ClassicLevel()
	{
		var food = Make<Win>("Food").transform;
		Make<Eating, Collider2D>("Piece").transform.parent = food;
		Make<Collider2D>("Mouse");
		var clock = Make<timer, Text>("Clock");
		Step(1);
		Equal("Test", loadedScene);
		Step(1);
		Equal("Win", loadedScene);
		Equal("23", clock.text);
		Make<timer, Text>("Clock");
		Step(26);
		Equal("Lose", loadedScene);
	}

	[Fact]
	public void Survival()
	{
		Score.points = 40;
		var score = Make<DisplayScore, Text>("Score");
		var clock = Make<timer1, Text>("Time");
		Make<Collider2D>("Mouse");
		Make<Eating1, Collider2D>("Cheese");
		Step(1);
		Step(1);
		True(Score.survival);
		Equal("Score:10", score.text);
		Equal("31", clock.text);
		Step(32);
		Equal("End", loadedScene);
	}

	[Fact]
	public void CheeseSpawn()
	{
		var spawner = Make<spawn>("Spawner");
		spawner.cheese = new GameObject("Cheese");
		spawner.cheese.SetActive(false);
		var first = new GameObject("Slot").transform;
		first.parent = spawner.transform;
		new GameObject("Slot").transform.parent = spawner.transform;
		Step(1);
		var cheese = GameObject.Find("Cheese(Clone)").transform;
		// The template is inactive, so Find returns the clone, which is expected under the first
		// Slot.
		True(cheese.parent == first && Math.Abs(cheese.position.x) <= 8 && Math.Abs(cheese.position.y) <= 4.5);
		for (int i = 0; i < 2; i++)
		{
			// The Destroy takes effect at the end of the next Step, which also unparents the
			// clone; the first slot is then expected to stay empty on the first round and to hold
			// a new cheese on the second.
			GameObject.Destroy(GameObject.Find("Cheese(Clone)"));
			Step(1);
			Step(1);
			Equal(i, first.childCount);
		}
	}

	[Fact]
	public void Cat()
	{
		Make<Collider2D>("Cheese");
		Make<CatAIanim, Collider2D>("Cat");
		Step(1);
		Equal("Test", loadedScene);
		Make<Collider2D>("Mouse");
		Step(1);
		Equal("Lose", loadedScene);
		Score.survival = true;
		Make<Collider2D>("Mouse");
		Make<CatAIanim, Collider2D>("Cat");
		Step(1);
		Equal("End", loadedScene);
	}

	[Fact]
	public void HighScore()
	{
		File.Delete("PlayerPrefs.txt");
		// Each pair is a score and the high score expected on screen: 30 sets the record, 20
		// leaves it at 30, and 50 replaces it and ends up stored under Runrun.
		foreach (var (points, shown) in new[] { (30, 0), (20, 30), (50, 30) })
		{
			Score.points = points;
			var text = Make<DisplayHighscore, Text>("HighScore");
			Step(1);
			Equal("Previous HighScore:" + shown, text.text);
		}
		Equal(50, PlayerPrefs.GetInt("Runrun"));
	}

	[Fact]
	public void Menus()
	{
		var level = Make<LevelMgr>("Level");
		level.pausemenu = new GameObject("Pause Menu");
		Step(1);
		level.pause();
		True(Time.timeScale == 0 && level.pausemenu.activeSelf);
		level.pause();
		True(Time.timeScale == 1 && !level.pausemenu.activeSelf);
		level.Loadlvl("Level 2");
		Step(1);
		Equal("Level 2", loadedScene);

		int ads = Advertisement.shown;
		foreach (bool ready in new[] { false, true })
		{
			Advertisement.ready = ready;
			var back = Make<backbutton>("Back");
			for (int i = 0; i < 2; i++)
			{
				// Keys are cleared at the end of each Step, so Escape must be pressed anew each
				// time.
				Input.keysDown.Add(KeyCode.Escape);
				Step(1);
				// Expects one ad per screen, and only when ads are ready, plus a quit on the
				// second press.
				True(Advertisement.shown - ads == (ready ? 1 : 0) && Application.quitRequested == (i == 1));
			}
			back.gameObject.SetActive(false);
			Application.quitRequested = false;
		}
		Make<nopauseman>("Menu").Exit();
		True(Application.quitRequested && Advertisement.shown == ads + 2);
	}

	[Fact]
	public void MusicAndKeptObjects()
	{
		var music = Make<DontDestroy, AudioSource>("Game Music");
		Make<Score>("Keeper");
		var button = Make<StopMusic>("Music Button");
		Step(1);
		button.stopsmusic();
		False(music.enabled);
		button.startmusic();
		True(music.enabled);
		LoadScene("Level");
		Step(1);
		NotNull(GameObject.Find("Keeper"));
		Null(GameObject.Find("Music Button"));
		Make<DontDestroy>("Game Music");
		Step(1);
		music.gameObject.SetActive(false);
		// Expects the second Game Music to be gone, so hiding the first leaves none for Find.
		Null(GameObject.Find("Game Music"));
	}

	[Fact]
	public void LoadingScreen()
	{
		Make<loadinglevelman>("Loading");
		Step(0.1f);
		Step(2.8f);
		Equal("Test", loadedScene);
		Step(0.3f);
		Equal("Main Menu", loadedScene);
	}

	[Fact]
	public void Background()
	{
		var background = Make<Renderer>("Background");
		// The path climbs four folders up from the working directory of the test run.
		background.gameObject.AddComponent<Textureload>().imageAsset = new TextAsset { bytes = File.ReadAllBytes("../../../../example/background.png") };
		Step(0);
		Equal(16, background.material.mainTexture.width);
	}
}
