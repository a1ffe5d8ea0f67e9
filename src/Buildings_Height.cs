/*
 * When play is enabled, Start moves the building to a random height between -0.739 and 2.371.
 */
using UnityEngine;

public class Buildings_Height : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		if(Controller.canPlay == true) {
		Vector3 buildingPosition = transform.position;
		buildingPosition.y = Random.Range(-0.739f,2.371f);
		transform.position = buildingPosition;
		}
	}
}
