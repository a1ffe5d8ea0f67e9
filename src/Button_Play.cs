/*
 * Starts a run: Button spawns level_show, the swipe or button controls chosen by
 * Controller.controls, and the finish line, then enables play and destroys this object.
 */
using UnityEngine;

public class Button_Play : MonoBehaviour {
	public GameObject level_show;
	public GameObject gui_swipe;
	public GameObject gui_buttons;
	public GameObject finishline;
	public GameObject pov;
	
	public void Button () {
		Instantiate(level_show);
		if(Controller.controls == "Swipe")  {Instantiate(gui_swipe);}
		else                                Instantiate(gui_buttons);
		Instantiate(finishline);
		Controller.canPlay = true;
		Destroy(gameObject);
	}
}
