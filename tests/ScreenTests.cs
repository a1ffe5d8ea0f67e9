/*
 * Checks the scripts behind the screen: the magnet countdown, the stat bars, the building heights
 * and the menu buttons. Touches, keys, screen size and loaded level are set by hand through the
 * stubbed Input, Screen and Application, then one frame is run or a Button method is called
 * directly. Results are read from GUIText text, GUI.drawn rects, positions, AudioSource state and
 * Host.spawned.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest {
	[Fact]
	public void MagnetCountsDownFromTenThenTurnsOffAndRemovesItsObject () {
		var magnet = Host.Place("Magnet");
		var counter = Host.Place("Counter", parent: magnet);
		var text = counter.AddComponent<GUIText>();
		counter.AddComponent<Feature_Controller>();
		var shown = new List<string>();
		for (int frame = 0; frame < 60 && InScene(magnet); frame++) {
			Host.Frame(0.25f);
			// A frame that leaves the text null adds nothing, since LastOrDefault of the empty
			// list is null too, so the list must read 10 down to 0.
			if (shown.LastOrDefault() != text.text) shown.Add(text.text);
			if (InScene(magnet)) Assert.True(Controller.magnet);
		}
		Assert.Equal(Enumerable.Range(0, 11).Reverse().Select(n => n.ToString()), shown);
		Assert.False(Controller.magnet);
		Assert.False(InScene(magnet));
	}

	[Fact]
	public void StatBarsFollowTheCarInLandscapeAndTakeThePortraitRectUnlessEightHundredWide () {
		Controller.Player = 4;
		Host.Place("Acceleration").AddComponent<Acceleration_Fill>();
		Host.Place("TopSpeed").AddComponent<TopSpeed_Fill>();
		Screen.width = 960; Screen.height = 540;
		Host.Frame(0.25f);
		// The acceleration bar is drawn first, as its object was placed first; 170 and 140 are 340
		// and 280 times 960/1920.
		Assert.Equal(new[] { 170f, 140f }, GUI.drawn.Select(r => r.width));
		Screen.width = 540; Screen.height = 960; Screen.orientation = ScreenOrientation.Portrait;
		Host.Frame(0.25f);
		// The portrait rect's width is 1 at the scale 540/1920.
		Assert.Equal(540 / 1920f, GUI.drawn[0].width);
		Screen.width = 800;
		Host.Frame(0.25f);
		// At 800 wide the landscape width 340 returns, times 800/1920, about 141.67.
		Assert.Equal(340 * 800 / 1920.0, GUI.drawn[0].width, 3);
	}

	[Fact]
	public void BuildingsStartedWhilePlayingGetARandomHeightOthersKeepTheirs () {
		var raised = Host.Place("Building");
		raised.AddComponent<Buildings_Height>();
		raised.transform.position = new Vector3(0, 10, 0);
		Host.Frame(0.25f);
		Controller.canPlay = false;
		var kept = Host.Place("Building");
		kept.AddComponent<Buildings_Height>();
		kept.transform.position = new Vector3(0, 10, 0);
		// The first building started in the previous frame, so its Start does not run again; only
		// the new one starts while the race is stopped.
		Host.Frame(0.25f);
		Assert.InRange(raised.transform.position.y, -0.739f, 2.371f);
		Assert.Equal(10, kept.transform.position.y);
	}

	static Touch At (float x, TouchPhase phase) => new Touch { position = new Vector2(x, 10), phase = phase };

	static T MenuButton<T> (string name, float x) where T : Component, new() {
		var button = Host.Place(name);
		button.AddComponent<GUITexture>().pixelInset = new Rect(x, 0, 100, 50);
		button.AddComponent<AudioSource>();
		return button.AddComponent<T>();
	}

	[Fact]
	public void HomeAndRestartAnswerOnlyOneTouchEndingOverTheirTexture () {
		var home = MenuButton<ButtonHome>("Home", 0);
		home.ShowAds = Prefab("ShowAds");
		home.backGroundLoadingHome = Prefab("LoadingHome");
		var restart = MenuButton<ButtonRestart>("Restart", 200);
		restart.backGroundLoading = Prefab("Loading");
		// A touch that only began, one ending at 150 between the two textures, and two touches at
		// once: none of these is answered.
		foreach (var touches in new[] { new[] { At(50, TouchPhase.Began) }, new[] { At(150, TouchPhase.Ended) }, new[] { At(50, TouchPhase.Ended), At(250, TouchPhase.Ended) } }) {
			Input.touches = touches;
			Host.Frame(0.25f);
		}
		Assert.Empty(Host.spawned);
		Input.touches = new[] { At(50, TouchPhase.Ended) };
		// HitTest counts both edges, so 50 falls inside Home's 0 to 100.
		Host.Frame(0.25f);
		Assert.Equal(new[] { "ShowAds", "LoadingHome" }, Host.spawned.Keys);
		Assert.True(home.audio.isPlaying);
		Assert.False(restart.audio.isPlaying);
		Input.touches = new[] { At(250, TouchPhase.Ended) };
		Host.Frame(0.25f);
		Assert.Equal(1, Host.spawned["Loading"]);
		Assert.True(restart.audio.isPlaying);
	}

	[Fact]
	public void BackNextAndInstalledCheckDoNothingWhileAQuestionShows () {
		var back = Host.Place("Back").AddComponent<Button_Back>();
		back.loading = Prefab("Loading");
		var next = MenuButton<Button_Next>("Next", 0);
		var installed = Host.Place("Installed").AddComponent<CheckIfAppIsInstalled>();
		Application.loadedLevel = 3;
		Controller.showingQuestion = true;
		Input.keyDown = KeyCode.Escape;
		back.Button(); next.Button(); installed.Button();
		Host.Frame(0.25f);
		Assert.Empty(Host.spawned);
		Assert.Equal(3, Application.loadedLevel);

		Controller.showingQuestion = false;
		Host.Frame(0.25f);
		back.Button();
		// Two Loading copies by now, after one frame with Escape still down and one Button call.
		Assert.Equal(2, Host.spawned["Loading"]);
		next.Button();
		// Each goes one past the level loaded at the time: 3 to 4, then 4 to 5.
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(next.audio.isPlaying);
		installed.Button();
		Assert.Equal(5, Application.loadedLevel);
	}
}
