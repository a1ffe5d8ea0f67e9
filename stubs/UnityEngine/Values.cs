// Stand-in for the Unity engine, not the engine: the value types and enums the game's scripts use.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	/// <summary>Keeps only a translation and a scale: the scripts build it with no rotation.</summary>
	public struct Matrix4x4 {
		public Vector3 translation, scale;
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, scale = s };
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { None, Escape }

	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight, Landscape = LandscapeLeft }

	public enum SendMessageOptions { DontRequireReceiver }

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class GUISkin { }

	public class GUIStyle { }
}
