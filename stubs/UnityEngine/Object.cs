// Stand-in for the Unity engine, not the engine: the objects and components the game's scripts
// call, with only the members they use. Host.cs runs them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		/// <summary>Copies a GameObject with its children and its components' field values; the copy starts afresh.</summary>
		public static Object Instantiate (Object original) {
			var source = (GameObject)original;
			Host.spawned[source.name] = Host.spawned.GetValueOrDefault(source.name) + 1;
			return Copy(source, null);
		}

		static GameObject Copy (GameObject source, Transform parent) {
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.transform.parent = parent;
			copy.transform.position = source.transform.position;
			foreach (var component in source.components.Skip(1)) {
				var clone = copy.Add(component.Clone());
				if (clone is MonoBehaviour script) script.started = false;
			}
			foreach (var child in source.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>Removes the object and its children at the end of the frame.</summary>
		public static void Destroy (Object obj) => Host.doomed.Add((GameObject)obj);
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		/// <summary>Host: a template that is not run itself, nor its children.</summary>
		public bool prefab;
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			Add(new Transform());
			Host.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public static GameObject Find (string name) => Host.Scene().FirstOrDefault(o => o.name == name);

		public T AddComponent<T> () where T : Component, new() => (T)Add(new T());

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();

		internal Component Add (Component component) {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Calls the named method on every script of this object.</summary>
		public void SendMessage (string methodName, SendMessageOptions options) {
			foreach (var script in components.OfType<MonoBehaviour>().ToList()) Host.Call(script, methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public GUIText guiText => gameObject.GetComponent<GUIText>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();

		public void SendMessage (string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);

		internal Component Clone () => (Component)MemberwiseClone();
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) => Host.Step(this, routine);
	}

	public class Transform : Component {
		Vector3 local;
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>World position; a child's follows its parent's.</summary>
		public Vector3 position {
			get => up == null ? local : up.position + local;
			set => local = up == null ? value : value - up.position;
		}

		public Transform parent {
			get => up;
			set {
				var kept = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = kept;
			}
		}

		public void Translate (float x, float y, float z) => position = position + new Vector3(x, y, z);
	}

	/// <summary>A box trigger of the given size, centred on its object.</summary>
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}

	public class GUIText : Component {
		public string text;
	}

	public class GUITexture : Component {
		/// <summary>The texture's rect on the screen, in pixels.</summary>
		public Rect pixelInset;

		public bool HitTest (Vector2 screenPosition) =>
			screenPosition.x >= pixelInset.x && screenPosition.x <= pixelInset.x + pixelInset.width &&
			screenPosition.y >= pixelInset.y && screenPosition.y <= pixelInset.y + pixelInset.height;
	}
}
