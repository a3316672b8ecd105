using UnityEngine;

public class donSleep : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Keeps the display from dimming or locking while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
