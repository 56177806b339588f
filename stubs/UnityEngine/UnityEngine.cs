// A stand-in for the Unity engine (4.x API), not the engine: it holds only the members that the
// game's scripts call, plus the few a host needs to build a scene and send messages. It draws,
// plays and loads nothing: a sound is printed, and a scene load or a quit is recorded for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get { return GetComponent<Transform>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the parameterless method of that name, public or private, on each component.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null)
					method.Invoke(component, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 eulerAngles;
	}

	public class Texture2D : Object { }

	public class AudioClip : Object { }

	// Stands in for the sound device.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound " + clip.name);
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		public Rect pixelInset;

		public bool HitTest(Vector2 position)
		{
			return position.x >= pixelInset.x && position.x < pixelInset.x + pixelInset.width
				&& position.y >= pixelInset.y && position.y < pixelInset.y + pixelInset.height;
		}
	}

	public class GUIText : Behaviour
	{
		public Vector2 pixelOffset;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host sets these for each frame.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> strings = new Dictionary<string, string>();

		public static void SetString(string key, string value)
		{
			strings[key] = value;
		}

		public static string GetString(string key)
		{
			string value;
			return strings.TryGetValue(key, out value) ? value : "";
		}
	}

	// Records what the scripts ask for; the host acts on it once the frame ends.
	public static class Application
	{
		public static string requestedLevel;
		public static bool quitRequested;

		public static void LoadLevel(string name)
		{
			requestedLevel = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}
}
