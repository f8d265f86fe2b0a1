// A plain stand-in for the Unity engine: the members that src/ calls, and the frame that example/ runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z) { public float x = x, y = y, z = z; }
public struct Quaternion { public static Quaternion identity; }
public struct Ray { public Vector3 origin; }
public struct RaycastHit { public Transform transform; public Vector3 point; }
public class WaitForSeconds(float seconds) { public float seconds = seconds; }
public class Collision { public GameObject gameObject; }
public class Collider : Component { }
public class TextMesh : Component { public string text; }

public class Object {
	/// <summary>
	/// Removes the object at once, where Unity waits for the end of the frame. A component passed
	/// here stays, where Unity would remove it.
	/// </summary>
	public static void Destroy(Object obj) => Application.objects.Remove(obj as GameObject);

	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		var clone = new GameObject(original.name) { tag = original.tag };
		clone.transform.position = position;
		// These are shallow copies: a field pointing at one of the original's components still
		// points there, where Unity remaps it to the clone.
		foreach (var c in original.components)
			((Component)c.MemberwiseClone()).Attach(clone);
		return clone;
	}
}

public class GameObject : Object {
	public string name, tag;
	public bool activeSelf = true;
	public readonly List<Component> components = [];
	public readonly Transform transform = new();

	public GameObject(string name) {
		this.name = name;
		transform.gameObject = this;
		Application.objects.Add(this);
	}

	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component, new() => (T)new T().Attach(this);

	internal bool Touches(Vector3 point, float size) => activeSelf && GetComponent<Collider>() != null
		&& Math.Abs(transform.position.x - point.x) < size && Math.Abs(transform.position.y - point.y) < size;
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string name => gameObject.name;

	internal Component Attach(GameObject owner) {
		owner.components.Add(this);
		gameObject = owner;
		return this;
	}
}

public class Transform : Component {
	public Vector3 position;

	public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y, position.z + z);
}

public class MonoBehaviour : Component {
	bool started;
	IEnumerator routine;
	float wait;

	// Found by name: the scripts' messages are private.
	internal object Send(string message, params object[] args) =>
		GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);

	internal void Tick(float time) {
		if (!started) {
			started = true;
			routine = Send("Start") as IEnumerator;
		}
		if (routine != null && (wait -= time) <= 0)
			wait = routine.MoveNext() ? ((WaitForSeconds)routine.Current).seconds : float.PositiveInfinity;
		Send("Update");
	}
}

public class Camera {
	public static Camera main = new();

	public Ray ScreenPointToRay(Vector3 position) => new() { origin = position };
}

public static class Input {
	public static Vector3 mousePosition;
	public static bool held;

	public static bool GetMouseButton(int button) => held;
}

public static class Physics {
	// The screen is the world's plane.
	public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
		hitInfo = new() { transform = Application.objects.FirstOrDefault(o => o.Touches(ray.origin, 0.5f))?.transform, point = ray.origin };
		return hitInfo.transform != null;
	}
}

public static class Random {
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class PlayerPrefs {
	static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
	static readonly Dictionary<string, int> values = File.Exists(file)
		? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : [];

	public static int GetInt(string key) => values.GetValueOrDefault(key);

	public static void SetInt(string key, int value) {
		values[key] = value;
		File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
	}
}

public static class Application {
	public static (string name, Action build)[] levels;
	public static readonly List<GameObject> objects = [];
	public static int loadedLevel;
	static string next;

	// Takes effect at the next frame.
	public static void LoadLevel(string name) => next = name;

	public static void Frame(float time) {
		if (next != null) {
			objects.Clear();
			loadedLevel = Array.FindIndex(levels, l => l.name == next);
			next = null;
			levels[loadedLevel].build();
		}
		foreach (var o in objects.ToArray())
			foreach (var m in o.components.OfType<MonoBehaviour>())
				if (o.activeSelf)
					m.Tick(time);
		// Both messages are sent on every frame the two overlap, where Unity sends only one of
		// them, and only on first contact.
		foreach (var a in objects)
			foreach (var b in objects)
				if (a != b && a.Touches(b.transform.position, 1) && b.Touches(a.transform.position, 1))
					foreach (var m in a.components.OfType<MonoBehaviour>()) {
						m.Send("OnCollisionEnter", new Collision { gameObject = b });
						m.Send("OnTriggerEnter", b.GetComponent<Collider>());
					}
	}
}
