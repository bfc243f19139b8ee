/*
 * Main plays one run by sending the engine's messages by hand: it starts the loading script,
 * builds the play scene with a goal tagged Finish, puts the car over the start line, then sends
 * 2150 controller updates before the car reaches the goal. At the end it prints the loaded level
 * and the stored best time. playGame builds the scene and shares car, controller and arrow through
 * static fields.
 */
using UnityEngine;

// Plays the engine's part for the scripts.
public class Program {
	public static GameObject car, controller, arrow;

	public static void Main () {
		new GameObject("Loading").AddComponent<Loading>().gameObject.SendMessage("Start", null);
		GameObject goal=new GameObject("Goal") { tag="Finish" };
		playGame(goal);
		car.SendMessage("OnTriggerEnter", new GameObject("Start").AddComponent<Collider>());
		// Each later Update adds 0.02 times Time.timeScale, so at scale 1 the 2150 frames add 43
		// s.
		Time.unscaledDeltaTime=0.02F;
		for (int frame=0; frame<2150; frame++) controller.SendMessage("Update", null);
		car.SendMessage("OnTriggerEnter", goal.AddComponent<Collider>());
		Debug.Log("Level: " + Application.loadedLevelName);
		Debug.Log("Best time: " + PlayerPrefs.GetInt("time", 0));
	}

	// The scene "PlayGame".
	public static void playGame (params GameObject[] endPoints) {
		car=new GameObject("Car");
		controller=new GameObject("GameController");
		car.AddComponent<Finish_Line>();
		car.AddComponent<Failed_Script>();
		controller.AddComponent<LapTimer>();
		GameControllerScript game=controller.AddComponent<GameControllerScript>();
		game.endPoints=endPoints;
		game.arrowObj=arrow=new GameObject("Arrow");
		// The Start messages go out only after endPoints and arrowObj are assigned.
		car.SendMessage("Start", null);
		controller.SendMessage("Start", null);
	}
}
