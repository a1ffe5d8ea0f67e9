/*
 * Spawns loading from Button or the Escape key, unless Controller.showingQuestion is set.
 */
using UnityEngine;

public class Button_Back : MonoBehaviour {
	public GameObject loading;
	
	public void Button () {
		if(!Controller.showingQuestion) Instantiate(loading);
	}
	
	public void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && !Controller.showingQuestion) Instantiate(loading);
	}
}
