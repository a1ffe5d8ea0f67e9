using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The game's state is static, as in the engine: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, with the race playing and the device at its defaults.</summary>
public abstract class SceneTest {
	protected SceneTest () {
		Host.Reset();
		Random.seed = 1;
		Controller.Player = 1; Controller.level = 1; Controller.controls = null; Controller.canPlay = true;
		Controller.crashed = Controller.police = Controller.magnet = Controller.showingQuestion = false;
		Controller.levelPositionZ = 0;
		Player_Handle.speed = Player_Handle.acceleration = 0; Player_Handle.crashed = false;
		Input.touches = new Touch[0]; Input.keyDown = KeyCode.None; Application.loadedLevel = 0;
		Screen.width = 1920; Screen.height = 1080; Screen.orientation = ScreenOrientation.Landscape;
	}

	protected static GameObject Prefab (string name) => Host.Place(name, prefab: true);

	protected static void Run (float seconds) {
		for (float time = 0; time < seconds; time += 0.25f) Host.Frame(0.25f);
	}

	protected static bool InScene (GameObject o) => Host.Scene().Contains(o);
}

/// <summary>Test probe: records the messages that its object receives.</summary>
public class Recorder : MonoBehaviour {
	public List<string> got = new List<string>();
	public void Crash () => got.Add("Crash");
	public void Surpass () => got.Add("Surpass");
	public void Look () => got.Add("Look");
}
