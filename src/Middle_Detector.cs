using UnityEngine;

public class Middle_Detector : MonoBehaviour {
	
	/// <summary>
	/// Pushes any vehicle inside this trigger sideways, away from the parent's x, at 1 unit per
	/// second.
	/// </summary>
	public void OnTriggerStay(Collider other){
		if(other.tag == "Vehicle") {
			if(other.transform.position.x > transform.parent.transform.position.x) {
				var float_hold_newPosition = other.transform.position.x + 1 * Time.deltaTime; 
				Vector3 otherPosition = other.transform.position;
				otherPosition.x = float_hold_newPosition;
				other.transform.position = otherPosition;
			} else {
				var float_hold_position = other.transform.position.x - 1 * Time.deltaTime; 
				Vector3 otherPosition = other.transform.position;
				otherPosition.x = float_hold_position;
				other.transform.position = otherPosition;
			}	
		}
	}
}
