/*
 * Checks the player's car on its own: it drives only while the race plays, with acceleration
 * climbing to its cap, and a near miss then a crash reach the player as messages, after which it
 * stays put and gets no second crash.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : SceneTest {
	[Fact]
	public void PlayerDrivesOnlyWhilePlayingWithAccelerationRisingTowardTwo () {
		var player = Host.Place("Player", "Player").AddComponent<Player_Handle>();
		Controller.canPlay = false;
		Run(1);
		Assert.Equal(0, player.transform.position.z);
		Controller.canPlay = true;
		// Run(1) is four frames of 0.25 s, so acceleration is 0.5 and speed 12.5.
		Run(1);
		Assert.True(player.transform.position.z > 0);
		Assert.InRange(Player_Handle.acceleration, 0.1f, 1.9f);
		Assert.True(Player_Handle.speed > 0);
		// Forty more frames pass the sixteen that 4 s takes, so both sit at their caps.
		Run(10);
		Assert.Equal(2, Player_Handle.acceleration);
		Assert.Equal(50, Player_Handle.speed);
	}

	[Fact]
	public void NearMissThenCrashAndACrashedPlayerStaysPutWithNoSecondMessage () {
		Controller.canPlay = false;
		var player = Host.Place("Player", "Player", x: 0.8f, width: 0.5f);
		player.AddComponent<Player_Handle>();
		var got = player.AddComponent<Recorder>().got;
		var car = Host.Place("Car", "Vehicle");
		Host.Place("Crash", width: 0.5f, parent: car).AddComponent<Vehicles_Collision_Detector>();
		Host.Place("Surpass", width: 1.5f, parent: car).AddComponent<Surpass_Collision_Detector>();
		// At x 0.8 the doubled gap, 1.6, is under the 2 reach of the 0.5 player and the 1.5
		// Surpass box but not the 1 of the Crash box, so only the near miss fires.
		Host.Frame(0.25f);
		player.transform.position = new Vector3(0, 0, 0);
		Host.Frame(0.25f);
		Assert.Equal(new[] { "Surpass", "Crash" }, got);
		Assert.True(Player_Handle.crashed && Controller.crashed);

		player.transform.position = new Vector3(0, 0, 5);
		Host.Frame(0.25f);
		player.transform.position = new Vector3(0, 0, 0);
		Controller.canPlay = true;
		Run(1);
		Assert.Equal(2, got.Count);
		Assert.Equal(0, player.transform.position.z);
	}
}
