// Plays the engine's part: builds the scenes, runs a frame of 0.05 s for each input line and prints
// the scene's name and texts each time they change.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using static UnityEngine.Application;

public static class Program {
	public static void Main() => Play(Console.In, Console.Out);

	public static void Play(TextReader input, TextWriter output) {
		levels = [("Splash", Splash), ("Start", Menu), ("Main", Level)];
		LoadLevel("Splash");
		string shown = null, line;
		while ((line = input.ReadLine()) != null) {
			var p = line.Split(' ');
			// A line of exactly two numbers, such as "6.6 -3.8", holds the button down at that
			// point. An empty line or any other line releases it, so a click lasts one frame.
			Input.held = p.Length == 2 && float.TryParse(p[0], out Input.mousePosition.x) && float.TryParse(p[1], out Input.mousePosition.y);
			Frame(0.05f);
			// Lists the texts of active objects in the order the objects were added, each after a
			// space and with newlines flattened, as in "Start: HighScore 0". Hidden objects add
			// nothing.
			var now = levels[loadedLevel].name + ":" + string.Concat(objects.Where(o => o.activeSelf)
				.SelectMany(o => o.components.OfType<TextMesh>()).Select(t => " " + t.text.Replace('\n', ' ')));
			if (now != shown)
				output.WriteLine(shown = now);
		}
	}

	static void Splash() => new GameObject("Fade").AddComponent<Fade>();

	static void Menu() {
		var play = Box("Play", 0, 0);
		play.AddComponent<HighScoreMenu>().highscoretext = play.AddComponent<TextMesh>();
	}

	static void Level() {
		var ball = Box("Ball", 6.8f, -4);
		ball.AddComponent<BallMove>();
		var finish = Box("Finish", 4.8f, -4);
		finish.AddComponent<Finish>().ScoreText = finish.AddComponent<TextMesh>();
		var obstacle = Box("Obstacle", 0, 0);
		obstacle.AddComponent<ObstacleMover>();
		obstacle.AddComponent<OnTouch>();
		// Taken out of the scene so the template itself gets no frames, contacts or raycast hits,
		// and stays only as the Spawner's prefab.
		objects.Remove(obstacle);
		new GameObject("Spawner").AddComponent<create>().prefab = obstacle;
		var general = new GameObject("General").AddComponent<General>();
		general.Off = ball;
		var panel = general.GameOver = Box("Play", 0, 0);
		var score = panel.AddComponent<Score>();
		score.scoretext = panel.AddComponent<TextMesh>();
		score.highscoretext = panel.AddComponent<TextMesh>();
		// Hidden until shown, so its two score texts print nothing, and it is neither ticked nor
		// touched before then.
		panel.SetActive(false);
	}

	// Tagged with its name.
	static GameObject Box(string name, float x, float y) {
		var box = new GameObject(name) { tag = name };
		box.transform.position = new(x, y, 0);
		// The Collider is what lets the stub's raycasts and contacts find the box.
		return box.AddComponent<Collider>().gameObject;
	}
}
