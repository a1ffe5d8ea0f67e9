/*
 * Unless Controller.showingQuestion is set, Button plays the sound and loads the next scene index.
 */
using UnityEngine;

public class Button_Next : MonoBehaviour {
	
	public void Button () {
		if(!Controller.showingQuestion) {audio.Play(); Application.LoadLevel(Application.loadedLevel + 1);}
	}
}
