// Stand-in for the Unity engine: the members src/ and example/ call. Drawing is printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AddComponentMenu(string menuName) : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	public record struct Color(float r, float g, float b, float a);
	public record struct Rect(float x, float y, float width, float height);
	public class Object { public string name; }
	public class GUISkin : Object { }
	public class Texture2D : Object { }
	public class AudioClip : Object { }

	public class GameObject
	{
		public string name;
		public bool active = true;
		public Transform transform;
		List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Only public methods are found here, whereas Unity's SendMessage also reaches private
		/// ones.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>())
			{
				var method = script.GetType().GetMethod(methodName);
				method?.Invoke(script, method.GetParameters().Select(p => Convert.ChangeType(value, p.ParameterType)).ToArray());
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
	}

	public class MonoBehaviour : Component { }
	public class Transform : Component { public System.Numerics.Vector3 position; }
	public class GUITexture : Component { public Rect pixelInset; }

	public class GUIText : Component
	{
		string shown;
		public string text { get => shown; set => Console.WriteLine(shown = value); }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		/// <summary>
		/// Plays nothing, unlike Unity.
		/// </summary>
		public void Play() { }
		public void PlayOneShot(AudioClip clip) { }
	}

	public static class Application
	{
		public static string loadedLevelName, next;
		/// <summary>
		/// Only records the name; Program.Frame loads that level after the frame ends.
		/// </summary>
		public static void LoadLevel(string name) => next = name;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, float> values = new();
		public static float GetFloat(string key, float defaultValue = 0) => values.GetValueOrDefault(key, defaultValue);
		public static void SetFloat(string key, float value) => values[key] = value;
		public static int GetInt(string key) => (int)GetFloat(key);
		public static void SetInt(string key, int value) => SetFloat(key, value);
		public static void DeleteAll() => values.Clear();
	}

	public static class Time { public static float time, deltaTime, timeScale = 1; }
	public static class Screen { public static int width = 480, height = 320; }

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0, 1);
		public static float MoveTowards(float current, float target, float maxDelta) => Math.Clamp(target, current - maxDelta, current + maxDelta);
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Color color;
		public static int depth;
		public static bool changed;
		public static string pressed;
		public static void DrawTexture(Rect position, Texture2D image) => Console.WriteLine($"{image.name} {color.a:0.##}");
	}

	public static class GUILayout
	{
		static string label;

		public static void Label(string text) => Console.WriteLine(label = text);
		/// <summary>
		/// A control counts as clicked when the frame's input line equals its text, or the last
		/// Label's text for the slider, not on a mouse click as in Unity.
		/// </summary>
		public static bool Button(string text) => Pressed(text, $"[{text}]");
		public static bool Toggle(bool value, string text) => value ^ Pressed(text, (value ? "[x] " : "[ ] ") + text);
		public static float HorizontalSlider(float value, float min, float max) => Pressed(label, $"<{value}>") ? (value < max ? value + 1 : min) : value;

		static bool Pressed(string text, string drawn)
		{
			Console.WriteLine(drawn);
			var pressed = text == GUI.pressed;
			GUI.changed |= pressed;
			return pressed;
		}
	}
}
