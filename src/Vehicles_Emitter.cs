/*
 * After 0.2 seconds, spawns one random vehicle at this emitter's x and z if play is on and nothing
 * has crashed; otherwise it may destroy itself.
 */
using UnityEngine;
using System.Collections;

public class Vehicles_Emitter : MonoBehaviour {
	float time;
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	
	public IEnumerator Start () {
		yield return new WaitForSeconds(0.2f);
		// Range(1,10) yields 1 to 9, so eight emitters in nine try to spawn and the ninth is
		// destroyed.
		if(Random.Range(1,10) < 9) {
			
			
			if(!Controller.crashed && Controller.canPlay == true) {
			GameObject vehicle_Clone;
			vehicle_Clone = (GameObject)Instantiate(vehicles[Random.Range(0,vehiclesQTY)]);
			Vector3 clonePosition = vehicle_Clone.transform.position;
			clonePosition.x = transform.position.x;
			clonePosition.z = transform.position.z;
			vehicle_Clone.transform.position = clonePosition;
			}
		
		} else Destroy(gameObject);
	}
}
