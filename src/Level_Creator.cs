/*
 * Spawns the next road segment when the player reaches this trigger, picking a random prefab from
 * the first levelQTY entries of level and placing it distance beyond the z stored in
 * Controller.levelPositionZ.
 */
using UnityEngine;

public class Level_Creator : MonoBehaviour {
	public GameObject[] level;
	public int levelQTY = 3;
	public GameObject player;
	public float distance = 0f;
	
	public void Start () {
		// The random index runs from 0 to levelQTY - 1, so level must hold that many prefabs;
		// level 1 uses 6, and levels 2 to 12 use their own number.
		if(Controller.level == 1)  levelQTY = 6;
		if(Controller.level == 2)  levelQTY = 2;
		if(Controller.level == 3)  levelQTY = 3;
		if(Controller.level == 4)  levelQTY = 4;
		if(Controller.level == 5)  levelQTY = 5;
		if(Controller.level == 6)  levelQTY = 6;
		if(Controller.level == 7)  levelQTY = 7;
		if(Controller.level == 8)  levelQTY = 8;
		if(Controller.level == 9)  levelQTY = 9;
		if(Controller.level == 10) levelQTY = 10;
		if(Controller.level == 11) levelQTY = 11;
		if(Controller.level == 12) levelQTY = 12;
		player = GameObject.Find("Player");
		// Each creator that starts overwrites the shared z, so the next segment is placed relative
		// to the most recently started one.
		Controller.levelPositionZ = transform.parent.position.z;
	}
	
	public void OnTriggerEnter (Collider other) {
		if(other.tag == "Player") {
		GameObject newLevel;
		newLevel = (GameObject)Instantiate(level[Random.Range(0,levelQTY)]);
		Vector3 levelPosition = newLevel.transform.position;
		levelPosition.z = Controller.levelPositionZ + distance;
		newLevel.transform.position = levelPosition;
		// Destroying only this trigger keeps the same segment from spawning a second time.
		Destroy(gameObject);
		}
	}
}
