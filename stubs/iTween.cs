// Small working replacement of the iTween helper script: Hash, MoveTo and ScaleTo move an object's
// position or scale evenly to the target over "time" seconds (default 1), on the engine's frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
	readonly GameObject target;
	readonly bool scale;
	readonly bool local;
	readonly Vector3 from;
	readonly Vector3 to;
	readonly float duration;
	float elapsed;

	static List<iTween> running = new List<iTween>();

	iTween(GameObject target, Hashtable args, bool scale)
	{
		this.target = target;
		this.scale = scale;
		local = args["islocal"] is bool b && b;
		from = Current;
		to = new Vector3(Axis(args, "x", from.x), Axis(args, "y", from.y), Axis(args, "z", from.z));
		duration = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
	}

	static float Axis(Hashtable args, string key, float keep) { return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : keep; }

	Vector3 Current
	{
		get { return scale ? target.transform.localScale : local ? target.transform.localPosition : target.transform.position; }
		set
		{
			if (scale) target.transform.localScale = value;
			else if (local) target.transform.localPosition = value;
			else target.transform.position = value;
		}
	}

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Start(new iTween(target, args, false)); }
	public static void ScaleTo(GameObject target, Hashtable args) { Start(new iTween(target, args, true)); }

	/// <summary>A new tween of an object replaces its old one of the same kind.</summary>
	static void Start(iTween tween)
	{
		running.RemoveAll(t => t.target == tween.target && t.scale == tween.scale);
		running.Add(tween);
	}

	/// <summary>Advances every tween by one frame; a tween ends exactly on its target.</summary>
	public static void Step(float deltaTime)
	{
		foreach (iTween t in running.ToArray())
		{
			if (t.target == null) { running.Remove(t); continue; }
			t.elapsed += deltaTime;
			float done = t.duration <= 0 ? 1 : System.Math.Min(1, t.elapsed / t.duration);
			t.Current = done >= 1 ? t.to : t.from + (t.to - t.from) * done;
			if (done >= 1) running.Remove(t);
		}
	}

	public static void Reset() { running = new List<iTween>(); }
}
