using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state (PlayerPrefs, Time.timeScale, GameManager's statics).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from fresh state and plays the player's scenes with the player's own
/// commands, reading what they print and the objects they leave.
/// </summary>
public abstract class Game
{
	private readonly StringWriter output = new StringWriter();

	protected Game()
	{
		PlayerPrefs.values.Clear();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		ChangeCameraPosition.changeCam = false;
		Console.SetOut(this.output);
	}

	/// <summary>
	/// Starts the player on the main menu, then runs the commands; returns what was printed.
	/// </summary>
	protected string Start(params string[] commands)
	{
		int from = this.output.GetStringBuilder().Length;
		Player.Start();
		return this.output.ToString().Substring(from) + this.Run(commands);
	}

	protected string Run(params string[] commands)
	{
		int from = this.output.GetStringBuilder().Length;
		foreach (string command in commands)
		{
			Player.Run(command);
		}
		return this.output.ToString().Substring(from);
	}

	/// <summary>
	/// Unlocks the level, picks it from the level selection and runs the commands in it.
	/// </summary>
	protected string Level(int level, params string[] commands)
	{
		PlayerPrefs.SetInt("MissionClear", level);
		return this.Start(new[] { "tap play", "wait 0.1", "tap level" + level, "wait 0.1" }.Concat(commands).ToArray());
	}

	protected static GameObject Get(string name)
	{
		return Player.Named(name);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return Player.Named(name).GetComponent<T>();
	}

	protected static string Texture(string name)
	{
		return Game.Get<GUITexture>(name).texture.name;
	}
}
