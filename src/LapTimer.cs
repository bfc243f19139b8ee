/*
 * Holds the run's flags and elapsed time in shared statics: Start clears them, and each Update
 * adds scaled deltaTime until isTimeUp is set.
 */
using UnityEngine;

public class LapTimer : MonoBehaviour {

	public static int currentLevel;
	public static float totTime;
	public static bool isTimeUp, isLevelComp, isLevelFailed, isGround;

	void Start () {
		totTime = 0;
		isTimeUp = isLevelComp = isLevelFailed = isGround = false;
	}

	void Update () {
		if (!isTimeUp) {
			totTime += Time.deltaTime;
		}
	}
}
