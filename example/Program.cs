// The start: plays the engine's part for one survival round, a line of input a second.
using System;
using System.IO;
using System.Linq;
using static UnityEngine.SceneManagement.SceneManager;
using UnityEngine;
using UnityEngine.UI;

// With the stub's 1600 by 900 screen, size 4.5 maps touch x 0..1600 to world x −8..8 and touch y
// 0..900 to world y −4.5..4.5.
Add<Camera>("Main Camera").orthographicSize = 4.5f;
Add<Score>("Game");
Add<Renderer>("Background");
Add<Textureload>("Background").imageAsset = new TextAsset { bytes = File.ReadAllBytes("example/background.png") };
var score = Add<Text>("Score");
Add<DisplayScore>("Score");
var time = Add<Text>("Time");
Add<timer1>("Time");
Add<Collider2D>("Mouse");
var mouse = Add<MouseControl>("Mouse").transform;
Add<Collider2D>("Cat").transform.position = new Vector3(6, 3, 0);
Add<CatAIanim>("Cat");
Add<Collider2D>("Cheese");
var spawner = Add<spawn>("Spawner");
spawner.cheese = Add<Eating1>("Cheese").gameObject;
// While inactive, the template is skipped by Find and gets no updates or collisions from the
// engine.
spawner.cheese.SetActive(false);
for (int slot = 0; slot < 3; slot++)
	new GameObject("Slot").transform.parent = spawner.transform;

// Each input line is one second of 60 frames, and the loop ends when a scene load lands at the end
// of a Step.
while (loadedScene == null)
{
	// A line that is not two numbers, or the end of input, leaves that second without a touch.
	var touch = Console.ReadLine()?.Split();
	Input.touches.Clear();
	if (touch?.Length == 2)
		Input.touches.Add(new Touch { position = new Vector2(float.Parse(touch[0]), float.Parse(touch[1])) });
	for (int frame = 0; frame < 60 && loadedScene == null; frame++)
		Engine.Step(1f / 60);
	var cheeses = spawner.transform.Cast<Transform>().SelectMany(slot => slot.Cast<Transform>());
	Console.WriteLine($"{score.text}  time {time.text}  mouse {Show(mouse)}  cheese {string.Join(" ", cheeses.Select(Show))}");
}
Console.WriteLine(loadedScene);
var end = Add<Text>("HighScore");
Add<DisplayHighscore>("HighScore");
// This one Step gives the new display its Awake and Start.
Engine.Step(1f / 60);
Console.WriteLine(end.text);

// Reuses an active object of that name, so repeated names share one object.
static T Add<T>(string name) where T : Component, new() => (GameObject.Find(name) ?? new GameObject(name)).AddComponent<T>();

static string Show(Transform t) => $"({t.position.x:0.00}, {t.position.y:0.00})";
