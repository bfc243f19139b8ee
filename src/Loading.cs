using UnityEngine;

public class Loading : MonoBehaviour {

	int n = 0;
	// Use this for initialization
	void Start () {
		// Loading starts on the first frame of this scene.
		Application.LoadLevel("PlayGame");
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log ("" + n);
				n++;
	}
}
