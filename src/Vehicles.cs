/*
 * Drives a traffic vehicle forward and nudges it back inside the x limits 0.32 to 2.91. During
 * play it is removed once it falls two units behind the player. A police-flagged vehicle that
 * falls behind while no police is active first spawns a police car two units further back and
 * sends Look to the player.
 */
using UnityEngine;

public class Vehicles : MonoBehaviour {
	private int speed = 5;
	public bool turnLeft = false;
	public bool turnRight = false;
	public float start_position;
	public GameObject player;
	public float middle_lane_position;
	float left_limit = 0.32f;
	float right_limit = 2.91f;
	public bool police = false;
	public GameObject police_car;
	
	// Use this for initialization
	public void Start () {
		player = GameObject.Find("Player");
		// An integer Random.Range with equal bounds returns that bound, so speed is always 8.
		speed = Random.Range(8,8);
		start_position = transform.position.x;
		// Range(1,10) gives 1 to 9, so five of the nine outcomes shift start_position right by
		// 0.1.
		if(Random.Range(1,10) <= 5) start_position = start_position + 0.1f; else start_position = start_position - 0.1f;
	}
	
	// Update is called once per frame
	public void Update () {
		
		// Translate moves along the local z axis, so speed is in units per second along the
		// vehicle's facing.
		transform.Translate(0,0,speed*Time.deltaTime);	
		
		if(transform.position.x > right_limit) {
		 Vector3 vehiclePosition = transform.position;
		 vehiclePosition.x = vehiclePosition.x - 2 * Time.deltaTime;
		 transform.position = vehiclePosition;
		}
		
		if(transform.position.x < left_limit) {
		 Vector3 vehiclePosition = transform.position;
		 vehiclePosition.x = vehiclePosition.x + 2 * Time.deltaTime;
		 transform.position = vehiclePosition;
		}
		
		if(transform.position.z <= (player.transform.position.z-2) && Controller.canPlay == true) {
		 // Checking Controller.police first lets only one police car exist at a time.
		 if(police == true && !Controller.police) {
		  Controller.police = true;
		  var police_car_Clone = (GameObject)Instantiate(police_car);
		  Vector3 policePosition = police_car_Clone.transform.position;
		  policePosition.x = transform.position.x;
		  policePosition.y = transform.position.y;
		  policePosition.z = transform.position.z - 2;
		  police_car_Clone.transform.position = policePosition;
		  player.SendMessage("Look", SendMessageOptions.DontRequireReceiver);
		  Destroy(gameObject);
		 } else Destroy(gameObject);
		}
	}
}
