using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene, time and PlayerPrefs in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example as the player does, on a PlayerPrefs file of its own, and types commands.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly Host host = new Host();
	readonly string prefs = Path.GetTempFileName();

	protected Play()
	{
		PlayerPrefs.file = prefs;
		UnityEngine.Random.InitState(7);
	}

	/// <summary>Writes the save file by hand ("int money 5000" a line), as a player may.</summary>
	protected void Saved(params string[] lines)
	{
		File.WriteAllLines(prefs, lines);
		PlayerPrefs.file = prefs;
	}

	/// <summary>From the menu into the game at a difficulty, one frame run in it.</summary>
	protected string Game(string difficulty = "Easy")
	{
		host.Start();
		return Run("START", difficulty, "");
	}

	protected string Run(params string[] lines)
	{
		string screen = "";
		foreach (string line in lines)
			screen += host.Run(line);
		return screen;
	}

	/// <summary>What the commands logged to standard error.</summary>
	protected string Logged(params string[] lines)
	{
		TextWriter old = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		try
		{
			Run(lines);
		}
		finally
		{
			Console.SetError(old);
		}
		return log.ToString();
	}

	/// <summary>How many ads the commands showed.</summary>
	protected int Ads(params string[] lines)
	{
		return Regex.Matches(Logged(lines), "an ad would show").Count;
	}

	protected static GControler Gc => GameObject.Find("GameControler").GetComponent<GControler>();

	protected static TruckManager Truck => Host.Truck().GetComponent<TruckManager>();

	public void Dispose()
	{
		File.Delete(prefs);
	}
}
