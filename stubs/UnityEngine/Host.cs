// Stand-in for the Unity engine, not the engine: the frame loop that runs a scene built in code,
// in the engine's order. No rendering, no physics beyond box triggers, no sound.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		/// <summary>How many copies Instantiate has made, by object name.</summary>
		public static readonly Dictionary<string, int> spawned = new Dictionary<string, int>();

		/// <summary>Empties the scene, as loading a new one does.</summary>
		public static void Reset () {
			objects.Clear(); doomed.Clear(); routines.Clear(); touching.Clear(); spawned.Clear();
			Time.time = 0;
		}

		/// <summary>Puts an object in the scene, or a prefab, at (x, 0, z), under parent, with a width x length box trigger where a width is given.</summary>
		public static GameObject Place (string name, string tag = "Untagged", float x = 0, float z = 0, float width = 0, float length = 1, GameObject parent = null, bool prefab = false) {
			var placed = new GameObject(name) { tag = tag, prefab = prefab };
			if (parent != null) placed.transform.parent = parent.transform;
			placed.transform.position = new Vector3(x, 0, z);
			if (width > 0) placed.AddComponent<Collider>().size = new Vector3(width, 1, length);
			return placed;
		}

		/// <summary>The objects being run: all but prefabs, their children and destroyed ones.</summary>
		public static List<GameObject> Scene () => objects.Where(o => !Root(o).prefab).ToList();

		static GameObject Root (GameObject o) {
			var top = o.transform;
			while (top.parent != null) top = top.parent;
			return top.gameObject;
		}

		/// <summary>One frame: Start, Update, triggers, coroutines, OnGUI, then the frame's Destroy calls.</summary>
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var scripts = Scene().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var script in scripts.Where(s => !s.started)) {
				script.started = true;
				Call(script, "Start");
			}
			foreach (var script in scripts) Call(script, "Update");
			Triggers();
			foreach (var due in routines.Where(r => r.at <= Time.time).ToList()) {
				routines.Remove(due);
				Step(due.owner, due.routine);
			}
			GUI.drawn.Clear();
			foreach (var script in scripts) Call(script, "OnGUI");
			var gone = doomed.Distinct().ToList();
			doomed.Clear();
			foreach (var o in gone) o.transform.parent = null;
			var all = gone.SelectMany(Tree).ToHashSet();
			objects.RemoveAll(all.Contains);
			routines.RemoveAll(r => all.Contains(r.owner.gameObject));
		}

		static IEnumerable<GameObject> Tree (GameObject o) => o.transform.children.SelectMany(c => Tree(c.gameObject)).Append(o);

		/// <summary>Enter on first overlap, Stay while, Exit on parting, sent to the scripts of both objects.</summary>
		static void Triggers () {
			var colliders = Scene().Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Overlap(colliders[i], colliders[j])) now.Add((colliders[i], colliders[j]));
			foreach (var pair in now) Touch(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var pair in touching.Where(p => !now.Contains(p) && colliders.Contains(p.Item1) && colliders.Contains(p.Item2))) Touch(pair, "OnTriggerExit");
			touching = now;
		}

		static bool Overlap (Collider a, Collider b) {
			Vector3 gap = a.transform.position - b.transform.position, reach = a.size + b.size;
			return System.Math.Abs(gap.x) * 2 < reach.x && System.Math.Abs(gap.y) * 2 < reach.y && System.Math.Abs(gap.z) * 2 < reach.z;
		}

		static void Touch ((Collider a, Collider b) pair, string message) {
			foreach (var script in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(script, message, pair.b);
			foreach (var script in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(script, message, pair.a);
		}

		/// <summary>Calls the script's method by name, with the argument where it takes one; an IEnumerator it returns runs as a coroutine.</summary>
		internal static void Call (MonoBehaviour script, string method, object argument = null) {
			var found = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (found == null) return;
			var result = found.Invoke(script, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : new[] { argument }, null);
			if (result is IEnumerator routine) Step(script, routine);
		}

		/// <summary>Runs a coroutine to its next yield; a WaitForSeconds holds it until that time has passed.</summary>
		internal static void Step (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
}
