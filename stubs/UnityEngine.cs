// Stand-in for the Unity engine, which is not rebuilt: only what the scripts and the start use.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Reflection;
using static System.Numerics.Quaternion;

namespace UnityEngine;

public class Component { public GameObject gameObject; }
public class Collider : Component { }
public class Collision { public GameObject gameObject; }
public class GUIText { public string text; }

public class MonoBehaviour : Component {
	/// <summary>
	/// Calls the method once, straight away, and ignores both times; Unity waits time seconds and
	/// then repeats every repeatRate.
	/// </summary>
	public void InvokeRepeating (string methodName, float time, float repeatRate) => gameObject.SendMessage(methodName, null);
}

public class GameObject {
	public string name, tag;
	public bool activeSelf=true;
	public Transform transform;
	List<Component> components=new();
	public GameObject (string name) { this.name=name; transform=AddComponent<Transform>(); }
	public void SetActive (bool value) => activeSelf=value;

	public T AddComponent<T> () where T : Component, new() {
		T component=new T { gameObject=this };
		components.Add(component);
		return component;
	}

	/// <summary>
	/// A component without the method is skipped silently; Unity by default logs an error when
	/// nothing receives the message.
	/// </summary>
	public void SendMessage (string methodName, object value) {
		foreach (Component component in components)
			component.GetType().GetMethod(methodName, BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance)?.Invoke(component, value==null ? null : [value]);
	}
}

public struct Quaternion { public float x, y, z, w; }

// y is up, z forward; Euler angles turn z, x, then y.
public class Transform : Component {
	public Vector3 position;
	System.Numerics.Quaternion turn=Identity;
	public Quaternion rotation => new Quaternion { x=turn.X, y=turn.Y, z=turn.Z, w=turn.W };

	public void LookAt (Vector3 target) {
		Vector3 d=target-position;
		turn=CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), MathF.Atan2(-d.Y, MathF.Sqrt(d.X*d.X+d.Z*d.Z)), 0);
	}

	public void Rotate (Vector3 eulers) {
		Vector3 r=eulers*MathF.PI/180;
		turn*=CreateFromYawPitchRoll(r.Y, r.X, r.Z);
	}
}

public class Time {
	public static float timeScale=1, unscaledDeltaTime;
	public static float deltaTime => unscaledDeltaTime*timeScale;
}

public class PlayerPrefs {
	static Dictionary<string, object> prefs=new();
	public static void SetString (string key, string value) => prefs[key]=value;
	public static void SetInt (string key, int value) => prefs[key]=value;
	public static string GetString (string key) => prefs.GetValueOrDefault(key) as string ?? "";
	public static int GetInt (string key, int defaultValue) => prefs.GetValueOrDefault(key) as int? ?? defaultValue;
}

public class Debug { public static void Log (object message) => Console.WriteLine(message); }

public class Application {
	public static string loadedLevelName;
	/// <summary>
	/// Only records the name; no scene is loaded.
	/// </summary>
	public static void LoadLevel (string name) => loadedLevelName=name;
}
