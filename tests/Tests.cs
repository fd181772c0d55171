using System;
using System.IO;
using System.Numerics;
using UnityEngine;
using Xunit;

// The stand-in keeps static state, so every test is in this one class and they run one at a time.
public class Tests
{
	/// <summary>Loads a level as the example does, runs a frame for each '|'-separated line and returns what was drawn.</summary>
	static string Play(string level, string lines)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		if (level != null)
		{
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			Program.Load(level);
		}
		foreach (var line in lines.Split('|'))
			Program.Frame(line);
		return output.ToString();
	}

	static string Frames(int count) => new string('|', count - 1);

	[Fact]
	public void FaderStartsCoveredFadesInAndCoversAgainOnFadeOut()
	{
		Assert.EndsWith("fade 0.9\n", Play("startmenu_00", ""));
		Assert.EndsWith("fade 0\n", Play(null, Frames(12)));
		Assert.EndsWith("fade 1\n", Play(null, "fadeOut" + Frames(12)));
	}

	[Fact]
	public void FollowObjectStandsOnItsTargetAndWithoutOneStaysPut()
	{
		Play("race", "");
		var rider = Program.Level.Find(g => g.name == "rider").transform;
		var camera = Program.Level.Find(g => g.name == "camera");
		rider.position = new Vector3(1, 2, 3);
		Play(null, "");
		Assert.Equal(rider.position, camera.transform.position);
		camera.GetComponent<followObject>().ah = null;
		rider.position = Vector3.Zero;
		Play(null, "");
		Assert.Equal(new Vector3(1, 2, 3), camera.transform.position);
	}
}
