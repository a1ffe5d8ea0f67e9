using UnityEngine;

/// <summary>
/// The player's car, on the object named and tagged "Player": drives forward on z while playing
/// and not crashed, and takes the messages that end the race.
/// </summary>
public class Player_Handle : MonoBehaviour {
	public static float speed = 0;
	public static float acceleration = 0;
	public static bool crashed = false;
	
	public void Update () {
		if(Controller.canPlay == true && crashed == false) {
		// Acceleration rises toward 2 in 4 seconds; speed follows it up to 50.
		acceleration = acceleration + 0.5f * Time.deltaTime;
		if(acceleration > 2) acceleration = 2;
		speed = acceleration * 25;
		transform.Translate(0,0,speed*Time.deltaTime);
		}
	}
	
	public void Crash () {
		crashed = true;
		Controller.crashed = true;
		speed = 0;
		acceleration = 0;
	}
	
	public void Finish_Win () {
		Controller.canPlay = false;
	}
	
	public void Finish_Lose () {
		Controller.canPlay = false;
	}
}
