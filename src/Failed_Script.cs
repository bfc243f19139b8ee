/*
 * Touching Terrain pauses the game, flags level failure and shows an ad.
 */
using UnityEngine;

public class Failed_Script : MonoBehaviour {
	void OnTriggerEnter (Collider other){  
		if (other.gameObject.name == "Terrain") {
			Time.timeScale=0.0000f;
			LapTimer.isLevelFailed=true;
			AdManager.showUnityAd();
		}
	}
}
