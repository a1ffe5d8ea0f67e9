/*
 * Keeps a police car distance units behind the player in z and steers it toward the player's x. It
 * closes in while acceleration is low and settles near 1.4 while it is high. After 16 seconds it
 * falls back, and past 4 units it clears Controller.police and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class Police : MonoBehaviour {
	public GameObject player;
	public float distance = 1;
	public bool stop = false;
	
	public IEnumerator Start () {
		player = GameObject.Find("Player");
		yield return new WaitForSeconds(16);
		stop = true;
	}
	
	public void Update () {
		// SIDE
		if(transform.position.x   < player.transform.position.x-0.2f) {
			Vector3 policePosition = transform.position;
			policePosition.x = policePosition.x + 2 * Time.deltaTime;
			transform.position = policePosition;
		}
		
		if(transform.position.x >  player.transform.position.x+0.2f) {
			Vector3 policePosition = transform.position;
			policePosition.x = policePosition.x - 2 * Time.deltaTime;
			transform.position = policePosition;
		}
		
		// FOWARD
		float z = player.transform.position.z - distance;
		Vector3 forwardPosition = transform.position;
		forwardPosition.z = z;
		transform.position = forwardPosition;
		
		if(Controller.police == true && stop == false) {
		// Between 1.8 and 1.96 both branches run, so below 1.4 the changes cancel out, and above
		// 1.4 distance shrinks at 0.8 per second.
		if(Player_Handle.acceleration < 1.96f)
		  distance = distance - 0.4f *Time.deltaTime;
		  
		if(Player_Handle.acceleration > 1.8f) {
		if(distance < 1.4f)
		  distance = distance + 0.4f * Time.deltaTime;
		if(distance > 1.4f)
		  distance = distance - 0.4f *Time.deltaTime;
		}
		}
		
		if(stop == true) {
		distance = distance + 0.4f *Time.deltaTime;
		if(distance > 4) {Controller.police = false; Destroy(gameObject);}
		}
	}
}
