/*
 * Keeps a spawner distanceFromPlayer ahead of the player and spawns a random vehicle at its x and
 * z once at start, then each time count passes 500.
 */
using UnityEngine;

public class Vehicles_Emitter_Holder : MonoBehaviour {
	public GameObject player;
	public float distanceFromPlayer = 60;
	private float time;
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	public float count;
	
	public void Start () {
		player = GameObject.Find("Player");
		time = Random.Range(4,6);
		Emitt();
	}
	
	public void Update () {
		Vector3 holderPosition = transform.position;
		holderPosition.z = player.transform.position.z + distanceFromPlayer;
		transform.position = holderPosition;
		// At a speed of 50, count gains 25 per second, so a vehicle comes about every 20 seconds.
		count = count + Player_Handle.speed * 0.5f * Time.deltaTime;
		if(count > 500f) Emitt();
	}
	
	public void Emitt () {
			if(!Controller.crashed && Controller.canPlay == true) {
			GameObject vehicle_Clone;
			vehicle_Clone = (GameObject)Instantiate(vehicles[Random.Range(0,vehiclesQTY)]);
			Vector3 clonePosition = vehicle_Clone.transform.position;
			clonePosition.x = transform.position.x;
			clonePosition.z = transform.position.z;
			vehicle_Clone.transform.position = clonePosition;
			}
		// count resets even when the spawn is skipped, so a blocked spawn waits for the next 500.
		count = 0f;
	}
}
