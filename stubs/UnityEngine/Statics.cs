// Stand-in for the Unity engine, not the engine: the static services the game's scripts call.
// What a device or player would give (screen, touches, keys) is set by the host.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Random {
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		/// <summary>max is excluded; min comes back when max is not above it.</summary>
		public static int Range (int min, int max) => max <= min ? min : generator.Next(min, max);

		/// <summary>Both ends included.</summary>
		public static float Range (float min, float max) => min + (max - min) * generator.Next(1000001) / 1000000f;
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		/// <summary>Host: the key pressed down this frame.</summary>
		public static KeyCode keyDown;

		public static int touchCount => touches.Length;

		public static bool GetKeyDown (KeyCode key) => key == keyDown;
	}

	public static class GUI {
		public static int depth;
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1, 1, 1));
		/// <summary>Host: the screen rects drawn in this frame's OnGUI, in drawing order.</summary>
		public static readonly List<Rect> drawn = new List<Rect>();

		/// <summary>Draws nothing; records the rect as GUI.matrix puts it on the screen. Never clicked.</summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			Vector3 move = matrix.translation, scale = matrix.scale;
			drawn.Add(new Rect(move.x + position.x * scale.x, move.y + position.y * scale.y, position.width * scale.x, position.height * scale.y));
			return false;
		}
	}

	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
		public static ScreenOrientation orientation = ScreenOrientation.Landscape;
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>Loads nothing: records the level asked for.</summary>
		public static void LoadLevel (int index) => loadedLevel = index;
	}
}
