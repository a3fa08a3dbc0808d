// A stand-in for the Unity engine: the members that the scripts in src/ call, and Engine, which plays the frames.
using System;
using System.Collections.Generic;
using System.Numerics;

namespace UnityEngine;

public enum Space { World, Self }

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Time {
	public static float deltaTime, time;
}

public static class Application {
	public static int targetFrameRate = -1;
}

public static class Random {
	public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public class Object {
	public string name;

	/// <summary>
	/// The cast means only a GameObject can be destroyed here, and a component argument throws
	/// InvalidCastException, whereas Unity destroys just that component.
	/// </summary>
	public static void Destroy(Object obj, float t) => Engine.Schedule(t, () => Engine.Remove((GameObject)obj));

	public static void DestroyObject(Object obj) => Destroy(obj, 0);
}

public class GameObject : Object {
	internal List<Component> components = new();

	public GameObject(string name) {
		this.name = name;
		AddComponent<Transform>();
		Engine.scene.Add(this);
	}

	public Transform transform => GetComponent<Transform>();

	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		(component as MonoBehaviour)?.Send("Awake");
		return component;
	}

	public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.GetComponent<Renderer>();
}

public class Transform : Component {
	public Vector3 position, localScale = new Vector3(1, 1, 1);
	public Quaternion rotation = Quaternion.Identity;
	public Transform parent;

	public void Translate(Vector3 translation, Space relativeTo = Space.Self) {
		System.Numerics.Vector3 move = new System.Numerics.Vector3(translation.x, translation.y, translation.z);
		if (relativeTo == Space.Self) move = System.Numerics.Vector3.Transform(move, rotation);
		position = new Vector3(position.x + move.X, position.y + move.Y, position.z + move.Z);
	}

	public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

	public void Rotate(float xAngle, float yAngle, float zAngle) {
		float toRadians = MathF.PI / 180;
		rotation *= Quaternion.CreateFromYawPitchRoll(yAngle * toRadians, xAngle * toRadians, zAngle * toRadians);
	}

	public void DetachChildren() {
		foreach (GameObject child in Engine.scene) if (child.transform.parent == this) child.transform.parent = null;
	}
}

public class Material {
	Dictionary<string, float> floats = new();

	public void SetFloat(string name, float value) => floats[name] = value;

	public float GetFloat(string name) => floats.GetValueOrDefault(name);
}

public class Renderer : Component {
	public Material material = new();
}

public class MonoBehaviour : Component {
	internal bool started;

	/// <summary>
	/// GetMethod(string) finds only public methods, so a private Awake, Start or Update is never
	/// called here, unlike Unity, which calls them whatever their access.
	/// </summary>
	internal void Send(string methodName) => GetType().GetMethod(methodName)?.Invoke(this, null);

	public void Invoke(string methodName, float time) => Engine.Schedule(time, () => Send(methodName));
}

public static class Engine {
	public static List<GameObject> scene = new();
	static List<(float time, Action action)> scheduled = new();

	internal static void Schedule(float delay, Action action) => scheduled.Add((Time.time + delay, action));

	internal static void Remove(GameObject gameObject) {
		scene.Remove(gameObject);
		foreach (GameObject child in scene.FindAll(o => o.transform.parent == gameObject.transform)) Remove(child);
	}

	public static void PlayFrame(float deltaTime) {
		Time.deltaTime = deltaTime;
		foreach (GameObject gameObject in scene.ToArray())
			foreach (Component component in gameObject.components.ToArray()) {
				if (component is not MonoBehaviour behaviour) continue;
				if (!behaviour.started) behaviour.Send("Start");
				behaviour.started = true;
				behaviour.Send("Update");
				// OnGUI is called once per frame right after that script's Update, whereas Unity
				// calls it separately for its GUI events, possibly several times a frame.
				behaviour.Send("OnGUI");
			}
		Time.time += deltaTime;
		for (int i = 0; i < scheduled.Count; i++) {
			if (scheduled[i].time > Time.time) continue;
			Action action = scheduled[i].action;
			scheduled.RemoveAt(i--);
			action();
		}
	}
}
