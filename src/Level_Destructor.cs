/*
 * Destroys the parent segment one second after the player leaves this trigger.
 */
using UnityEngine;
using System.Collections;

public class Level_Destructor : MonoBehaviour {
	public IEnumerator OnTriggerExit (Collider other) {
		if(other.tag == "Player") {
			yield return new WaitForSeconds(1);
			Destroy(transform.parent.gameObject);
		}
	}
}
