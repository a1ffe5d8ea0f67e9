/*
 * When exactly one touch ends over this GUI texture, Update plays the sound and instantiates
 * ShowAds and backGroundLoadingHome.
 */
using UnityEngine;

public class ButtonHome : MonoBehaviour {
	public GameObject ShowAds;
	public GameObject backGroundLoadingHome;
	
	public void Update () {
		if(Input.touchCount == 1)
		{Touch touch = Input.touches[0];if(touch.phase == TouchPhase.Ended){ if(guiTexture.HitTest(touch.position)) {audio.Play(); Instantiate(ShowAds); Instantiate(backGroundLoadingHome);}}}
	}
}
