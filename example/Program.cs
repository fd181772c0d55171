// The example start: plays the engine, building a level and running a frame a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Objects of the current level in creation order, which is also the order their scripts get
	/// messages; in a race the main object, camera and rider are 0, 1 and 2.
	/// </summary>
	public static List<GameObject> Level;

	public static void Main()
	{
		Load("startmenu_00");
		while (Console.ReadLine() is { } line)
			Frame(line);
	}

	public static void Load(string name)
	{
		Console.WriteLine("== " + name);
		Application.loadedLevelName = name;
		// Clears a request left by the previous level so that it doesn't load again.
		Application.next = null;
		Level = new();
		var main = New(name);
		if (name == "startmenu_00")
		{
			var menu = Add<startmenu_00>(main);
			menu.PlayerModel0 = New("Alex").transform;
			menu.PlayerModel1 = New("Mia").transform;
			menu.PlayerModel2 = New("Tom").transform;
			menu.PlayerModel3 = New("Zoe").transform;
		}
		if (name == "confirmmenu_06")
			Add<confirmmenu_06>(main);
		if (name == "race")
		{
			Add<SnowboarderHud>(main);
			Add<followObject>(New("camera")).target = New("rider");
		}
		Add<Fader>(main);
		Send("Awake", "Start");
	}

	public static void Frame(string line)
	{
		// Each frame lasts 0.125 s times timeScale, so 20 frames make 2.5 s and a timeScale of 0
		// stops the clock.
		Time.deltaTime = 0.125f * Time.timeScale;
		Time.time += Time.deltaTime;
		var words = line.Split(' ');
		// Calls the first word as a method on every object, inactive ones too, passing the second
		// word if there is one, as in "EndRace 900".
		Level.ForEach(g => g.SendMessage(words[0], words.ElementAtOrDefault(1)));
		GUI.pressed = line;
		Send("Update", "LateUpdate", "OnGUI");
		// A LoadLevel during the frame takes effect only after every OnGUI call has run.
		if (Application.next != null)
			Load(Application.next);
	}

	static void Send(params string[] methods)
	{
		// Each message reaches every active object before the next one starts, so all Updates run
		// before any LateUpdate.
		foreach (var method in methods)
			foreach (var g in Level)
				if (g.active)
					g.SendMessage(method);
	}

	// Fills art, sound and GUI fields with blank placeholders.
	static T Add<T>(GameObject g) where T : MonoBehaviour
	{
		var script = (T)g.AddComponent(typeof(T));
		foreach (var field in typeof(T).GetFields())
		{
			var type = field.FieldType;
			if (type.IsSubclassOf(typeof(UnityEngine.Object)))
				field.SetValue(script, Activator.CreateInstance(type));
			// Transform fields are left null here for the caller to set.
			if (type.IsSubclassOf(typeof(Component)) && type != typeof(Transform))
				field.SetValue(script, g.AddComponent(type));
			(field.GetValue(script) as UnityEngine.Object)?.name = field.Name;
		}
		return script;
	}

	static GameObject New(string name)
	{
		var g = new GameObject(name);
		Level.Add(g);
		return g;
	}
}
