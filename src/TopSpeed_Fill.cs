using UnityEngine;

/// <summary>
/// Draws the top-speed bar as an empty button whose landscape width follows Controller.Player.
/// </summary>
public class TopSpeed_Fill : MonoBehaviour {
	public float native_width  = 1920;    // The resolution the GUI is to use.
    public float native_height = 1080;    // The resolution the GUI is to use.
	
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	public GUISkin guiSkin;
	public GUIStyle style_1;
    public int depth=1; 
	
	public void Update () {
		// Only Player values 1..10 change the width; anything else keeps the last one.
		if(Controller.Player == 1)  xSizeLandScape = 130;
		if(Controller.Player == 2)  xSizeLandScape = 160;
		if(Controller.Player == 3)  xSizeLandScape = 220;
		if(Controller.Player == 4)  xSizeLandScape = 280;
		if(Controller.Player == 5)  xSizeLandScape = 300;
		if(Controller.Player == 6)  xSizeLandScape = 330;
		if(Controller.Player == 7)  xSizeLandScape = 350;
		if(Controller.Player == 8)  xSizeLandScape = 390;
		if(Controller.Player == 9)  xSizeLandScape = 430;
		if(Controller.Player == 10) xSizeLandScape = 450;
	}
	
	public void OnGUI () {
        GUI.depth = depth;
		
		// Set the GUI to use our skin. This just saves us from having to
        // explicitly specify it for each GUI element.
        GUI.skin = guiSkin;
		
		// Compute how much we need to scale the GUI by to fit the screen.
        float rx = Screen.width / native_width;
        // Example: on 960x540 both factors are 0.5, so a 430-wide bar covers 215 pixels.
        float ry = Screen.height / native_height;
		// Set the GUI matrix so that everything we draw from this point forward
        // will be scaled accordingly.    
        GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		// Screens exactly 800 pixels wide use the landscape rect in any orientation.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.Landscape) {
		// Clicks are ignored; style_1 alone makes the visible fill.
		if(GUI.Button(new Rect( xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1)) {}
		} else {
		if(GUI.Button(new Rect(             xPositionPortrait, yPositionPortrait, xSizePortrait,               ySizePortrait), string.Empty, style_1)) {}
		}
	}
}
