// Stand-in for the Unity engine's player loop: scene loading through the host's builders, the
// lifecycle messages (Awake, Start, FixedUpdate, Update, LateUpdate), coroutines, SendMessage,
// Instantiate and Destroy. A script's exception is logged with its class and method, and the
// frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Every object of the running scene, prefab templates left out.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();
		/// <summary>The host's scene builder: builds the scene of that name, false when it has none.</summary>
		public static Func<string, bool> Builder = n => false;
		public static Action<string> Out = s => Console.WriteLine(s);
		public static Action<string> ErrOut = s => Console.Error.WriteLine(s);
		/// <summary>Called when a text on screen changes.</summary>
		public static Action<GameObject, string> OnText = (g, t) => { };
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitRequested;
		public static string Scene = "";
		public static float FrameTime = 0.02f;
		public const float FixedStep = 0.02f;
		public static RuntimePlatform Platform = RuntimePlatform.WindowsPlayer;
		public static NetworkReachability Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		internal static readonly List<Func<float, bool>> Tweens = new List<Func<float, bool>>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static string pendingLevel;
		static bool building;
		static float fixedAccum;

		public static void Log(string message) { ErrOut("log: " + message); }

		public static void Error(string message)
		{
			Errors.Add(message);
			ErrOut("error: " + message);
		}

		internal static void TextShown(GameObject g, string text) { OnText(g, text); }

		internal static void Register(GameObject g) { Objects.Add(g); }

		/// <summary>Takes an object and its children out of the scene as a template for Instantiate.</summary>
		public static void MakePrefab(GameObject g)
		{
			g.prefab = true;
			Walk(g, x => Objects.Remove(x));
		}

		static void Walk(GameObject g, Action<GameObject> a)
		{
			a(g);
			foreach (Transform c in g.transform.children.ToArray()) Walk(c.gameObject, a);
		}

		/// <summary>Destroys everything and builds the named scene, as a level load does.</summary>
		public static void LoadScene(string name)
		{
			ClearScene();
			Scene = name;
			Out("load " + name + " at " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + " s");
			building = true;
			bool built;
			try { built = Builder(name); }
			finally { building = false; }
			if (!built) Out("scene " + name + " is not built yet");
			foreach (GameObject g in Objects.ToArray()) if (g.activeInScene) AwakeAll(g);
		}

		internal static void RequestLoad(string name) { pendingLevel = name; }

		/// <summary>Runs once when the application quits: OnApplicationQuit on every script, then the quit hooks.</summary>
		public static event Action Quitting = () => { };

		public static void Quit()
		{
			ForEachBehaviour(mb => Call(mb, "OnApplicationQuit", false), false);
			Quitting();
		}

		/// <summary>Sends OnApplicationPause to every script, as a device does when the game goes to the background.</summary>
		public static void Pause(bool paused)
		{
			ForEachBehaviour(mb => { MethodInfo m = FindMethods(mb.GetType(), "OnApplicationPause").FirstOrDefault(x => x.GetParameters().Length == 1); if (m != null) Invoke(mb, m, new object[] { paused }); }, false);
		}

		/// <summary>Calls a method by name on one script, as a UI button does.</summary>
		public static bool Call(MonoBehaviour mb, string method)
		{
			MethodInfo m = Callback(mb.GetType(), method);
			if (m == null) return false;
			Invoke(mb, m, Array.Empty<object>());
			return true;
		}

		static void ClearScene()
		{
			foreach (GameObject g in Objects.ToArray()) Kill(g);
			Objects.Clear();
			coroutines.Clear();
			doomed.Clear();
			Tweens.Clear();
			Physics.Clear();
			pendingLevel = null;
		}

		/// <summary>Clears every object, clock and input, as a fresh start of the player does.</summary>
		public static void Reset()
		{
			ClearScene();
			Errors.Clear();
			QuitRequested = false;
			Scene = "";
			fixedAccum = 0;
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0;
			Time.clock = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			Screen.width = 800;
			Screen.height = 480;
			Input.Reset();
			PlayerPrefs.ints.Clear();
		}

		/// <summary>Runs one frame of FrameTime seconds.</summary>
		public static void Tick()
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time = (float)Time.clock;
			float frameDelta = Time.deltaTime;
			ForEachBehaviour(mb => { if (!mb.started) { mb.started = true; Call(mb, "Start", true); } }, false);
			fixedAccum += frameDelta;
			while (fixedAccum >= FixedStep - 1e-5f)
			{
				fixedAccum -= FixedStep;
				Time.deltaTime = FixedStep;
				ForEachBehaviour(mb => Call(mb, "FixedUpdate", false), true);
				Physics.Step(FixedStep);
			}
			Time.deltaTime = frameDelta;
			if (Input.GetMouseButtonDown(0)) Physics.MouseDown();
			ForEachBehaviour(mb => Call(mb, "Update", false), true);
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || !c.owner || !c.owner.gameObject.activeInScene) { c.done = true; coroutines.Remove(c); }
				else if (c.Ready()) Step(c);
			}
			foreach (Func<float, bool> t in Tweens.ToArray()) if (!t(Time.unscaledDeltaTime)) Tweens.Remove(t);
			ForEachBehaviour(mb => Call(mb, "LateUpdate", false), true);
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (d.Value <= Time.time) { doomed.Remove(d); Kill(d.Key); }
			coroutines.RemoveAll(c => c.done);
			Input.EndFrame();
			if (pendingLevel != null) LoadScene(pendingLevel);
			Time.clock += (double)FrameTime * Time.timeScale;
		}

		static void ForEachBehaviour(Action<MonoBehaviour> a, bool startedOnly)
		{
			foreach (GameObject g in Objects.ToArray())
			{
				if (!g.activeInScene) continue;
				foreach (Component c in g.Live())
					if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed && g.activeInScene && (mb.started || !startedOnly)) a(mb);
			}
		}

		static MethodInfo Callback(Type t, string name)
		{
			return FindMethods(t, name).FirstOrDefault(x => x.GetParameters().Length == 0);
		}

		/// <summary>Calls a lifecycle message; Update, FixedUpdate and LateUpdate run only when they return void.</summary>
		static void Call(MonoBehaviour mb, string name, bool coroutineAllowed)
		{
			MethodInfo m = Callback(mb.GetType(), name);
			if (m == null) return;
			if (m.ReturnType != typeof(void) && !coroutineAllowed) return;
			Invoke(mb, m, Array.Empty<object>());
		}

		internal static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				object r = m.Invoke(mb, args);
				if (r is IEnumerator e) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException e) { LogException(mb.GetType().Name, m.Name, e.InnerException); }
			catch (ArgumentException e) { LogException(mb.GetType().Name, m.Name, e); }
		}

		static void LogException(string cls, string method, Exception e)
		{
			string where = (e.StackTrace ?? "").Split('\n').Select(s => s.Trim()).FirstOrDefault(s => s.Contains(".cs:")) ?? "";
			Error(cls + "." + method + ": " + e.GetType().Name + ": " + e.Message + (where.Length > 0 ? " (" + where + ")" : ""));
		}

		/// <summary>The script's methods of that name, its own and inherited, looked up once per type.</summary>
		internal static MethodInfo[] FindMethods(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out MethodInfo[] found)) return found;
			List<MethodInfo> all = new List<MethodInfo>();
			for (Type b = t; b != null && b != typeof(MonoBehaviour); b = b.BaseType)
				foreach (MethodInfo m in b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethod) all.Add(m);
			return methods[(t, name)] = all.ToArray();
		}

		static void AwakeAll(GameObject g)
		{
			Walk(g, x =>
			{
				if (!x.activeInScene) return;
				foreach (Component c in x.Live())
					if (c is MonoBehaviour mb && !mb.awoken) { mb.awoken = true; Call(mb, "Awake", false); }
					else if (c is AudioSource a && a.playOnAwake && !a.awoken) { a.awoken = true; a.Play(); }
			});
		}

		/// <summary>Wakes what a flag switched on, stops the coroutines of what it switched off.</summary>
		internal static void ActiveChanged(GameObject g)
		{
			if (building) return;
			AwakeAll(g);
			foreach (Coroutine c in coroutines) if (c.owner && !c.owner.gameObject.activeInScene) c.done = true;
		}

		public static Type FindType(string name)
		{
			if (types.TryGetValue(name, out Type t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] all;
				try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
				t = all.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x) && !x.IsAbstract);
				if (t != null) break;
			}
			if (t != null) types[name] = t;
			return t;
		}

		internal static Component AddComponent(GameObject g, Type t)
		{
			foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (g.GetComponent(r.type) == null) AddComponent(g, r.type);
			Component c = (Component)Activator.CreateInstance(t, true);
			c.go = g;
			g.components.Add(c);
			if (c is MonoBehaviour mb && g.activeInScene && !building) { mb.awoken = true; Call(mb, "Awake", false); }
			return c;
		}

		// ---- messages ----

		internal static void SendMessage(GameObject g, string name, object value, bool hasValue, SendMessageOptions options)
		{
			if (!g) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			bool received = false;
			foreach (Component c in g.Live())
			{
				if (!(c is MonoBehaviour mb)) continue;
				MethodInfo m = MessageTarget(mb.GetType(), name, value, hasValue);
				if (m == null) continue;
				received = true;
				ParameterInfo[] ps = m.GetParameters();
				object[] args = Array.Empty<object>();
				if (ps.Length == 1)
				{
					if (!hasValue)
					{
						Error("Failed to call function " + name + " of class " + mb.GetType().Name + ": calling function " + name + " with no parameters but the function requires 1.");
						continue;
					}
					if (!Convert(value, ps[0].ParameterType, out object arg))
					{
						Error("Failed to call function " + name + " of class " + mb.GetType().Name + ": the argument " + value + " does not fit " + ps[0].ParameterType.Name + ".");
						continue;
					}
					args = new[] { arg };
				}
				Invoke(mb, m, args);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) Error("SendMessage " + name + " has no receiver!");
		}

		static MethodInfo MessageTarget(Type t, string name, object value, bool hasValue)
		{
			MethodInfo[] ms = FindMethods(t, name).Where(m => m.GetParameters().Length <= 1).ToArray();
			if (ms.Length == 0) return null;
			MethodInfo none = ms.FirstOrDefault(m => m.GetParameters().Length == 0);
			MethodInfo[] one = ms.Where(m => m.GetParameters().Length == 1).ToArray();
			if (!hasValue) return none ?? one.FirstOrDefault();
			MethodInfo exact = one.FirstOrDefault(m => value == null ? !m.GetParameters()[0].ParameterType.IsValueType : m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
			MethodInfo number = one.FirstOrDefault(m => IsNumber(value) && IsNumber(m.GetParameters()[0].ParameterType));
			return exact ?? number ?? none ?? one.FirstOrDefault();
		}

		static bool IsNumber(object v) { return v != null && IsNumber(v.GetType()); }
		static bool IsNumber(Type t) { return t.IsPrimitive && t != typeof(bool) && t != typeof(char); }

		static bool Convert(object value, Type to, out object result)
		{
			result = value;
			if (value == null) return !to.IsValueType;
			if (to.IsInstanceOfType(value)) return true;
			if (IsNumber(value) && IsNumber(to)) { result = System.Convert.ChangeType(value, to, CultureInfo.InvariantCulture); return true; }
			return false;
		}

		/// <summary>Raises a physics or input message (OnCollisionEnter, OnMouseDown…) on every script of the object.</summary>
		internal static void Raise(GameObject g, string name, object arg)
		{
			if (!g || !g.activeInScene) return;
			foreach (Component c in g.Live())
			{
				if (!(c is MonoBehaviour mb) || !mb.enabled) continue;
				MethodInfo m = FindMethods(mb.GetType(), name).FirstOrDefault();
				if (m != null) Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { arg } : Array.Empty<object>());
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!mb.gameObject.activeInScene)
			{
				Error("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = mb, routine = routine };
			Step(c);
			if (!c.done) coroutines.Add(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour mb, string name)
		{
			foreach (Coroutine c in coroutines) if (c.owner == mb && c.name == name) c.done = true;
		}

		static void Step(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
			}
			catch (Exception e)
			{
				c.done = true;
				string n = c.routine.GetType().Name;
				int a = n.IndexOf('<'), b = n.IndexOf('>');
				LogException(c.owner.GetType().Name, a >= 0 && b > a ? n.Substring(a + 1, b - a - 1) : n, e);
				return;
			}
			c.Wait(c.routine.Current);
		}

		// ---- creation and destruction ----

		internal static void Destroy(Object obj, float t)
		{
			if (!obj) return;
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void Kill(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject g)
			{
				Walk(g, x =>
				{
					x.destroyed = true;
					Objects.Remove(x);
					foreach (Component c in x.components) c.destroyed = true;
				});
				g.transform.SetParent(null);
			}
			else if (obj is Component c && !(c is Transform))
			{
				c.destroyed = true;
				c.go.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original is GameObject g ? g : ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = CloneTree(src, null, map);
			copy.name = src.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (KeyValuePair<object, object> p in map.ToArray())
				if (p.Key is Component from && !(from is Transform)) CopyFields(from, (Component)p.Value, map);
			if (!building) AwakeAll(copy);
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			g.selfActive = src.selfActive;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.SetParent(parent);
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, g.transform, map);
			return g;
		}

		/// <summary>
		/// Copies what Unity would serialize: every field of the engine's own components, the public
		/// fields of scripts. Arrays are copied, and references into the original hierarchy point at
		/// the matching clones.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			Assembly engine = typeof(Engine).Assembly;
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour)) continue;
				bool own = t.Assembly == engine;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Script fields are copied only when public and not readonly, so a private
					// [SerializeField] field keeps its default in the clone, unlike Unity.
					// CopyValue also passes lists and other non-array objects on as the same
					// reference, where Unity gives the clone its own copy of a serialized list.
					if (!own && !f.IsPublic || f.IsInitOnly && !own) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
			if (to is ICloneState s) s.Cloned();
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v is Object o && map.TryGetValue(o, out object m)) return m;
			if (v is Array a)
			{
				Array b = (Array)a.Clone();
				for (int i = 0; i < b.Length; i++) b.SetValue(CopyValue(b.GetValue(i), map), i);
				return b;
			}
			return v;
		}
	}

	/// <summary>An engine component that deep-copies its own state when cloned.</summary>
	internal interface ICloneState { void Cloned(); }

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal bool done;
		object waitOn;
		float resumeAt;
		int frame;

		internal void Wait(object y)
		{
			waitOn = y;
			frame = Time.frameCount;
			if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
		}

		internal bool Ready()
		{
			if (Time.frameCount <= frame) return false;
			if (waitOn is WaitForSeconds) return Time.time >= resumeAt;
			if (waitOn is Coroutine c) return c.done;
			if (waitOn is WWW w) return w.isDone;
			return true;
		}
	}

	public static class Time
	{
		internal static double clock;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; internal set; }
	}

	public sealed class Application
	{
		/// <summary>
		/// Platform and reachability are whatever Engine.Platform and Engine.Reachability hold,
		/// WindowsPlayer and a local network unless the host sets them, not values read from the
		/// device.
		/// </summary>
		public static RuntimePlatform platform { get { return Engine.Platform; } }
		public static NetworkReachability internetReachability { get { return Engine.Reachability; } }
		public static string loadedLevelName { get { return Engine.Scene; } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		/// <summary>
		/// Only prints the URL; Unity opens it in the system's browser.
		/// </summary>
		public static void OpenURL(string url) { Engine.Out("OpenURL " + url); }
		/// <summary>
		/// Only prints and sets QuitRequested; Unity's Quit ends the player. OnApplicationQuit
		/// waits for Engine.Quit.
		/// </summary>
		public static void Quit() { Engine.Out("Quit"); Engine.QuitRequested = true; }
	}

	public sealed class Screen
	{
		/// <summary>
		/// Width and height can be set here and go back to 800 by 480 on Engine.Reset; Unity's are
		/// read-only and report the real screen.
		/// </summary>
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
	}

	public sealed class TouchScreenKeyboard
	{
		public static bool autorotateToLandscapeLeft { get; set; }
		public static bool autorotateToLandscapeRight { get; set; }
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
	}

	/// <summary>Unity's own PlayerPrefs, kept in memory.</summary>
	public sealed class PlayerPrefs
	{
		/// <summary>
		/// The stored values are emptied by Engine.Reset, so nothing survives between runs, unlike
		/// Unity, which saves prefs to disk.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public sealed class Resources
	{
		/// <summary>
		/// Does nothing in this stub; Unity frees assets that nothing references any more.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type t) { type = t; }
	}

	/// <summary>
	/// Has no effect here, as this player loop has no edit mode.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
}
