/*
 * Drives the example levels through Program.Load and Program.Frame, one frame for each
 * '|'-separated line, and checks either the printed console output or the objects' state. Play
 * resets what would carry over between cases: it redirects console output, restores timeScale to 1
 * and clears PlayerPrefs before loading.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the stand-in's state is static.
public class Tests
{
	static string Play(string level, string lines)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Time.timeScale = 1;
		PlayerPrefs.DeleteAll();
		Program.Load(level);
		foreach (var line in lines.Split('|'))
			Program.Frame(line);
		return output.ToString();
	}

	[Theory]
	[InlineData("startmenu_00", "||||||||||fadeOut|||||||||", "Texture 0.9.*Texture 0\n.*Texture 1\n")]
	[InlineData("startmenu_00", "<|<|>|Play||||", "Zoe.*Tom.*Zoe.*Loading.*== confirmmenu_06")]
	[InlineData("confirmmenu_06", "Go||", "Loading.*== race")]
	[InlineData("confirmmenu_06", "Back", "== startmenu_00")]
	[InlineData("race", "StartRace||||||||||||||||||||", "0:02.5")]
	[InlineData("race", "StartRace|IncreaseTrickCount 2|IncreaseTrickCount 1|SetComboMaxCount 4|SetComboMaxCount 2|EndRace 900|Next||||||||||||||||Next|Retry|StartRace|EndRace 800|Next||||||||Next|", "Score 900 tricks 3 spins 0 gates 0 chain 4.*New record!.*No record")]
	[InlineData("race", "StartRace||Pause|||Resume|", "0:00.2.*Resume.*0:00.3\n")]
	[InlineData("race", "EnterPause|Options|Vibration|Sound volume|Sound volume|Back|Retry||EnterPause|Options|", "Get ready.*x. Vibration\nLanguage\n<0>\nSound volume\n<2>")]
	[InlineData("race", "EnterPause|Quit|No|Quit|Yes||||||||||||", "No.*Resume.*Yes.*== startmenu_00")]
	public void Draws(string level, string lines, string drawn)
	{
		// The (?s) prefix lets .* span lines, so each pattern only checks that its parts appear in
		// this order somewhere in the output.
		Assert.Matches("(?s)" + drawn, Play(level, lines));
	}

	[Fact]
	public void ModelsBandsAndFollowerMove()
	{
		Play("startmenu_00", "<");
		// Skip(1) passes over the main object to the four models, and after one "<" frame the test
		// expects only Zoe to stay active.
		Assert.Equal("Zoe", Program.Level.Skip(1).Single(g => g.active).name);
		Play("race", "||");
		var band = Program.Level[0].GetComponent<SnowboarderHud>().HudBlackBandImage;
		Assert.Equal(40, band.pixelInset.height);
		// Moves the rider, Level[2], which the camera follows.
		var one = Program.Level[2].transform.position = new(1, 1, 1);
		Program.Frame("StartRace");
		Program.Frame("");
		Assert.Equal(0, band.pixelInset.height);
		var follower = Program.Level[1];
		Assert.Equal(one, follower.transform.position);
		// The test expects a follower with no target to keep its last position.
		follower.GetComponent<followObject>().target = null;
		Program.Level[2].transform.position = new();
		Program.Frame("");
		Assert.Equal(one, follower.transform.position);
	}
}
