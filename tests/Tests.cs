/*
 * Plays short games through Program and checks the printed text. LastFrame reloads the scene,
 * sends each space-separated word to the ball and then to Play, and keeps only the last frame's
 * sound prints and status line. Theory cases name the pieces that text must contain.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests {

	// Each word also goes to the ball, as from another script.
	static string LastFrame(string frames) {
		Program.Load();
		var output = new StringWriter();
		foreach (var frame in frames.Split()) {
			// A fresh writer each frame drops the output of earlier frames.
			Console.SetOut(output = new StringWriter());
			Program.ball.SendMessage(frame);
			output.Write(Program.Play(frame));
		}
		return output.ToString();
	}

	[Theory]
	[InlineData("Nothing", "quit closed")]
	[InlineData("Escape", "quit open")]
	[InlineData("Escape EndPopupClose", "quit closed")]
	[InlineData("EndPopupOpen", "quit open")]
	[InlineData("Wall Wall", "wallSound|speed 20.02 ")]
	[InlineData("Player", "paddleSound|(3.92, -19.61) ")]
	[InlineData("BallLost", "lives 2|speed 12 in play")]
	[InlineData("BallLost BallLost BallLost", "lives 0|out of play")]
	[InlineData("setBallSpeed", "(0, -12) ")]
	[InlineData("stopBall setBallSpeed Wall", "(0, 0) ")]
	[InlineData("White Red", "shatter|score 10 |blocks 88")]
	[InlineData("Gray Gray Gray Gray Gray Gray", "score 60 |blocks 88")]
	[InlineData("BulletBlue", "score 12 |blocks 89")]
	public void FramePlays(string frames, string expected) {
		var output = LastFrame(frames);
		foreach (var part in expected.Split('|')) Assert.Contains(part, output);
		// No bullet may remain in the scene after play.
		Assert.DoesNotContain(GameObject.all, o => o.tag == "Bullet");
	}

	[Fact]
	public void ScreenNeverSleepsAndAppQuitQuits() {
		var quitting = false;
		// The handler stays on the static event after this test ends.
		Application.quitting += () => quitting = true;
		LastFrame("AppQuit");
		Assert.True(quitting && Screen.sleepTimeout == SleepTimeout.NeverSleep);
	}

	[Fact]
	public void BrokenBlocksExplodeInTheirMaterialAndNowAndThenDropAPowerUp() {
		var powerups = 0;
		for (var round = 0; round < 5; round++) {
			// Each round reloads the scene and hits each listed colour ten times.
			LastFrame(string.Join(" ", Enumerable.Repeat("Red Green Blue Pink Orange Cyan Yellow White", 10)));
			powerups += GameObject.all.Count(o => o.name == "powerup");
		}
		Assert.InRange(powerups, 10, 100);
		// White is hit last, so the newest explosion copy should carry its material.
		Assert.Equal("Materials/blockWhite", GameObject.all.Last(o => o.name == "explosion").GetComponent<Renderer>().material.name);
	}
}
