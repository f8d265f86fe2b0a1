/*
 * Drives Program.Play with scripted input, one line per 0.05 s frame, then checks the printed
 * scene texts, the objects left in Application.objects and the values in PlayerPrefs. Every Run
 * starts again from the splash, because Play queues that level and the next frame clears all
 * objects. PlayerPrefs keeps its values across runs and tests, so a test either sets the keys it
 * reads or compares against values it read first.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	// The splash, a click on Play, and the frame that loads Main.
	static readonly string Main = new string('\n', 19) + "0 0\n\n";

	static string Run(string frames) {
		var output = new StringWriter();
		Program.Play(new StringReader(frames), output);
		return output.ToString();
	}

	[Fact]
	public void SplashOpensTheMenuAfterNineTenthsOfASecond() {
		Assert.Equal("Splash:\n", Run(new string('\n', 19)));
		Assert.Empty(Application.objects);
		Assert.Contains("Start:", Run(new string('\n', 20)));
	}

	[Fact]
	public void MenuClearsTheScoreAndIgnoresAClickOffPlay() {
		PlayerPrefs.SetInt("Score", 3);
		// A click at 2 0 misses Play, because the stub's ray only hits a box within 0.5 of its
		// centre on each axis, so the expected output ends on the menu.
		Assert.EndsWith("Start: HighScore " + PlayerPrefs.GetInt("highscore") + "\n", Run(Main.Replace("0 0", "2 0")));
		Assert.Equal(0, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void BallFollowsThePointerUntilItSlidesOff() {
		Run(Main + "6.6 -3.8\n5.6 -3.8\n");
		var ball = Application.objects.First(o => o.name == "Ball").transform.position;
		Assert.Equal((6.6f, -3.8f), (ball.x, ball.y));
	}

	[Fact]
	public void EightObstaclesSlideInFromTheRight() {
		// This query is lazy, so each use below reads the objects left by the most recent Run.
		var obstacles = Application.objects.Where(o => o.name == "Obstacle").Select(o => o.transform.position);
		Run(Main + new string('\n', 18));
		Assert.Equal([-2f, -1, 0, 1, 2, 3, 4, 5], obstacles.Select(p => p.y));
		Assert.All(obstacles, p => Assert.Equal(6.83f, p.x));
		Run(Main + new string('\n', 60));
		Assert.All(obstacles, p => Assert.InRange(6.83f - p.x, 0.5f, 4.875f));
	}

	[Fact]
	public void RoundThenHitShowsThePanelWhosePlayStartsANewRun() {
		PlayerPrefs.SetInt("highscore", 0);
		var runs = PlayerPrefs.GetInt("GameNo");
		Assert.EndsWith("HighScore 0\nMain: Score : 1 Score 1 HighScore 1\nMain: Score : 0\n",
			Run(Main + "6.4 -4\n6 -4\n5.6 -4\n\n6.8 -3.6\n6.8 -3.2\n6.8 -2.8\n6.4 -3.2\n6 -3.6\n5.6 -4\n0 0\n\n"));
		Assert.Equal((2, 1, 0), (PlayerPrefs.GetInt("GameNo") - runs, PlayerPrefs.GetInt("highscore"), PlayerPrefs.GetInt("Score")));
	}
}
