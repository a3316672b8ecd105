/*
 * Holds score and lives as statics shared by every script.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour {

	public static int Score;
	public static int Lives=3;
	public static void addScore(int score){
		Score += score;
	}
}
