/*
 * Drives the scripts through Program's scene builder and checks what they leave in statics,
 * PlayerPrefs and the ad count. meet hands the car a trigger or a collision from a named,
 * optionally tagged object. lap runs ten timed updates and then finishes at a Finish goal. Tests
 * reset the prefs, time scale and counters they assert on, because those statics outlive each
 * test.
 */
using UnityEngine;
using Xunit;
using static Program;

// The scripts share static state, so the tests share one class.
public class GameTests {

	public GameTests () { playGame(new GameObject("Goal")); }

	static void meet (string name, bool trigger, string tag=null) {
		GameObject other=new GameObject(name) { tag=tag };
		if (trigger) car.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
		else car.SendMessage("OnCollisionEnter", new Collision { gameObject=other });
	}

	[Fact]
	public void LoadingOpensPlayGame () {
		Main();
		Assert.Equal("PlayGame", Application.loadedLevelName);
	}

	[Fact]
	public void TheArrowPointsAtTheCurrentGoal () {
		GameObject first=new GameObject("Goal 1"), second=new GameObject("Goal 2");
		second.transform.position=new Vector3(10, 0, 0);
		LapTimer.currentLevel=1;
		playGame(first, second);
		LapTimer.currentLevel=0;
		controller.SendMessage("Update", null);
		// Turned half round, its z points away from the goal.
		Quaternion q=arrow.transform.rotation;
		// 2(xz+wy) is the x part of the arrow's forward axis, so below -0.9 means it faces almost
		// straight down minus x, with the second goal at x=10.
		Assert.True(!first.activeSelf && second.activeSelf && 2*(q.x*q.z+q.w*q.y)<-0.9F);
	}

	static int lap (float seconds, bool trigger) {
		playGame(new GameObject("Goal"));
		// Ten frames of seconds/10 give totTime about seconds at scale 1. The test expects 42
		// stored from 42.7, and the slower 50 s lap still leaves 42.
		Time.unscaledDeltaTime=seconds/10;
		for (int frame=0; frame<10; frame++) controller.SendMessage("Update", null);
		meet("Goal", trigger, "Finish");
		return PlayerPrefs.GetInt("time", 0);
	}

	[Fact]
	public void AFinishKeepsTheBestTime () {
		AdManager.adsShown=0;
		Time.timeScale=1;
		PlayerPrefs.SetInt("time", 0);
		Assert.Equal(42, lap(42.7F, false));
		Assert.Equal(42, lap(50, true));
		Assert.Equal(30, lap(30.2F, false));
		Assert.True(LapTimer.isTimeUp && LapTimer.isLevelComp && AdManager.adsShown==3);
	}

	[Fact]
	public void TheTerrainFailsTheLevel () {
		AdManager.adsShown=0;
		meet("Road", true);
		Assert.False(LapTimer.isLevelFailed);
		meet("Terrain", true);
		Assert.True(Time.timeScale==0 && LapTimer.isLevelFailed && AdManager.adsShown==1);
	}

	[Fact]
	public void TheStartLineAndGroundAreTracked () {
		meet("Start", true);
		Assert.Equal("1", PlayerPrefs.GetString("start"));
		meet("Start", false);
		meet("Road", true, "ground");
		Assert.True(PlayerPrefs.GetString("start")=="" && LapTimer.isGround);
		meet("Terrain", false);
		Assert.False(LapTimer.isGround);
	}
}
