/*
 * Tracks the car's contact with the start marker, ground and terrain, and on reaching the finish
 * saves a best lap time and ends the level. Trigger and collision contacts run the same checks,
 * writing shared static flags on LapTimer and values in PlayerPrefs.
 */
using UnityEngine;

public class Finish_Line : MonoBehaviour {

	public static int currentpoint=1;
	public static int prepoint=1;
	private string key="Check_Point";
	private string wrongMsg=string.Empty;
	public GUIText notificationMassage;
	private int blickCounter;
	// Use this for initialization
	void Start () {
		// Clears the stored checkpoint and start values so each run begins without leftovers from
		// a previous one.
		PlayerPrefs.SetString (key, string.Empty);
		PlayerPrefs.SetString ("start", string.Empty);
		currentpoint = 1;
		prepoint = 1;
		InvokeRepeating ("blickWrongText", 0, 0.3F);
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "Start") {
			PlayerPrefs.SetString("start","1");
		}
		if (other.gameObject.tag == "ground") {
			LapTimer.isGround=true;
		}
		
		if (other.gameObject.name == "Terrain") {
			LapTimer.isGround=false;
		}
		if (other.gameObject.tag == "Finish") {
			
			string strP=PlayerPrefs.GetString(key);
			
			int BestTime = PlayerPrefs.GetInt("time" , 0);
			// A stored best of 0 means no time is saved yet, so the first finish always records;
			// e.g. best 95 and totTime 90.7 store 90, as the cast truncates.
			if (LapTimer.totTime<=BestTime || BestTime==0)
			{
				PlayerPrefs.SetInt("time" , (int)LapTimer.totTime);
			}
			
			
			LapTimer.isTimeUp=true;
			LapTimer.isLevelComp=true;
			AdManager.showUnityAd();
			Debug.Log(strP);
			
			
		}
		
	}

	void removeMassage(){
		notificationMassage.text=string.Empty;
	}

	void blickWrongText(){
	}
	
	void OnCollisionEnter(Collision col){
		if (col.gameObject.name == "Start") {
			PlayerPrefs.SetString("start",string.Empty);
		}
		if (col.gameObject.tag == "ground") {
			LapTimer.isGround=true;
		}
		
		if (col.gameObject.name == "Terrain") {
			LapTimer.isGround=false;
		}
		if(col.gameObject.tag == "Finish")
		{
			
			string strP=PlayerPrefs.GetString(key);
			
			int BestTime = PlayerPrefs.GetInt("time" , 0);
			if (LapTimer.totTime<=BestTime || BestTime==0)
			{
				PlayerPrefs.SetInt("time" , (int)LapTimer.totTime);
			}
			
			
			LapTimer.isTimeUp=true;
			LapTimer.isLevelComp=true;
			AdManager.showUnityAd();
			Debug.Log(strP);
			
			
		}
		
	}
 
}
