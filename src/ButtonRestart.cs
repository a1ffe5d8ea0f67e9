/*
 * When exactly one touch ends over this GUI texture, Update plays the sound and instantiates
 * backGroundLoading.
 */
using UnityEngine;

public class ButtonRestart : MonoBehaviour {
	public GameObject backGroundLoading;
	
	public void Update () {
		if(Input.touchCount == 1)
		{Touch touch = Input.touches[0];if(touch.phase == TouchPhase.Ended){ if(guiTexture.HitTest(touch.position)) {audio.Play();  Instantiate(backGroundLoading);}}}
	}
}
