// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), which is not rebuilt here:
// only the members that src/unityscript_boo.cs calls, plus the few that the host (example/Program.cs) needs, marked "host".
// It keeps the scene's objects, their components, positions and the input, so that the scripts run as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		public static void Destroy(Object obj) {
			// This removes the object at once and ignores components, unlike Unity, which destroys
			// at the end of the frame and removes components too.
			if (obj is GameObject gameObject && GameObject.scene.Remove(gameObject)) {
				foreach (var child in gameObject.transform.children) Destroy(child.gameObject);
			}
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only the name is copied, unlike Unity, which clones the original's components and
			// children.
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}
	}

	public class GameObject : Object {
		public static readonly List<GameObject> scene = new List<GameObject>(); // host: the scene's live objects
		public readonly List<Component> components = new List<Component>(); // host
		public string tag;
		public Transform transform;
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}
		public T AddComponent<T>() where T : Component, new() { // host
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Transform parent { // host
			get { return parentTransform; }
			set { parentTransform = value; value.children.Add(this); }
		}
		public void Rotate(Vector3 eulers) {
			eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}
		public Transform FindChild(string name) {
			return children.Find(child => child.gameObject.name == name);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}
	public class SpriteRenderer : Renderer {
		public bool flipX;
		public bool flipY;
	}
	public class MeshRenderer : Renderer { }
	public class Material {
		public Vector2 mainTextureOffset;
	}

	public class Collider2D : Component { }
	public class Collision2D { // set by the host that reports a contact
		public Collider2D collider;
		public GameObject gameObject;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}
	public struct Vector2 {
		public float x, y;
	}
	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static float value { get { return (float)random.NextDouble(); } }
	}
	public static class Time {
		public static float deltaTime; // set by the host each frame
	}
	public static class Mathf {
		public static float Floor(float f) {
			return (float)Math.Floor(f);
		}
	}
	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	// The keyboard's stand-in: the host sets the axes and buttons.
	public static class Input {
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>(); // host
		public static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>(); // host
		public static float GetAxis(string axisName) {
			return axes.GetValueOrDefault(axisName);
		}
		public static bool GetButton(string buttonName) {
			return buttons.GetValueOrDefault(buttonName);
		}
	}

	public static class Resources {
		// The prefabs are engine assets that this project does not hold: a blank placeholder, outside the scene.
		public static Object Load(string path, Type systemTypeInstance) {
			// Any path gives an object, unlike Unity, which returns null for a missing asset.
			var placeholder = new GameObject(path);
			GameObject.scene.Remove(placeholder);
			return placeholder;
		}
	}

	public static class Application {
		public static bool quitAsked; // host
		public static void Quit() {
			quitAsked = true;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static int? sceneAsked; // host
		public static void LoadScene(int sceneBuildIndex) {
			sceneAsked = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
