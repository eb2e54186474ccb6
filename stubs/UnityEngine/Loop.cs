// Stand-in for the Unity engine: the player loop. Unity itself runs it; here the host drives it one
// frame at a time (Frame) and builds scenes through SceneBuilder. Messages (Awake, Start, FixedUpdate,
// Update, OnGUI, OnTriggerEnter, ...) are found by name, public or not; one that returns IEnumerator
// starts as a coroutine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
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
		internal object wait;
		internal double until;
		internal int yieldFrame;
		internal bool done;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	/// <summary>The frame loop and scene list of this stand-in, driven by the host.</summary>
	public static class Loop
	{
		/// <summary>
		/// Every frame lasts exactly this long in real time, so deltaTime is always this value
		/// times timeScale, whereas Unity's frame time varies with the real frame rate.
		/// </summary>
		public const float FrameTime = 0.02f;
		/// <summary>Where Debug.Log, print and the engine's own notes go.</summary>
		public static TextWriter Output = Console.Out;
		/// <summary>Builds the named scene: called by LoadScene with the scene list empty.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Sounds and animations started since the host last cleared the list.</summary>
		public static readonly List<string> Events = new List<string>();
		/// <summary>Exceptions thrown by scripts, as Unity would log them.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		internal static double time, realtime, levelStart;
		internal static int frameCount;
		static double fixedPending;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static string levelToLoad;
		static bool building;

		public static IEnumerable<GameObject> Live() { return objects.Where(o => o.active && !o.destroyed).ToList(); }

		internal static void Register(GameObject go) { objects.Add(go); }

		public static void Log(string message) { Output.WriteLine(message); }

		static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Errors.Add(e);
			string at = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Log(e.GetType().Name + ": " + e.Message + " " + at);
		}

		/// <summary>Clears the scene, runs SceneBuilder, then wakes what it built, as a level load does.</summary>
		public static void LoadScene(string name)
		{
			ClearScene();
			levelStart = time;
			Application.loadedLevelName = name;
			Log("Level loaded: " + name);
			building = true;
			try { SceneBuilder(name); }
			catch (Exception e) { Report(e); }
			finally { building = false; }
			foreach (GameObject go in objects.ToList()) if (go.active) Wake(go);
		}

		/// <summary>Destroys every object, with its pending starts, coroutines and destroys, and any requested load.</summary>
		static void ClearScene()
		{
			foreach (GameObject go in objects) Discard(go);
			objects.Clear();
			toStart.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			levelToLoad = null;
		}

		internal static void RequestLevel(string name) { levelToLoad = name; }

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				toStart.Add(mb);
				if (!building && c.gameObject.active) Awake(mb);
			}
		}

		internal static void Wake(GameObject go)
		{
			if (building) return;
			foreach (Component c in go.components.ToList())
			{
				if (c is MonoBehaviour mb) Awake(mb);
				else if (c is AudioSource source && source.playOnAwake && source.clip && !source.isPlaying) source.Play();
			}
		}

		static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		/// <summary>One frame of FrameTime seconds of real time.</summary>
		public static void Frame()
		{
			frameCount++;
			realtime += FrameTime;
			double scaled = FrameTime * Time.timeScale;
			time += scaled;
			StartPending();
			for (fixedPending += scaled; fixedPending >= Time.fixedDeltaTime - 1e-7; fixedPending -= Time.fixedDeltaTime)
			{
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				StartPending();
			}
			Time.deltaTime = (float)scaled;
			Broadcast("Update");
			RunCoroutines();
			Render();
			GUI.drawn.Clear();
			// OnGUI is called once per frame here, while Unity calls it several times a frame,
			// once for each GUI event such as layout and repaint.
			Broadcast("OnGUI");
			Input.EndFrame();
			foreach (Object o in toDestroy.ToList()) Discard(o);
			toDestroy.Clear();
			objects.RemoveAll(o => o.destroyed);
			if (levelToLoad != null) LoadScene(levelToLoad);
		}

		static void StartPending()
		{
			foreach (MonoBehaviour mb in toStart.ToList())
			{
				if (mb.destroyed) toStart.Remove(mb);
				else if (mb.gameObject.active && mb.enabled && mb.awoken)
				{
					toStart.Remove(mb);
					mb.started = true;
					Call(mb, "Start");
				}
			}
		}

		static void Broadcast(string message)
		{
			foreach (GameObject go in objects.ToList())
			{
				if (!go.active || go.destroyed) continue;
				foreach (Component c in go.components.ToList())
				{
					if (c is MonoBehaviour mb && mb.enabled && mb.started && !mb.destroyed && go.active)
					{
						if (message == "OnGUI") GUI.color = Color.white;
						Call(mb, message);
					}
				}
			}
		}

		/// <summary>Renders the frame: every visible renderer hears OnWillRenderObject from the main camera.</summary>
		static void Render()
		{
			// OnWillRenderObject reaches every enabled renderer of a live object, whether seen or
			// not, and only from the main camera; Unity sends it for each camera that sees the
			// object.
			Camera.current = Camera.main;
			foreach (GameObject go in Live())
			{
				Renderer r = go.renderer;
				if (r != null && r.enabled) Send(go, "OnWillRenderObject", new object[0]);
			}
			Camera.current = null;
		}

		/// <summary>Sends a message to every script of the object, disabled ones included, as SendMessage does.</summary>
		public static void Send(GameObject go, string message, object[] args)
		{
			foreach (Component c in go.components.ToList())
				if (c is MonoBehaviour mb && !mb.destroyed) Call(mb, message, args);
		}

		/// <summary>The host's trigger: both objects hear message with the other's collider.</summary>
		public static void Trigger(string message, GameObject player, GameObject other)
		{
			Send(player, message, new object[] { other.collider });
			Send(other, message, new object[] { player.collider });
		}

		static MethodInfo Find(Type type, string name, int argc)
		{
			if (methods.TryGetValue((type, name, argc), out MethodInfo found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argc && !m.IsGenericMethod);
			return methods[(type, name, argc)] = found;
		}

		static void Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo m = Find(mb.GetType(), name, args.Length);
			if (m == null && args.Length == 1) m = Find(mb.GetType(), name, (args = new object[0]).Length);
			if (m == null) return;
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				for (int i = 0; i < args.Length; i++)
					if (args[i] != null && !ps[i].ParameterType.IsInstanceOfType(args[i]) && args[i] is IConvertible)
						args[i] = Convert.ChangeType(args[i], ps[i].ParameterType);
				object result = m.Invoke(mb, args);
				if (result is IEnumerator routine) StartCoroutine(mb, routine);
			}
			catch (Exception e) { Report(e); }
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
			}
			catch (Exception e)
			{
				Report(e);
				c.done = true;
				return;
			}
			c.wait = c.routine.Current;
			c.yieldFrame = frameCount;
			if (c.wait is WaitForSeconds w) c.until = time + w.seconds;
		}

		static bool Ready(Coroutine c)
		{
			if (c.yieldFrame == frameCount) return false;
			if (c.wait is WaitForSeconds) return time >= c.until - 1e-7;
			if (c.wait is WWW www) { www.Wait(); return true; }
			if (c.wait is Coroutine inner) return inner.done;
			return true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done) continue;
				if (!c.owner || !c.owner.gameObject.active) c.done = true;
				else if (Ready(c)) Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void Destroy(Object obj)
		{
			if (obj) toDestroy.Add(obj);
		}

		static void Discard(Object o)
		{
			// Destroyed objects and components are only flagged: no OnDisable or OnDestroy is
			// sent, unlike Unity, which sends both to the scripts of a destroyed object.
			o.destroyed = true;
			if (o is GameObject go)
				foreach (Component c in go.components) c.destroyed = true;
			else if (o is Component c)
				c.gameObject.components.Remove(c);
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			copy.active = source.active;
			foreach (Component c in source.components.Skip(1))
			{
				Component clone = copy.Attach(c.Copy());
				if (clone is MonoBehaviour mb) mb.awoken = mb.started = false;
				Added(clone);
			}
			return original is Component ? copy.GetComponent(original.GetType()) : copy;
		}

		/// <summary>Starts the program's run afresh: no objects, time at 0, prefs in memory and empty.</summary>
		public static void Reset()
		{
			ClearScene();
			Events.Clear();
			Errors.Clear();
			time = realtime = levelStart = fixedPending = 0;
			frameCount = 0;
			Time.timeScale = 1;
			Input.Clear();
			PlayerPrefs.KeepIn(null);
			Application.quitRequested = false;
		}
	}
}
