using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's and the scripts' state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Session
{
	// The objects that GameController.Start and OnTriggerEnter look up (JOBS.md, "A level scene").
	public const string Level = """
		scenes menu 1_level 2_level 3_level 4_level
		load 3_level
		object Player GameController PlayerController
		object LevelText3d
		object jReset
		object jCamLeft
		object jCamRight
		object jCamZm
		object ScoreText
		object ScoreText3d
		object DeathPlane
		object CheckPointPos
		object Paper_mat
		object Default_mat
		object glow_paper
		object glow_default
		object jmp
		object jmpZnegative
		object jmpZnegativeMedium
		object jmpZnegativeFast
		object EndTriger EndOfLevel
		object TotalScore
		object Total
		object Rocket
		object RocketFire
		hide RocketFire
		object Camera
		object Menu GamePause

		""";

	// Types the lines on the player, from empty prefs, and gives back what it printed.
	public static string Play(string lines)
	{
		PlayerPrefs.DeleteAll();
		return More(lines);
	}

	// Types more lines in the same session.
	public static string More(string lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Player.Run(new StringReader(lines));
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}
}
