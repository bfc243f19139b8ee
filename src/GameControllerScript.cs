/*
 * Shows only the endpoint for the current level and keeps an arrow pointing at it.
 */
using UnityEngine;

public class GameControllerScript : MonoBehaviour {

	public GameObject[] endPoints;
	public GameObject arrowObj;
	private Transform currentEndPoint;
	void Start () {

		removeAllPoint ();
		// LapTimer.currentLevel is used as a zero-based index into endPoints, so it must be below
		// its length.
		currentEndPoint=endPoints[LapTimer.currentLevel].transform;
		currentEndPoint.gameObject.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		arrowObj.transform.LookAt (currentEndPoint.position);
		arrowObj.transform.Rotate (new Vector3 (15.0F, 180.0F, 0.0F));
	}

	void removeAllPoint(){
		for (int t=0; t<endPoints.Length; t++) {
			endPoints[t].SetActive(false);
		}
	}

}
