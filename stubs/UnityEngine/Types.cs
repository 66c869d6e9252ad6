// Stand-in for Unity's value types and static services (vectors, colour, Random, Time, Debug,
// Input, Application, Resources, PlayerPrefs). Not Unity: only what the game's scripts use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		/// <summary>As in Unity, equal when closer than 1e-5.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override bool Equals(object o) { return o is Vector3 v && x == v.x && y == v.y && z == v.z; }
		public override int GetHashCode() { return (x, y, z).GetHashCode(); }
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static bool operator ==(Vector2 a, Vector2 b) { float dx = a.x - b.x, dy = a.y - b.y; return dx * dx + dy * dy < 9.99999944E-11f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector2 v && x == v.x && y == v.y; }
		public override int GetHashCode() { return (x, y).GetHashCode(); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		/// <summary>Rotation from Euler angles in degrees, applied z, x, then y as in Unity.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double rx = x * Math.PI / 360, ry = y * Math.PI / 360, rz = z * Math.PI / 360;
			double cx = Math.Cos(rx), sx = Math.Sin(rx), cy = Math.Cos(ry), sy = Math.Sin(ry), cz = Math.Cos(rz), sz = Math.Sin(rz);
			return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz),
				(float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static void InitState(int seed) { random = new System.Random(seed); }
		/// <summary>An int from min up to, not including, max (min when max is not above it).</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		/// <summary>
		/// NextDouble stays below 1, so the result lies in [min, max) and max never comes out; the
		/// same holds for value. Unity's float Range and Random.value include the upper end.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
		public static float value { get { return (float)random.NextDouble(); } }
	}

	public static class Time
	{
		/// <summary>
		/// This is always one sixtieth of a second, unlike Unity, which gives the measured length
		/// of the last frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
		public static float time { get { return (float)now; } }
		internal static double now;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("[log] " + message); }
	}

	/// <summary>The pointer and the mouse button, set by the start.</summary>
	public static class Input
	{
		static GameObject pointed;
		static bool down;
		static readonly Vector3 pointer = new Vector3(0.5f, 0.5f, 0);
		static readonly Vector3 nowhere = new Vector3(-10000, -10000, 0);

		/// <summary>
		/// Only two fixed points are ever returned: one while an object is pointed at, the other
		/// far off screen. Unity returns the pointer's real pixel position.
		/// </summary>
		public static Vector3 mousePosition { get { return pointed != null ? pointer : nowhere; } }
		/// <summary>
		/// Only button 0 can be down here; every other button always reads as up.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }

		/// <summary>Rests the pointer on this object (null: on nothing).</summary>
		public static void Point(GameObject target) { pointed = target; }
		/// <summary>The mouse goes down in the next frame only.</summary>
		public static void Press() { down = true; }
		internal static void Release() { down = false; }

		/// <summary>The collider under p when p is the pointer's point.</summary>
		internal static Collider2D Under(Vector2 p)
		{
			if (pointed == null || !pointed.activeInHierarchy || p != (Vector2)pointer) return null;
			Collider2D c = pointed.GetComponent<Collider2D>();
			return c.enabled ? c : null;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(string name) { Engine.LoadScene(name); }
	}

	public static class Resources
	{
		/// <summary>
		/// Always asks for a GameObject, whereas Unity's untyped Load returns whatever object is
		/// stored at the path.
		/// </summary>
		public static Object Load(string path) { return Engine.Asset(path, typeof(GameObject)); }
		public static T Load<T>(string path) where T : Object { return (T)Engine.Asset(path, typeof(T)); }
	}

	/// <summary>PlayerPrefs kept in a text file, one "KIND KEY VALUE" a line (KIND i or s).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static string FilePath { get { return Environment.GetEnvironmentVariable("GAME_PREFS") is string p && p != "" ? p : "playerprefs.txt"; } }

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }

		/// <summary>The stored value as text, or null when the key is missing.</summary>
		public static string Show(string key)
		{
			return values.TryGetValue(key, out object v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
		}

		public static void Load()
		{
			values = new Dictionary<string, object>();
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] part = line.Split(' ', 3);
				if (part.Length < 2) continue;
				string text = part.Length == 3 ? part[2] : "";
				if (part[0] == "i") values[part[1]] = int.Parse(text, CultureInfo.InvariantCulture);
				else values[part[1]] = text;
			}
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, values.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv =>
				(kv.Value is int ? "i " : "s ") + kv.Key + " " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
		}
	}
}
