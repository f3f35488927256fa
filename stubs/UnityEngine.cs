// A plain stand-in for the Unity engine, with only the members in use. It draws and moves nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
	internal bool destroyed;
	public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
	/// <summary>
	/// Gives a new, empty object named after the original plus "(Clone)"; unlike Unity's
	/// Instantiate, this stub copies no components.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
		new(original.name + "(Clone)") { transform = { position = position, rotation = rotation } };
	/// <summary>
	/// Marks the object dead at once, so it tests false straight away, whereas Unity delays
	/// destruction until after the current Update loop.
	/// </summary>
	public static void Destroy(GameObject obj) => obj.destroyed = true;
}

public class GameObject : Object {
	public string name;
	public readonly Transform transform = new();
	internal readonly List<Component> components = new();
	public GameObject(string name) { this.name = name; Engine.Scene.Add(this); }
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
	internal bool started;
	public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
}

public class Transform {
	public Vector3 position;
	public Quaternion rotation = new(0, 0, 0, 1);
}

public record struct Vector3(float x, float y, float z) {
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
}

public record struct Quaternion(float x, float y, float z, float w);

public static class Random {
	public static Quaternion rotation { get {
		float u = R(), a = MathF.Tau * R(), b = MathF.Tau * R(), s = MathF.Sqrt(1 - u), t = MathF.Sqrt(u);
		return new(s * MathF.Sin(a), s * MathF.Cos(a), t * MathF.Sin(b), t * MathF.Cos(b));
	} }
	static float R() => System.Random.Shared.NextSingle();
}

public static class Time { public static float time, deltaTime; }
/// <summary>
/// Fixed at 800 by 600 in this stub, whereas Unity reports the real screen or window size.
/// </summary>
public static class Screen { public static int width = 800, height = 600; }
public record struct Rect(float x, float y, float width, float height);
public class Texture : Object { }
public class Light : Component { public float intensity = 1; }

public class Animator : Component {
	readonly Dictionary<string, bool> bools = new();
	public void SetBool(string name, bool value) => bools[name] = value;
	public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class NavMeshAgent : Component {
	public float speed;
	public Vector3 destination;
	public void SetDestination(Vector3 target) => destination = target;
	public void Stop() { }
}

public static class GUI {
	public static int draws;
	public static void DrawTexture(Rect position, Texture image) => draws++;
}

public static class Engine {
	public static readonly List<GameObject> Scene = new();
	internal static readonly List<(MonoBehaviour behaviour, string method, float at)> invokes = new();

	public static void Frame(float deltaTime) {
		Time.time += Time.deltaTime = deltaTime;
		GUI.draws = 0;
		var behaviours = Scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		foreach (var b in behaviours) {
			if (!b.started) Call(b, "Start");
			b.started = true;
			Call(b, "Update");
		}
		var due = invokes.FindAll(i => i.at <= Time.time);
		invokes.RemoveAll(due.Contains);
		due.ForEach(i => Call(i.behaviour, i.method));
		behaviours.ForEach(b => Call(b, "OnGUI"));
		Scene.RemoveAll(o => o.destroyed);
	}

	static void Call(MonoBehaviour b, string method) =>
		b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
}
