/*
 * While a vehicle stays in the trigger, pushes it away from the parent's x at one unit per second:
 * rightward if it is right of centre, otherwise leftward, even when exactly centred.
 */
using UnityEngine;

public class Middle_Detector : MonoBehaviour {
	
	public void OnTriggerStay(Collider other){
		if(other.tag == "Vehicle") {
			if(other.transform.position.x > transform.parent.transform.position.x) {
				Vector3 otherPosition = other.transform.position;
				otherPosition.x = otherPosition.x + 1 * Time.deltaTime;
				other.transform.position = otherPosition;
			} else {
				Vector3 otherPosition = other.transform.position;
				otherPosition.x = otherPosition.x - 1 * Time.deltaTime;
				other.transform.position = otherPosition;
			}	
		}
	}
}
