// A plain stand-in for the Unity engine, a host that is not rebuilt here: only the members that src/
// calls and the few that the host's part (example/, tests/) needs to build a scene and run it.
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public bool enabled = true;
		public GUIText guiText => (GUIText)gameObject.GetComponent("GUIText");
		public GUITexture guiTexture => (GUITexture)gameObject.GetComponent("GUITexture");
	}

	public class MonoBehaviour : Component { }

	public class GUIText : Component { public string text; }

	public class GUITexture : Component
	{
		public RectangleF pixelInset;
		public bool HitTest(Vector2 position) => pixelInset.Contains(position.X, position.Y);
	}

	public class GameObject
	{
		static readonly List<GameObject> all = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string name;
		public bool active = true;

		public GameObject(string name) { this.name = name; all.Add(this); }
		public void SetActive(bool value) => active = value;
		/// <summary>
		/// In this stub, Find also returns inactive objects, which Unity's GameObject.Find never
		/// does.
		/// </summary>
		public static GameObject Find(string name) => all.FindLast(o => o.name == name);
		public Component GetComponent(string typeName) => components.Find(c => c.GetType().Name == typeName);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Inactive objects get no messages.
		public void SendMessage(string methodName)
		{
			if (!active) return;
			// A component without the method is skipped silently here; Unity by default logs an
			// error when nothing receives the message.
			foreach (Component component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
		}
	}

	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> saved = new Dictionary<string, int>();
		public static int GetInt(string key) => saved.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => saved[key] = value;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>
		/// This stub only records the name, where Unity loads the scene.
		/// </summary>
		public static void LoadLevel(string name) => loadedLevelName = name;
	}
}
