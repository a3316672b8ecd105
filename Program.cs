// The engine's part: the scene, Start and the frames.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds a scene of blocks, ball, wall, paddle, floor and menu, then plays it one word per frame
/// and returns a status line after each.
/// </summary>
public class Program {

	public static GameObject ball, menu, quit;

	public static void Main(string[] args) {
		// Prints when Application.Quit raises the event, so a quit shows in the output.
		Application.quitting += () => Console.WriteLine("quitting");
		Load();
		foreach (var frame in args) Console.WriteLine(Play(frame));
	}

	public static void Load() {
		var explosion = new GameObject("explosion"); // prefabs, not in play
		explosion.AddComponent<Renderer>();
		var powerup = new GameObject("powerup");
		// The two prefabs are dropped from the scene list, so they get no Start, are not counted
		// as powerups and are not found by Play; the blocks still hold references to them.
		GameObject.all.Clear();
		// Statics outlive a scene, so a second Load must reset them.
		ScoreScript.Score = 0;
		ScoreScript.Lives = 3;
		foreach (var type in Enum.GetValues<blockScript.BlockType>())
			for (var i = 0; i < 10; i++) {
				var block = new GameObject(type.ToString());
				block.AddComponent<Renderer>();
				block.AddComponent<Collider>();
				block.AddComponent<AudioSource>();
				var script = block.AddComponent<blockScript>();
				script.blockType = type;
				script.explosion = explosion;
				script.powerup = powerup;
				script.shatter = new AudioClip { name = "shatter" };
			}
		ball = new GameObject("ball") { tag = "Ball" };
		ball.AddComponent<Rigidbody>().velocity = new(0, -20, 0);
		ball.AddComponent<AudioSource>();
		var controller = ball.AddComponent<ballController>();
		controller.wallSound = new AudioClip { name = "wallSound" };
		controller.paddleSound = new AudioClip { name = "paddleSound" };
		new GameObject("wall") { tag = "Wall" };
		new GameObject("paddle") { tag = "Player" }.transform.position = new(-0.5f, 0, 0);
		new GameObject("floor") { tag = "BallLost" };
		quit = new GameObject("quit");
		menu = new GameObject("menu");
		menu.AddComponent<EndApp>().Quit = quit;
		menu.AddComponent<EndYesNo>().Quit = quit;
		menu.AddComponent<donSleep>();
		foreach (var o in GameObject.all) o.SendMessage("Start");
	}

	public static string Play(string frame) {
		// A word beginning with Bullet makes a fresh bullet the mover instead of the ball.
		var mover = frame.StartsWith("Bullet") ? new GameObject("bullet") { tag = "Bullet" } : ball;
		frame = frame.Replace("Bullet", "");
		var target = GameObject.all.Find(o => o.name == frame || o.tag == frame);
		// On a word that is no KeyCode, TryParse sets key to None, so a key stays down for one
		// frame only.
		Enum.TryParse(frame, out Input.key);
		if (target != null) {
			mover.SendMessage("OnCollisionEnter", new Collision { gameObject = target });
			target.SendMessage("OnCollisionEnter", new Collision { gameObject = mover });
		}
		else menu.SendMessage(frame);
		menu.SendMessage("Update");
		var v = ball.GetComponent<Rigidbody>().velocity;
		return $"score {ScoreScript.Score} lives {ScoreScript.Lives} ball ({v.x:0.##}, {v.y:0.##}) speed {MathF.Sqrt(v.x * v.x + v.y * v.y):0.##} "
			+ $"{(ball.activeSelf ? "in" : "out of")} play, blocks {GameObject.all.Count(o => o.GetComponent<blockScript>() != null)}, "
			+ $"powerups {GameObject.all.Count(o => o.name == "powerup")}, quit {(quit.activeSelf ? "open" : "closed")}";
	}
}
