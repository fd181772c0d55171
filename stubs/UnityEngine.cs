// Stand-in for the Unity engine, which is not here: only the members that src/ and example/ call. Drawing is printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class ExecuteInEditMode : Attribute { }

	public record struct Color(float r, float g, float b, float a);

	public record struct Rect(float x, float y, float width, float height);

	public class GameObject
	{
		public string name;
		public bool active = true;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>Calls the scripts' public method of that name; true when one has it.</summary>
		public bool SendMessage(string methodName, object value = null)
		{
			var found = false;
			foreach (var script in components.OfType<MonoBehaviour>())
			{
				var method = script.GetType().GetMethod(methodName);
				if (method == null)
					continue;
				found = true;
				var parameters = method.GetParameters();
				method.Invoke(script, parameters.Length > 0 ? new[] { Convert.ChangeType(value, parameters[0].ParameterType) } : null);
			}
			return found;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public System.Numerics.Vector3 position;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public class GUIText : Component
	{
		string shown;
		public string text { get => shown; set => Console.WriteLine(shown = value); }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public void Play() => PlayOneShot(clip);
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip.name);
	}

	public class GUISkin { }

	public class Texture2D
	{
		public string name;
	}

	public class AudioClip
	{
		public string name;
	}

	public static class Application
	{
		public static string loadedLevelName, next;
		public static void LoadLevel(string name) => next = name;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, float> values = new Dictionary<string, float>();
		public static float GetFloat(string key, float defaultValue = 0) => values.GetValueOrDefault(key, defaultValue);
		public static void SetFloat(string key, float value) => values[key] = value;
		public static int GetInt(string key, int defaultValue = 0) => (int)GetFloat(key, defaultValue);
		public static void SetInt(string key, int value) => SetFloat(key, value);
		public static void DeleteAll() => values.Clear();
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 480, height = 320;
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0, 1);
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;
		/// <summary>The label of the button that the user pressed in this frame.</summary>
		public static string pressed;
		public static void DrawTexture(Rect position, Texture2D image) => Console.WriteLine(image.name + " " + color.a.ToString("0.##"));
	}

	public static class GUILayout
	{
		public static void Label(string text) => Console.WriteLine(text);

		public static bool Button(string text)
		{
			Console.WriteLine("[" + text + "]");
			return text == GUI.pressed;
		}
	}
}
