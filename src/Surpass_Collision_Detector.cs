/*
 * Sends Surpass to the player on entry, unless Player_Handle already reports a crash.
 */
using UnityEngine;

public class Surpass_Collision_Detector : MonoBehaviour {
	public void OnTriggerEnter(Collider other){
		if(other.tag == "Player" && Player_Handle.crashed == false) other.SendMessage("Surpass", SendMessageOptions.DontRequireReceiver);
	}
}
