// A plain stand-in for the Unity engine, not Unity itself: only what src/ calls, so that the scripts run.
// Host, at the end, is not Unity's: the example plays the player through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public string name;

	// The rotation is not kept.
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		// Copies only the components, shallowly and without child objects, and casts the original
		// to Component, so passing a GameObject throws; Unity clones the whole hierarchy and
		// accepts either.
		GameObject source = ((Component)original).gameObject, copy = new GameObject(source.name);
		foreach (Component c in source.components)
			if (!(c is Transform))
				copy.Add((Component)c.MemberwiseClone());
		copy.transform.position = position;
		return copy.transform;
	}

	/// <summary>
	/// Removes the object from the scene at once and accepts only a GameObject; Unity defers
	/// destruction to the end of the frame and can destroy components too.
	/// </summary>
	public static void Destroy(Object obj) => Host.scene.Remove((GameObject)obj);
}

public class GameObject : Object {
	public Transform transform;
	internal List<Component> components = new();

	public GameObject(string name, params Type[] components) {
		this.name = name;
		transform = (Transform)Add(new Transform());
		foreach (Type t in components)
			Add((Component)Activator.CreateInstance(t));
		Host.scene.Add(this);
	}

	internal Component Add(Component c) {
		c.gameObject = this;
		components.Add(c);
		return c;
	}

	public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component {
	public Vector3 position;
	List<Transform> children = new();
	/// <summary>
	/// Only adds to the new parent's children, never leaving the old one, and has no getter; Unity
	/// moves the transform between parents.
	/// </summary>
	public Transform parent { set { value.children.Add(this); } }
	public IEnumerator GetEnumerator() => children.GetEnumerator();

	public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
}

public class MonoBehaviour : Component {
	public static void print(object message) => Console.WriteLine(message);

	public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Host.time + time));

	internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Renderer : Component {
	public string sortingLayerName;
	public int sortingOrder;
}

public class SpriteRenderer : Renderer { public Color color = new(1, 1, 1, 1); }

public class TextMesh : Component { public string text; }

public class Collider : Component { }

public class Camera : Component {
	public static Camera main => Host.scene.Find(o => o.GetComponent<Camera>() != null)?.GetComponent<Camera>();

	// A screen point is in world units from the camera's centre.
	public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = new Vector3(transform.position.x + p.x, transform.position.y + p.y, transform.position.z) };
}

public static class Physics {
	// Each collider is a unit box round its object; the ray runs along z.
	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
		hitInfo = new RaycastHit();
		Vector3 o = ray.origin;
		return Host.scene.Exists(g => g.GetComponent<Collider>() != null && Math.Abs(g.transform.position.x - o.x) <= 0.5f
			&& Math.Abs(g.transform.position.y - o.y) <= 0.5f && g.transform.position.z - o.z <= maxDistance);
	}
}

// Set by the host for a frame, for button 0 alone.
public static class Input {
	public static bool mouseButtonDown, mouseButton;
	public static KeyCode keyDown;
	public static Vector3 mousePosition;
	public static bool GetMouseButtonDown(int button) => mouseButtonDown;
	public static bool GetMouseButton(int button) => mouseButton;
	public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public static class Application {
	public static int loadedLevel, targetFrameRate;
	internal static int pendingLevel = -1;
	public static void LoadLevel(int index) => pendingLevel = index;
}

public static class Time {
	public static float timeScale = 1;
	/// <summary>
	/// A fixed 1/60 second scaled by timeScale, where Unity measures the real frame time.
	/// </summary>
	public static float deltaTime => timeScale / 60;
}

public static class Mathf {
	public const float Infinity = float.PositiveInfinity;

	// 95% of the way in each smoothTime, keeping no velocity; still when deltaTime is 0.
	public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		=> current + (target - current) * (1 - (float)Math.Exp(-3 * Time.deltaTime / smoothTime));
}

public static class Random {
	static System.Random random = new();
	public static int Range(int min, int max) => random.Next(min, max);
	public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public static class PlayerPrefs {
	static Dictionary<string, int> ints = new();
	public static int GetInt(string key) => ints.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => ints[key] = value;
}

public static class SystemInfo { public static string deviceModel = ""; }

public static class Screen { public static ScreenOrientation orientation; }

public enum ScreenOrientation { Portrait, LandscapeLeft }

public enum KeyCode { None, P }

public struct Vector2 { public float x, y; }

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion { public static Quaternion identity; }

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
}

public struct Ray { public Vector3 origin; }

public struct RaycastHit { }

public static class Host {
	public static List<GameObject> scene = new();
	public static Action<int> layout;
	internal static float time;
	internal static List<(MonoBehaviour behaviour, string method, float time)> invokes = new();
	static HashSet<MonoBehaviour> started = new();

	public static void Load(int level) {
		scene.Clear();
		invokes.Clear();
		Application.loadedLevel = level;
		layout(level);
	}

	// Start before a script's first Update, then Update, the due Invokes and a pending load.
	public static void Frame() {
		foreach (GameObject o in scene.ToArray())
			foreach (Component c in o.components.ToArray())
				if (c is MonoBehaviour b) {
					if (started.Add(b))
						b.Call("Start");
					b.Call("Update");
				}
		time += Time.deltaTime;
		foreach (var i in invokes.FindAll(i => i.time <= time)) {
			invokes.Remove(i);
			i.behaviour.Call(i.method);
		}
		Input.mouseButtonDown = Input.mouseButton = false;
		Input.keyDown = KeyCode.None;
		if (Application.pendingLevel >= 0)
			Load(Application.pendingLevel);
		Application.pendingLevel = -1;
	}
}
