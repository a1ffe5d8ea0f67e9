/*
 * Button loads the next scene index unless Controller.showingQuestion is set.
 */
using UnityEngine;

public class CheckIfAppIsInstalled : MonoBehaviour {
	
	public void Button () {
		if(!Controller.showingQuestion) Application.LoadLevel(Application.loadedLevel + 1);
	}
}
