/*
 * Keeps a spawner distanceFromPlayer units ahead of the player. Every time seconds it spawns a
 * random vehicle from the first vehiclesQTY at its own x and z, provided play is on and nothing
 * has crashed.
 */
using UnityEngine;
using System.Collections;

public class RoadBlock_Emitter_Holder : MonoBehaviour {
	public GameObject player;
	public float distanceFromPlayer = 60;
	float time = 3;
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	
	
	public void Start () {
		player = GameObject.Find("Player");
		StartCoroutine(Emitt());
	}
	
	public void Update () {
		Vector3 holderPosition = transform.position;
		holderPosition.z = player.transform.position.z + distanceFromPlayer;
		transform.position = holderPosition;
	}
	
	public IEnumerator Emitt () {
		while(true) {
			yield return new WaitForSeconds(time);
			// The loop never ends, so while the flags block spawning it keeps waiting, and
			// spawning resumes once they allow it.
			if(!Controller.crashed && Controller.canPlay == true) {
			GameObject vehicle_Clone;
			vehicle_Clone = (GameObject)Instantiate(vehicles[Random.Range(0,vehiclesQTY)]);
			Vector3 clonePosition = vehicle_Clone.transform.position;
			clonePosition.x = transform.position.x;
			clonePosition.z = transform.position.z;
			vehicle_Clone.transform.position = clonePosition;
			}
		}
	}
}
