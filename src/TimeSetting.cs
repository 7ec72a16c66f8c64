/*
 * Parses a string into a float and applies it as Unity's global time scale on every physics step.
 */
using UnityEngine;

public class TimeSetting : MonoBehaviour {

	public float timerSet = 0.2f;

	// Use this for initialization
	void Start () {
	}

	void FixedUpdate () {
		// Reapplied each fixed step, so timeScale changes made elsewhere get overwritten.
		Time.timeScale = timerSet;
	}

	public void SetCheckBoxValueTime(string myCheckBoxValTime) {
		if (myCheckBoxValTime != null) {
			timerSet = float.Parse(myCheckBoxValTime);
		}
	}
}
