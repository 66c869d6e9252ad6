using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the start as a player does: a scene, typed commands, the printed lines.</summary>
public sealed class Play : IDisposable
{
	public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
	public string Output = "";

	public Play() { Environment.SetEnvironmentVariable("GAME_PREFS", PrefsFile); }

	/// <summary>Runs the start on this test's prefs file; fails when a line printed [error].</summary>
	public string Run(string scene, params string[] commands)
	{
		var output = new StringWriter();
		Program.Run(scene, new StringReader(string.Join("\n", commands) + "\n"), output);
		Output = output.ToString();
		Assert.DoesNotContain("[error]", Output);
		return Output;
	}

	/// <summary>The value a "prefs KEY" line printed.</summary>
	public string Pref(string key)
	{
		return Output.Split('\n').Last(l => l.StartsWith("[prefs] " + key + " = ")).Substring(("[prefs] " + key + " = ").Length).Trim();
	}

	/// <summary>Writes prefs lines ("i KEY VALUE") before a run.</summary>
	public void SetPrefs(params string[] lines) { File.WriteAllLines(PrefsFile, lines); }

	/// <summary>A save after the first launch with this name, then these "i KEY VALUE" lines put over it.</summary>
	public void Save(string name, params string[] changes)
	{
		Run("title", "type playername_initial " + name, "press /Canvas/namedicide/ok namedicide_ok", "press /Canvas/initial/ok initial_ok");
		var lines = File.ReadAllLines(PrefsFile).ToList();
		foreach (string change in changes)
		{
			lines.RemoveAll(l => l.Split(' ')[1] == change.Split(' ')[1]);
			lines.Add(change);
		}
		SetPrefs(lines.ToArray());
	}

	public void Dispose() { File.Delete(PrefsFile); }
}
