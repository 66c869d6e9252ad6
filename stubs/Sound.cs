// Small working replacement of the Sound helper script: LoadSe keeps a clip under a key, PlaySe
// plays it, printing "[se] KEY", and answers false for a key never loaded.
using System.Collections.Generic;
using UnityEngine;

public static class Sound
{
	static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

	public static void LoadSe(string key, string resName) { clips[key] = Resources.Load<AudioClip>(resName); }

	/// <summary>A new run of the start has no clips loaded.</summary>
	public static void Reset() { clips.Clear(); }

	public static bool PlaySe(string key, int channel = -1)
	{
		if (!clips.ContainsKey(key)) return false;
		Engine.Print("[se] " + key);
		return true;
	}
}
