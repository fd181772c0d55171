// The example start: plays the engine's part. It builds each level's objects as its scene would,
// then runs a frame for each line read: a script's method with its argument, or a button's label.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static List<GameObject> Level;

	public static void Main()
	{
		Load("startmenu_00");
		for (string line; (line = Console.ReadLine()) != null; )
			Frame(line);
	}

	public static void Load(string name)
	{
		Console.WriteLine("== " + name);
		Application.loadedLevelName = name;
		Application.next = null;
		Level = new List<GameObject>();
		var main = New(name);
		if (name == "startmenu_00")
		{
			var menu = main.AddComponent<startmenu_00>();
			menu.gSkin = new GUISkin();
			menu.backdrop = new Texture2D { name = "backdrop" };
			menu.gPlayerName = New("name").AddComponent<GUIText>();
			var riders = Array.ConvertAll(new[] { "Alex", "Mia", "Tom", "Zoe" }, rider => New(rider).transform);
			menu.PlayerModel0 = riders[0];
			menu.PlayerModel1 = riders[1];
			menu.PlayerModel2 = riders[2];
			menu.PlayerModel3 = riders[3];
		}
		if (name == "confirmmenu_06")
		{
			var menu = main.AddComponent<confirmmenu_06>();
			menu.gSkin = new GUISkin();
			menu.backdrop = new Texture2D { name = "backdrop" };
		}
		if (name == "race")
		{
			var rider = New("rider");
			New("camera").AddComponent<followObject>().ah = rider;
			var hud = main.AddComponent<SnowboarderHud>();
			hud.gSkin = new GUISkin();
			hud.HudBlackBandImage = main.AddComponent<GUITexture>();
			hud.HudPadImage = main.AddComponent<GUITexture>();
			hud.HudSnowImage = main.AddComponent<GUITexture>();
			hud.m_SoundAudioSource = main.AddComponent<AudioSource>();
			hud.m_CancelClip = new AudioClip { name = "cancel" };
			hud.m_ValidateClip = new AudioClip { name = "validate" };
			hud.m_SelectionChangeClip = new AudioClip { name = "selection" };
			hud.m_ScoreLoopEndofRaceClip = new AudioClip { name = "score loop" };
		}
		main.AddComponent<Fader>().fadeOutTexture = new Texture2D { name = "fade" };
		foreach (var method in new[] { "Awake", "Start" })
			foreach (var g in Level)
				g.SendMessage(method);
	}

	public static void Frame(string line)
	{
		Console.WriteLine("--");
		Time.deltaTime = 0.125f * Time.timeScale;
		Time.time += Time.deltaTime;
		var words = line.Split(' ');
		GUI.pressed = line != "" && Level.Count(g => g.SendMessage(words[0], words.Length > 1 ? words[1] : null)) == 0 ? line : null;
		foreach (var method in new[] { "Update", "LateUpdate", "OnGUI" })
			foreach (var g in Level)
				if (g.active)
					g.SendMessage(method);
		if (Application.next != null)
			Load(Application.next);
	}

	static GameObject New(string name)
	{
		var g = new GameObject(name);
		Level.Add(g);
		return g;
	}
}
