// The start: plays the part of Unity's player. It holds the scene map (which named object holds
// which scripts in each scene, and the prefabs), loads a scene, runs frames, and turns typed
// commands into the input a player gives. See shared/DESIGN.md and the README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>Per scene: the objects (path) and the scripts they hold, in attach order.</summary>
	public static readonly Dictionary<string, (string path, Type[] scripts)[]> Scenes = new Dictionary<string, (string, Type[])[]>
	{
		["title"] = new[] { ("TitleMenu", new[] { typeof(TitleMenu), typeof(BattleSelect) }), ("PV", new[] { typeof(PVControl) }) },
		// The cpu buttons BattleSelect hides and locks by path are its wired fields cpu1..cpu5.
		["battle_select"] = new[] { "cpu1", "cpu2", "cpu3", "cpu4", "cpu5" }.Select(cpu => ("/Canvas/Image/" + cpu, new Type[0]))
			.Append(("BattleSelect", new[] { typeof(BattleSelect) })).ToArray(),
		["edit_deck"] = new[] { ("DeckMake", new[] { typeof(DeckMake) }) },
		["shop"] = new[] { ("ShopControl", new[] { typeof(ShopControl) }) },
		["manual"] = new[] { ("ManualControl", new[] { typeof(ManualControl) }) },
		["game"] = new[]
		{
			("NP", new[] { typeof(NaturalPhenomenon), typeof(TarotCardControl), typeof(CPU1), typeof(CPU2) }),
			("cardset", new[] { typeof(CardControl) }),
			("chat", new[] { typeof(RandomMatchmaker) }),
			("WaitRoom", new[] { typeof(WaitRoom) }),
		}.Concat(new[] { "sakura1", "sakura2", "hanabi1", "hanabi2", "momizi1", "momizi2", "snow1", "snow2", "result_snow" }
			.Select(name => (name, new[] { typeof(SeasonEffect), typeof(EffectLayerSetter) }))).ToArray(),
	};

	/// <summary>Prefabs by Resources path, with their components.</summary>
	public static readonly Dictionary<string, Type[]> Prefabs = new Dictionary<string, Type[]>
	{
		["BGM_title"] = new[] { typeof(AudioSource), typeof(MainSoundScript) },
	};

	const int FramesPerCommand = 120;

	public static int Main(string[] args)
	{
		return Run(args.Length > 0 ? args[0] : "title", Console.In, Console.Out);
	}

	/// <summary>Loads the scene on the prefs file of GAME_PREFS, then runs each command of input,
	/// printing to output; ends with 0 on quit or the end of input.</summary>
	public static int Run(string scene, TextReader input, TextWriter output)
	{
		Engine.Out = output;
		Engine.Reset();
		Photon.Pun.Reset();
		iTween.Reset();
		Sound.Reset();
		Engine.BuildScene = Build;
		Engine.Prefabs = Prefabs;
		PlayerPrefs.Load();
		Engine.SwitchScene(scene);
		Engine.RunFrames(FramesPerCommand);
		string line;
		while ((line = input.ReadLine()) != null && Command(line.Trim())) { }
		PlayerPrefs.Save();
		return 0;
	}

	static bool Build(string scene)
	{
		if (!Scenes.TryGetValue(scene, out var map)) return false;
		foreach (var (path, scripts) in map)
		{
			GameObject holder = Engine.Find(path);
			foreach (Type script in scripts) Engine.AttachScript(holder, script);
		}
		return true;
	}

	/// <summary>Runs one command and its two seconds of frames; false on quit.</summary>
	public static bool Command(string line)
	{
		string[] word = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return true;
		switch (word[0])
		{
			case "quit":
				return false;
			case "press":
				Input.Point(null);
				Input.Press();
				Engine.Frame();
				string[] call = word[2].Split(' ', 2);
				GameObject button = Engine.Find(word[1]);
				if (button != null && button.activeInHierarchy && button.GetComponent<Button>().enabled)
				{
					object[] args = call.Length < 2 ? new object[0]
						: new object[] { int.TryParse(call[1], out int n) ? n : call[1] };
					if (!Engine.CallOnScene(call[0], args)) Engine.Print("[error] no script has " + call[0]);
				}
				break;
			case "click":
				Input.Point(word.Length > 2 ? CopyAt(word[1], word[2]) : word.Length > 1 ? Engine.Find(word[1]) : null);
				Input.Press();
				break;
			case "hover":
				Input.Point(word.Length > 1 ? Engine.Find(word[1]) : null);
				break;
			case "type":
				Engine.Find(word[1]).GetComponent<InputField>().text = word.Length > 2 ? word[2] : "";
				break;
			case "toggle":
				Engine.Find(word[1]).GetComponent<Toggle>().isOn = word[2] == "on";
				break;
			case "wait":
				Engine.RunFrames((int)Math.Round(double.Parse(word[1], CultureInfo.InvariantCulture) * 60));
				return true;
			case "show":
				Show(word[1]);
				return true;
			case "prefs":
				foreach (string key in line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1))
					Engine.Print("[prefs] " + key + " = " + (PlayerPrefs.Show(key) ?? "(none)"));
				return true;
			default:
				Engine.Print("[error] unknown command: " + line);
				return true;
		}
		Engine.RunFrames(FramesPerCommand);
		return true;
	}

	/// <summary>What PATH names: the object at a path with a slash, or every object of a bare name.</summary>
	static GameObject[] Named(string path)
	{
		if (!path.Contains('/')) return Engine.All().Where(go => go.name == path).ToArray();
		GameObject found = Engine.Search(path, false);
		return found == null ? new GameObject[0] : new[] { found };
	}

	/// <summary>The copy of that name whose position is at "X Y", or null.</summary>
	static GameObject CopyAt(string name, string at)
	{
		float[] xy = at.Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
		return Named(name).FirstOrDefault(go => (Vector2)go.transform.localPosition == new Vector2(xy[0], xy[1]));
	}

	static void Show(string path)
	{
		GameObject[] found = Named(path);
		if (found.Length == 0) Engine.Print("[show] " + path + " missing");
		foreach (GameObject go in found)
		{
			string line = "[show] " + path + " active=" + go.activeInHierarchy + " pos=" + go.transform.localPosition;
			if (Engine.Peek<Text>(go) is Text text) line += " text=" + text.text;
			if (Engine.Peek<InputField>(go) is InputField field) line += " input=" + field.text;
			if (Engine.Peek<Toggle>(go) is Toggle toggle) line += " toggle=" + (toggle.isOn ? "on" : "off");
			Engine.Print(line);
		}
	}
}
