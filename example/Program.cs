// The start: builds in code the race scene that the engine would load, presses Play, runs frames
// until the race is won, lost or crashed, and prints what happened.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>Arguments: the level (Controller.level) and the car (Controller.Player), 1 by default.</summary>
	public static void Main (string[] args) {
		System.Console.Write(Race(args.Length > 0 ? int.Parse(args[0]) : 1, args.Length > 1 ? int.Parse(args[1]) : 1));
	}

	/// <summary>Plays one race with the given level and car; the road's middle is at x 1.6.</summary>
	public static string Race (int level, int car) {
		Host.Reset();
		Controller.level = level;
		Controller.Player = car;
		var player = Host.Place("Player", "Player", x: 1.6f, width: 0.5f);
		player.AddComponent<Player_Handle>();

		var policeCar = Host.Place("PoliceCar", prefab: true);
		policeCar.AddComponent<Police>();
		policeCar.AddComponent<Siren>();
		policeCar.AddComponent<AudioSource>();
		var cars = new[] { Car(null), Car(policeCar) };

		// A segment 100 long: the next one spawns when the player enters its creator.
		var segment = Host.Place("Segment", x: 1.6f, prefab: true);
		var creator = Host.Place("Creator", x: 1.6f, z: 10, width: 4, parent: segment).AddComponent<Level_Creator>();
		// A level picks among its first levelQTY segments (12 at most); the stand-in draws nothing, so all are this one.
		creator.level = Enumerable.Repeat(segment, 12).ToArray();
		creator.distance = 100;
		Host.Place("Destructor", x: 1.6f, z: 100, width: 4, parent: segment).AddComponent<Level_Destructor>();
		Host.Place("Middle", x: 1.6f, z: 50, width: 0.6f, length: 100, parent: segment).AddComponent<Middle_Detector>();
		Host.Place("Building", x: -2, z: 50, parent: segment).AddComponent<Buildings_Height>();
		foreach (var (x, z) in new[] { (0.6f, 30f), (2.6f, 70f) }) {
			var emitter = Host.Place("Emitter", x: x, z: z, parent: segment).AddComponent<Vehicles_Emitter>();
			emitter.vehicles = cars;
			emitter.vehiclesQTY = cars.Length;
		}

		var traffic = Host.Place("Traffic", x: 1.6f, z: 60).AddComponent<Vehicles_Emitter_Holder>();
		traffic.vehicles = cars;
		traffic.vehiclesQTY = cars.Length;
		var roadBlock = Host.Place("RoadBlock", width: 0.6f, prefab: true);
		roadBlock.AddComponent<Vehicles_Collision_Detector>();
		Host.Place("RoadBlocks", x: 2.9f, z: 60).AddComponent<RoadBlock_Emitter_Holder>().vehicles = new[] { roadBlock };

		var finishLine = Host.Place("FinishLine", x: 1.6f, width: 10, prefab: true);
		finishLine.AddComponent<FinishLine>();
		var play = Host.Place("Play").AddComponent<Button_Play>();
		play.level_show = Host.Place("LevelShow", prefab: true);
		play.gui_swipe = Host.Place("SwipeControls", prefab: true);
		play.gui_buttons = Host.Place("ButtonControls", prefab: true);
		play.finishline = finishLine;
		Host.Place("AccelerationBar").AddComponent<Acceleration_Fill>();
		Host.Place("TopSpeedBar").AddComponent<TopSpeed_Fill>();
		Object.Instantiate(segment);

		play.Button();
		for (int frame = 0; frame < 30000 && Controller.canPlay && !Controller.crashed; frame++) Host.Frame(0.02f);
		string outcome = Controller.crashed ? "crashed" : Controller.canPlay ? "still racing at the frame cap" : Controller.level > level ? "won" : "lost";
		return $"level {level}, car {car}: {outcome} after {Time.time:0.0} s\n"
			+ $"player z {player.transform.position.z:0.0}, level now {Controller.level}\n"
			+ $"spawned: {Host.spawned["Segment"]} road segments, {Host.spawned.GetValueOrDefault("Car")} cars, "
			+ $"{Host.spawned.GetValueOrDefault("RoadBlock")} roadblocks, {Host.spawned.GetValueOrDefault("PoliceCar")} police chases\n"
			+ $"stat bars drawn: acceleration {GUI.drawn[0].width} px, top speed {GUI.drawn[1].width} px wide\n";
	}

	/// <summary>A car prefab; one with a police car to send is police-flagged.</summary>
	static GameObject Car (GameObject policeCar) {
		var car = Host.Place("Car", "Vehicle", width: 0.5f, prefab: true);
		var vehicles = car.AddComponent<Vehicles>();
		vehicles.police = policeCar != null;
		vehicles.police_car = policeCar;
		Host.Place("CrashTrigger", width: 0.5f, parent: car).AddComponent<Vehicles_Collision_Detector>();
		Host.Place("SurpassTrigger", width: 1.5f, parent: car).AddComponent<Surpass_Collision_Detector>();
		return car;
	}
}
