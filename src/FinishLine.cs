/*
 * Places the finish line ahead of the player by a distance that depends on the level, and settles
 * the outcome when the player crosses it. Once any Challenger has entered, win stays false, so the
 * player's entry sends Finish_Lose instead of Finish_Win.
 */
using UnityEngine;

public class FinishLine : MonoBehaviour {
	public bool win = true;
	public int distance = 100;
	public GameObject player;
	
	public void Start () {
		player = GameObject.Find("Player");
		if(Controller.level == 1)  distance = 1000;
		if(Controller.level == 2)  distance = 1400;
		if(Controller.level == 3)  distance = 2000;
		if(Controller.level == 4)  distance = 2600;
		if(Controller.level == 5)  distance = 3000;
		if(Controller.level == 6)  distance = 3200;
		if(Controller.level == 7)  distance = 3600;
		if(Controller.level == 8)  distance = 4000;
		if(Controller.level == 9)  distance = 4400;
		if(Controller.level == 10) distance = 4800;
		if(Controller.level == 11) distance = 5200;
		if(Controller.level == 12) distance = 6000;
		float z = player.transform.position.z + distance;
		Vector3 finishPosition = transform.position;
		finishPosition.z = z;
		transform.position = finishPosition;
	}
	
	public void OnTriggerEnter (Collider other) {
		// A win advances Controller.level by one, and Controller.police is cleared on both
		// outcomes.
		if(other.tag == "Player"){if(win == true) {Controller.level = Controller.level + 1; Controller.police = false; other.SendMessage("Finish_Win", SendMessageOptions.DontRequireReceiver);} else {Controller.police = false; other.SendMessage("Finish_Lose", SendMessageOptions.DontRequireReceiver);}}
		if(other.tag == "Challenger") win = false;
	}
}
