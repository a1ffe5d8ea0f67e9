/*
 * Counts time down from 10, one per second: each Start coroutine calls TimeController, which
 * starts a new one, and at zero Update clears Controller.magnet and destroys the parent.
 */
using UnityEngine;
using System.Collections;

public class Feature_Controller : MonoBehaviour {
	private int time = 10;
	
	public IEnumerator Start () {
		Controller.magnet = true;
		yield return new WaitForSeconds(1);
		TimeController();
	}
	
	public void Update () {
		guiText.text = time.ToString();
		if(time <= 0) {Controller.magnet = false; Destroy(transform.parent.gameObject);}
	}
	
	public void TimeController () {
		time--;
		StartCoroutine(Start());
	}
}
