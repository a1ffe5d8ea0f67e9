/*
 * Drives the race scripts one at a time through Host frames on small scenes built in each test,
 * checking their effects on Controller, on positions and on Host.spawned. Prefabs stand in for the
 * templates the scripts copy, and a player with no Player_Handle moves only where the test sets
 * it. Run(n) gives 4n frames of 0.25 s, and the seed set in SceneTest keeps the random picks
 * repeatable.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest {
	[Theory, InlineData("Swipe", "SwipeControls"), InlineData("Buttons", "ButtonControls")]
	public void PlayPutsTheChosenControlsAndTheFinishLineInTheSceneAndStartsTheRace (string controls, string shown) {
		Controller.canPlay = false;
		Controller.controls = controls;
		Host.Place("Player", "Player");
		var play = Host.Place("Play").AddComponent<Button_Play>();
		play.level_show = Prefab("LevelShow");
		play.gui_swipe = Prefab("SwipeControls");
		play.gui_buttons = Prefab("ButtonControls");
		play.finishline = Prefab("FinishLine");
		// Button is called directly, and the frame then carries out its Destroy of the Play
		// object, so Find no longer sees it.
		play.Button();
		Host.Frame(0.25f);
		Assert.True(Controller.canPlay);
		// Keys come back in the order the copies were first made, since nothing is ever removed
		// from spawned.
		Assert.Equal(new[] { "LevelShow", shown, "FinishLine" }, Host.spawned.Keys);
		Assert.Null(GameObject.Find("Play"));
	}

	[Theory, InlineData(3, 2000), InlineData(13, 100)]
	public void FinishLineStandsTheLevelsDistanceAheadAndThePlayerCrossingFirstWins (int level, int distance) {
		Controller.level = level;
		Controller.police = true;
		var player = Host.Place("Player", "Player", z: 5, width: 0.5f);
		player.AddComponent<Player_Handle>();
		var finishLine = Host.Place("FinishLine", width: 10, length: 4);
		finishLine.AddComponent<FinishLine>();
		// Host.Frame runs every Start before any Update, and this frame's Update moves the player
		// about 0.78 along z.
		Host.Frame(0.25f);
		Assert.Equal(5 + distance, finishLine.transform.position.z);
		// Next frame's Update moves the player about 1.56 more; the line's length of 4 gives a
		// reach of 5 on z, so the overlap still holds when triggers run.
		player.transform.position = finishLine.transform.position;
		Host.Frame(0.25f);
		Assert.Equal(level + 1, Controller.level);
		Assert.False(Controller.police || Controller.canPlay);
	}

	[Fact]
	public void AChallengerCrossingFirstMakesThePlayersArrivalLose () {
		var player = Host.Place("Player", "Player", width: 0.5f);
		player.AddComponent<Player_Handle>();
		Host.Place("FinishLine", width: 10, length: 4).AddComponent<FinishLine>();
		Host.Frame(0.25f);
		Host.Place("Challenger", "Challenger", z: 1000, width: 0.5f);
		// The challenger touches the line first and the race goes on.
		Host.Frame(0.25f);
		Assert.True(Controller.canPlay);
		player.transform.position = new Vector3(0, 0, 1000);
		Host.Frame(0.25f);
		// The player arriving second leaves the level unchanged.
		Assert.Equal(1, Controller.level);
		Assert.False(Controller.canPlay);
	}

	[Fact]
	public void EnteringACreatorSpawnsTheNextSegmentOnceAndLeavingADestructorRemovesItsSegmentASecondLater () {
		var segment = Prefab("Segment");
		var creator = Host.Place("Creator", z: 10, width: 4, parent: segment).AddComponent<Level_Creator>();
		// Level 1 picks among 6 segments; with the tests' seed the pick is the second.
		var other = Prefab("Other");
		creator.level = new[] { other, segment, other, other, other, other };
		creator.distance = 100;
		Host.Place("Destructor", z: 100, width: 4, parent: segment).AddComponent<Level_Destructor>();
		// This copy counts as the first Segment; its creator is at z 310 and its destructor at z
		// 400.
		var first = (GameObject)Object.Instantiate(segment);
		first.transform.position = new Vector3(0, 0, 300);
		var player = Host.Place("Player", "Player", z: 290, width: 0.5f);
		// The player enters the creator at 310 twice, yet only one new segment is made, 100 ahead
		// at 400.
		foreach (var z in new[] { 290, 310, 290, 310 }) {
			player.transform.position = new Vector3(0, 0, z);
			Host.Frame(0.25f);
		}
		Assert.Equal(2, Host.spawned["Segment"]);
		Assert.Equal(400, Host.Scene().Last(o => o.name == "Segment").transform.position.z);
		Assert.Equal(400, Controller.levelPositionZ);

		// Meeting the destructor at 400 and then leaving it at 405 sends Exit in the first frame
		// of Run(1); the segment is still there three frames later and gone in the frame after, a
		// second on.
		player.transform.position = new Vector3(0, 0, 400);
		Host.Frame(0.25f);
		player.transform.position = new Vector3(0, 0, 405);
		Run(1);
		Assert.True(InScene(first));
		Host.Frame(0.25f);
		Assert.False(InScene(first));
	}

	[Fact]
	public void EmittersSpawnAtTheirOwnPlaceOnlyWhilePlayingAndNotCrashed () {
		var car = Prefab("Car");
		// Each emitter stands at z 50 with the single Car prefab.
		void Emitter (float x) => Host.Place("Emitter", x: x, z: 50).AddComponent<Vehicles_Emitter>().vehicles = new[] { car };
		Controller.canPlay = false;
		Emitter(1);
		Run(0.5f);
		Controller.canPlay = true;
		Controller.crashed = true;
		Emitter(1);
		Run(0.5f);
		Assert.Empty(Host.spawned);
		Controller.crashed = false;
		Emitter(2);
		Run(0.5f);
		// The two emitters started while the flags blocked them stay quiet after the flags clear;
		// only the one started now spawns, hence Single.
		var spawned = Host.Scene().Single(o => o.name == "Car").transform.position;
		Assert.Equal((2f, 50f), (spawned.x, spawned.z));
	}

	[Fact]
	public void HolderKeepsAheadOfThePlayerAndSpawnsAgainOnceCountPassesFiveHundred () {
		Host.Place("Player", "Player", z: 10);
		var holder = Host.Place("Traffic").AddComponent<Vehicles_Emitter_Holder>();
		holder.vehicles = new[] { Prefab("Car") };
		// No Player_Handle runs here, so nothing changes this speed.
		Player_Handle.speed = 50;
		Run(20);
		// Eighty frames on, the holder is 60 ahead of the player's z 10, with one car made; the
		// next frame makes the second.
		Assert.Equal(70, holder.transform.position.z);
		Assert.Equal(1, Host.spawned["Car"]);
		Host.Frame(0.25f);
		Assert.Equal(2, Host.spawned["Car"]);
	}

	[Fact]
	public void CarsDriveAtEightStayInsideTheRoadAreRemovedTwoBehindThePlayerAndClearTheMiddle () {
		var player = Host.Place("Player", "Player");
		var car = Host.Place("Car", "Vehicle", x: 3.5f, z: 10);
		car.AddComponent<Vehicles>();
		var road = Host.Place("Road", x: 1.6f);
		Host.Place("Middle", x: 1.6f, z: 100, width: 0.6f, parent: road).AddComponent<Middle_Detector>();
		var right = Host.Place("Right", "Vehicle", x: 1.7f, z: 100, width: 0.5f);
		var left = Host.Place("Left", "Vehicle", x: 1.5f, z: 100, width: 0.5f);
		Run(1);
		// In one second the car goes 8 along z and comes in from x 3.5 to 2.5.
		Assert.Equal((2.5f, 18f), (car.transform.position.x, car.transform.position.z));
		// Both cars overlap the 0.6-wide middle at x 1.6 and are pushed off it on their own sides.
		Assert.True(right.transform.position.x > 1.7f && left.transform.position.x < 1.5f);

		Controller.canPlay = false;
		// The car at 18 is more than two behind z 30, but is removed only in a frame where the
		// race plays.
		player.transform.position = new Vector3(0, 0, 30);
		Host.Frame(0.25f);
		Assert.True(InScene(car));
		Controller.canPlay = true;
		Host.Frame(0.25f);
		Assert.False(InScene(car));
	}

	[Fact]
	public void FlaggedCarsFallingBehindSendOnePoliceCarThatClosesInHoldsOnThenGivesUp () {
		var player = Host.Place("Player", "Player", x: 1, z: 100);
		var got = player.AddComponent<Recorder>().got;
		var policeCar = Prefab("PoliceCar");
		policeCar.AddComponent<Police>();
		policeCar.AddComponent<Siren>();
		policeCar.AddComponent<AudioSource>();
		foreach (var x in new[] { 2f, 0.5f }) {
			var flagged = Host.Place("Car", "Vehicle", x: x, z: 90).AddComponent<Vehicles>();
			flagged.police = true;
			flagged.police_car = policeCar;
		}
		// One frame: one police car appears where the first flagged car stands, (2, 90), none for
		// the car at 0.5, and the player gets Look once.
		Host.Frame(0.25f);
		var police = Host.Scene().Single(o => o.name == "PoliceCar");
		Assert.Equal((2f, 90f), (police.transform.position.x, police.transform.position.z));
		Assert.Equal(new[] { "Look" }, got);
		Assert.True(Controller.police);

		Run(1);
		// After a second it has come near the player's x 1 and to under one behind z 100.
		Assert.InRange(police.transform.position.x, 0.8f, 1.2f);
		Assert.InRange(100 - police.transform.position.z, 0.6f, 0.8f);
		// With this acceleration set, the gap grows but stays under 1.6 for fourteen seconds.
		Player_Handle.acceleration = 2;
		Run(14);
		Assert.InRange(100 - police.transform.position.z, 1.25f, 1.55f);
		police.SendMessage("SirenStart", SendMessageOptions.DontRequireReceiver);
		Assert.True(police.GetComponent<AudioSource>().isPlaying);
		police.SendMessage("SirenStop", SendMessageOptions.DontRequireReceiver);
		Assert.False(police.GetComponent<AudioSource>().isPlaying);

		// Nine more seconds and the chase ends: the car is gone and the flag is cleared.
		Run(9);
		Assert.False(InScene(police));
		Assert.False(Controller.police);
		Assert.Equal(1, Host.spawned["PoliceCar"]);
	}

	[Fact]
	public void RoadBlocksDropEveryThreeSecondsSixtyAheadWhilePlayingAndNotCrashed () {
		Host.Place("Player", "Player", z: 10);
		var holder = Host.Place("RoadBlocks", x: 2.9f).AddComponent<RoadBlock_Emitter_Holder>();
		holder.vehicles = new[] { Prefab("RoadBlock") };
		// Twelve frames reach 3.0 s without a block; the thirteenth drops one at x 2.9, 60 ahead
		// of the player's z 10.
		Run(3);
		Assert.Empty(Host.spawned);
		Host.Frame(0.25f);
		var block = Host.Scene().Single(o => o.name == "RoadBlock").transform.position;
		Assert.Equal((2.9f, 70f), (block.x, block.z));
		// Twelve more frames bring the second, and after the crash none come.
		Run(3);
		Assert.Equal(2, Host.spawned["RoadBlock"]);
		Controller.crashed = true;
		Run(3);
		Assert.Equal(2, Host.spawned["RoadBlock"]);
	}
}
