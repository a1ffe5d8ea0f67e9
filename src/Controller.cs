/// <summary>
/// The game's shared state, read and written by the scripts.
/// </summary>
public static class Controller {
	public static int Player = 1;            // The chosen car, 1..10.
	public static int level = 1;
	public static string controls;           // "Swipe", or anything else for the button controls.
	public static bool canPlay = false;
	public static bool crashed = false;
	public static bool police = false;       // A police car is chasing.
	public static bool magnet = false;
	public static bool showingQuestion = false;
	public static float levelPositionZ = 0;  // z of the newest road segment.
}
