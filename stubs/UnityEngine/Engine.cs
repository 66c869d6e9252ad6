// Stand-in for the Unity engine's player loop: the scene's objects, the frame (Start, Update,
// coroutines, Invoke, tweens, destroys, scene loads), GameObject.Find, Instantiate and the
// printed lines that show what a player would see. Not Unity; see shared/DESIGN.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Where the printed lines go: [log], [text], [scene], [se], [error].</summary>
		public static TextWriter Out = Console.Out;
		/// <summary>Builds a named scene; set by the start. Returns false for an unknown name.</summary>
		public static Func<string, bool> BuildScene = name => false;
		/// <summary>Prefabs by Resources path, with their components; set by the start.</summary>
		public static Dictionary<string, Type[]> Prefabs = new Dictionary<string, Type[]>();
		/// <summary>Where scripts park hidden panels; objects the scene lacks are made here.</summary>
		public static readonly Vector3 ParkingSpot = new Vector3(-0.18f, -15.364418f, 0);

		internal static List<GameObject> roots = new List<GameObject>();
		static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static List<Coroutine> routines = new List<Coroutine>();
		internal static List<PendingInvoke> invokes = new List<PendingInvoke>();
		internal static List<Object> pendingDestroys = new List<Object>();
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static string pendingScene;

		internal class PendingInvoke
		{
			internal readonly MonoBehaviour target; internal readonly string method; internal readonly double time;
			internal PendingInvoke(MonoBehaviour target, string method, double time) { this.target = target; this.method = method; this.time = time; }
		}

		/// <summary>Empties the world: no objects (the old ones are destroyed), no scene, time at zero.</summary>
		public static void Reset()
		{
			foreach (GameObject go in roots.ToArray()) DestroyNow(go);
			roots = new List<GameObject>();
			scripts = new List<MonoBehaviour>();
			routines = new List<Coroutine>();
			invokes = new List<PendingInvoke>();
			pendingDestroys = new List<Object>();
			assets = new Dictionary<string, Object>();
			pendingScene = null;
			Time.now = 0;
			Application.loadedLevelName = "";
			Input.Release();
		}

		public static void Print(string line) { Out.WriteLine(line); }

		internal static void Error(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string at = e.StackTrace?.Split('\n').FirstOrDefault(l => l.Contains(".cs:"))?.Trim() ?? "";
			Print("[error] " + e.GetType().Name + ": " + e.Message + " " + at);
		}

		// ---- scripts and callbacks ----

		/// <summary>Registers a script with the frame and runs its Awake.</summary>
		internal static void AddScript(MonoBehaviour script)
		{
			scripts.Add(script);
			Call(script, "Awake");
		}

		/// <summary>Attaches a script as the scene holds it: Inspector wiring, then Awake.</summary>
		public static void AttachScript(GameObject go, Type type)
		{
			var script = (MonoBehaviour)Activator.CreateInstance(type, true);
			go.Attach(script);
			Wire(script);
			AddScript(script);
		}

		/// <summary>Fills each null public field of type GameObject or engine component with the
		/// scene object named like the field, as the Inspector would have.</summary>
		static void Wire(MonoBehaviour script)
		{
			foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				bool isObject = f.FieldType == typeof(GameObject);
				bool isEngine = typeof(Component).IsAssignableFrom(f.FieldType) && !typeof(MonoBehaviour).IsAssignableFrom(f.FieldType);
				if ((!isObject && !isEngine) || f.GetValue(script) as Object != null) continue;
				GameObject found = Find(f.Name);
				f.SetValue(script, isObject ? found : found.GetComponent(f.FieldType));
			}
		}

		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		internal static MethodInfo[] Methods(Type type, string name)
		{
			if (methodCache.TryGetValue((type, name), out MethodInfo[] found)) return found;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly).Where(m => m.Name == name));
			return methodCache[(type, name)] = list.ToArray();
		}

		internal static MethodInfo Match(IEnumerable<MethodInfo> methods, object[] args)
		{
			foreach (MethodInfo m in methods)
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length < args.Length || ps.Skip(args.Length).Any(p => !p.IsOptional)) continue;
				bool fits = true;
				for (int i = 0; i < args.Length; i++)
					if (args[i] == null ? ps[i].ParameterType.IsValueType : !ps[i].ParameterType.IsInstanceOfType(args[i])) fits = false;
				if (fits) return m;
			}
			return null;
		}

		internal static object Invoke(MethodInfo m, object target, object[] args)
		{
			ParameterInfo[] ps = m.GetParameters();
			object[] full = args;
			if (ps.Length > args.Length)
			{
				full = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++) full[i] = i < args.Length ? args[i] : ps[i].DefaultValue;
			}
			return m.Invoke(target, full);
		}

		/// <summary>Calls the named method, any access level, with these arguments. Exceptions are
		/// printed when caught is true, else passed on.</summary>
		internal static object CallByName(object target, string name, object[] args, bool caught)
		{
			MethodInfo m = Match(Methods(target.GetType(), name), args);
			if (m == null) return null;
			return caught ? Run(m, target, args) : Invoke(m, target, args);
		}

		/// <summary>Calls m as the engine calls a script: an exception is printed and the frame goes on.</summary>
		internal static object Run(MethodInfo m, object target, object[] args)
		{
			try { return Invoke(m, target, args); }
			catch (Exception e) { Error(e); return null; }
		}

		static void Call(MonoBehaviour script, string name) { CallByName(script, name, new object[0], true); }

		/// <summary>Calls a method by name on each script of the scene that has it (a PUN callback,
		/// a button); false when none has.</summary>
		public static bool CallOnScene(string name, params object[] args)
		{
			bool any = false;
			foreach (MonoBehaviour s in scripts.ToArray())
			{
				MethodInfo m = s.destroyed ? null : Match(Methods(s.GetType(), name), args);
				if (m == null) continue;
				any = true;
				Run(m, s, args);
			}
			return any;
		}

		static bool Live(MonoBehaviour s) { return !s.destroyed && s.enabled && s.gameObject.activeInHierarchy; }

		// ---- the frame ----

		public static void Frame()
		{
			Time.now += 1.0 / 60;
			foreach (MonoBehaviour s in scripts.ToArray())
				if (Live(s) && !s.started) { s.started = true; Call(s, "Start"); }
			Photon.Pun.DeliverCallbacks();
			foreach (MonoBehaviour s in scripts.ToArray())
				if (Live(s) && s.started) Call(s, "Update");
			foreach (Coroutine c in routines.ToArray())
				if (!c.owner.destroyed && !c.done && c.waitFor == null && c.wakeTime <= Time.now + 1e-9) Step(c);
			routines.RemoveAll(c => c.done || c.owner.destroyed);
			foreach (PendingInvoke i in invokes.Where(i => i.time <= Time.now + 1e-9).ToArray())
			{
				invokes.Remove(i);
				if (!i.target.destroyed) Call(i.target, i.method);
			}
			iTween.Step(Time.deltaTime);
			foreach (Object o in pendingDestroys.ToArray()) DestroyNow(o);
			pendingDestroys.Clear();
			if (pendingScene != null) SwitchScene();
			Input.Release();
		}

		public static void RunFrames(int count) { for (int i = 0; i < count; i++) Frame(); }

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine(owner, routine);
			routines.Add(c);
			Step(c);
			return c;
		}

		/// <summary>Runs a coroutine to its next yield.</summary>
		static void Step(Coroutine c)
		{
			try
			{
				while (c.stack.Count > 0)
				{
					IEnumerator top = c.stack.Peek();
					if (!top.MoveNext()) { c.stack.Pop(); continue; }
					object y = top.Current;
					if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
					if (y is WaitForSeconds w) c.wakeTime = Time.now + w.seconds;
					else if (y is Coroutine other && !other.done) { c.waitFor = other; return; }
					else c.wakeTime = Time.now + 0.5 / 60;
					return;
				}
			}
			catch (Exception e) { Error(e); }
			c.done = true;
			foreach (Coroutine waiting in routines.Where(r => r.waitFor == c)) waiting.waitFor = null;
		}

		// ---- objects ----

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform) DestroyNow(child.gameObject);
				foreach (Component c in go.components) { c.destroyed = true; if (c is MonoBehaviour s) scripts.Remove(s); }
				go.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				else roots.Remove(go);
			}
			else if (obj is Component comp)
			{
				comp.destroyed = true;
				comp.gameObject.components.Remove(comp);
				if (comp is MonoBehaviour s) scripts.Remove(s);
			}
		}

		/// <summary>Copies an object with its children and components; the copy's scripts wake.</summary>
		internal static Object Clone(Object original, Transform parent)
		{
			if (original is Component comp) return Clone(comp.gameObject, parent) is GameObject g ? g.FindComponent(comp.GetType()) : null;
			var source = (GameObject)original;
			var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			copy.active = source.active;
			if (parent != null) copy.transform.SetParent(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localRotation = source.transform.localRotation;
			var woken = new List<MonoBehaviour>();
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				var dup = (Component)c.ShallowCopy();
				copy.Attach(dup);
				if (dup is MonoBehaviour s) { s.started = false; woken.Add(s); }
			}
			foreach (Transform child in source.transform) Clone(child.gameObject, copy.transform);
			foreach (MonoBehaviour s in woken) AddScript(s);
			return copy;
		}

		/// <summary>A blank asset, or the prefab of that name, for Resources.Load.</summary>
		internal static Object Asset(string path, Type type)
		{
			string key = type.Name + ":" + path;
			if (assets.TryGetValue(key, out Object found)) return found;
			Object made;
			if (type == typeof(GameObject))
			{
				var go = new GameObject(path.Split('/').Last(), true);
				if (Prefabs.TryGetValue(path, out Type[] parts))
					foreach (Type t in parts) go.Attach((Component)Activator.CreateInstance(t, true));
				made = go;
			}
			else
			{
				made = (Object)Activator.CreateInstance(type, true);
				made.name = path.Split('/').Last();
			}
			return assets[key] = made;
		}

		// ---- finding ----

		/// <summary>"/A/B" is a path from a root; "A/B" or "A" match at any depth. A bare name finds
		/// only active objects; along a path the first part must be active. What the scene lacks
		/// altogether is made, with its parents, active, at the parking spot; a prefab's name never is.</summary>
		public static GameObject Find(string path)
		{
			if (path.Trim('/').Length == 0) return null;
			GameObject hit = Search(path, true);
			string[] parts = path.Trim('/').Split('/');
			if (hit != null || Search(path, false) != null || Prefabs.ContainsKey(parts.Last())) return hit;
			return Make(parts);
		}

		/// <summary>The first object at this path, by the rules of Find, or with activeOnly false the
		/// first one at all; nothing is made.</summary>
		public static GameObject Search(string path, bool activeOnly)
		{
			bool rooted = path.StartsWith("/");
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject start in roots)
			{
				GameObject hit = rooted ? Hit(start, parts, activeOnly) : Deep(start, parts, activeOnly);
				if (hit != null) return hit;
			}
			return null;
		}

		/// <summary>The hit at this object or below it, parents first (the order of Walk).</summary>
		static GameObject Deep(GameObject start, string[] parts, bool activeOnly)
		{
			GameObject hit = Hit(start, parts, activeOnly);
			if (hit != null) return hit;
			List<Transform> children = start.transform.children;
			for (int c = 0; c < children.Count; c++)
				if ((hit = Deep(children[c].gameObject, parts, activeOnly)) != null) return hit;
			return null;
		}

		static GameObject Hit(GameObject start, string[] parts, bool activeOnly)
		{
			if (start.name != parts[0]) return null;
			GameObject hit = Descend(start, parts, 1);
			if (hit != null && (!activeOnly || (start.activeInHierarchy && (parts.Length > 1 || hit.activeInHierarchy)))) return hit;
			return null;
		}

		static GameObject Descend(GameObject at, string[] parts, int index)
		{
			if (index == parts.Length) return at;
			foreach (Transform child in at.transform.children)
				if (child.name == parts[index]) { GameObject hit = Descend(child.gameObject, parts, index + 1); if (hit != null) return hit; }
			return null;
		}

		static GameObject Make(string[] parts)
		{
			Transform parent = null;
			foreach (string part in parts)
			{
				Transform next = null;
				if (parent == null) next = roots.FirstOrDefault(r => r.name == part)?.transform;
				else next = parent.children.FirstOrDefault(c => c.name == part);
				if (next == null)
				{
					var go = new GameObject(part);
					go.transform.SetParent(parent);
					go.transform.localPosition = ParkingSpot;
					next = go.transform;
				}
				parent = next;
			}
			return parent.gameObject;
		}

		static IEnumerable<GameObject> Walk(IEnumerable<GameObject> level)
		{
			foreach (GameObject go in level.ToArray())
			{
				yield return go;
				foreach (GameObject inner in Walk(go.transform.children.Select(c => c.gameObject))) yield return inner;
			}
		}

		/// <summary>Every live object of the scene, parents before children.</summary>
		public static IEnumerable<GameObject> All() { return Walk(roots); }

		/// <summary>Reads a component without adding it, for showing an object.</summary>
		public static T Peek<T>(GameObject go) where T : Component { return (T)go.FindComponent(typeof(T)); }

		// ---- scenes ----

		public static void LoadScene(string name) { pendingScene = name; }

		/// <summary>Loads a scene now (the start's first scene), printing [scene] NAME.</summary>
		public static void SwitchScene(string name) { pendingScene = name; SwitchScene(); }

		static void SwitchScene()
		{
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject go in roots.ToArray()) if (!go.kept) DestroyNow(go);
			invokes.RemoveAll(i => i.target.destroyed);
			if (!BuildScene(name)) { Print("[error] scene '" + name + "' is unknown"); return; }
			Application.loadedLevelName = name;
			PlayerPrefs.Save();
			Print("[scene] " + name);
		}
	}
}
