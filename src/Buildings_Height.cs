using UnityEngine;

public class Buildings_Height : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		if(Controller.canPlay == true) {
		// Float Range includes both ends; buildings keep their height unless canPlay is true.
		float float_hold_y = Random.Range(-0.739f,2.371f); 
		Vector3 buildingPosition = transform.position;
		buildingPosition.y = float_hold_y;
		transform.position = buildingPosition;
		}
	}
}
