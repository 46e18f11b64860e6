// Stand-in for the engine's host side (UnityEngine): the scene, the frame (Main, Start, Update,
// coroutines, OnGUI, destroys, level loads) and the host-facing calls that the start and the tests
// drive (levels, frames, keys, pointer, clicks, typing, read-back of drawn controls and the log).
// Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();

		internal static List<GUIControl> drawing = new List<GUIControl>();
		internal static readonly Event currentEvent = new Event();
		internal static Vector2? click;
		internal static Rect focus;
		internal static string typed;
		internal static readonly HashSet<string> held = new HashSet<string>();
		internal static readonly HashSet<string> released = new HashSet<string>();
		internal static Vector2 mouseAxes;
		internal static Vector3 pointer;
		internal static int? levelToLoad;
		internal static bool quit;

		/// <summary>Scaled game time in seconds; waits count in it.</summary>
		static double time;

		/// <summary>What Debug.Log and print wrote.</summary>
		public static readonly List<string> log = new List<string>();

		/// <summary>The controls that the last frame drew.</summary>
		public static List<GUIControl> Controls { get; private set; } = new List<GUIControl>();

		public static int Level { get; private set; } = -1;

		/// <summary>Set once a script called Application.Quit.</summary>
		public static bool Quitting { get { return quit; } }

		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed); } }

		public static GameObject Find(string name) { return Objects.FirstOrDefault(o => o.name == name); }

		/// <summary>Empties the scene and the host's state: time, input, screen, log, PlayerPrefs.</summary>
		public static void Reset()
		{
			ClearScene();
			levels.Clear();
			log.Clear();
			held.Clear();
			released.Clear();
			Controls = new List<GUIControl>();
			click = null;
			typed = null;
			focus = default(Rect);
			mouseAxes = default(Vector2);
			pointer = default(Vector3);
			levelToLoad = null;
			quit = false;
			time = 0;
			Level = -1;
			Time.timeScale = 1;
			Screen.width = 800;
			Screen.height = 600;
			Screen.showCursor = true;
			Screen.fullScreen = true;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			PlayerPrefs.DeleteAll();
		}

		public static void RegisterLevel(int index, Action build) { levels[index] = build; }

		/// <summary>Every scene object goes and the level's builder makes the new scene; statics stay.</summary>
		public static void LoadLevel(int index)
		{
			ClearScene();
			Level = index;
			levels[index]();
		}

		static void ClearScene()
		{
			foreach (GameObject o in objects.ToArray()) Kill(o);
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
		}

		/// <summary>One frame at the fixed step: pending Starts, Updates, coroutines whose wait is over,
		/// OnGUI, then destroys and a requested level load.</summary>
		public static void Frame()
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.started || !Alive(b)) continue;
				b.started = true;
				if (Send(b, "Start") is IEnumerator routine) StartCoroutine(b, routine);
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.started && Alive(b)) Send(b, "Update");
			}
			time += Time.deltaTime;
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (Alive(c.owner) && time + 1e-6 >= c.resumeAt) Step(c);
			}
			drawing = new List<GUIControl>();
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.started && Alive(b)) Send(b, "OnGUI");
			}
			Controls = drawing;
			click = null;
			typed = null;
			mouseAxes = default(Vector2);
			released.Clear();
			foreach (Object o in destroyQueue.ToArray()) Kill(o);
			destroyQueue.Clear();
			if (levelToLoad != null)
			{
				int index = levelToLoad.Value;
				levelToLoad = null;
				LoadLevel(index);
			}
		}

		/// <summary>Runs frames for that many seconds of host time, or until a script quits.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.step); i > 0 && !quit; i--) Frame();
		}

		public static void Hold(string key) { held.Add(key); }

		/// <summary>GetKeyUp sees the release on the next frame.</summary>
		public static void Release(string key)
		{
			if (held.Remove(key)) released.Add(key);
		}

		/// <summary>Holds a key for that many seconds, then lets it go.</summary>
		public static void Key(string key, float seconds)
		{
			Hold(key);
			Run(seconds);
			Release(key);
			Frame();
		}

		/// <summary>A click at a point (GUI origin top left), taken in the next frame.</summary>
		public static void Click(float x, float y)
		{
			click = new Vector2(x, y);
			Frame();
		}

		/// <summary>Clicks the middle of the clickable on-screen control of the last frame that shows
		/// this text; false when there is none.</summary>
		public static bool Click(string text)
		{
			GUIControl control = Controls.LastOrDefault(c => c.Text == text && c.Kind != "Label" && c.Kind != "Box" && c.Kind != "Texture" && OnScreen(c));
			if (control == null) return false;
			Click(control.Rect.x + control.Rect.width / 2, control.Rect.y + control.Rect.height / 2);
			return true;
		}

		/// <summary>Moves the pointer (origin bottom left, as Input.mousePosition).</summary>
		public static void Point(float x, float y)
		{
			pointer = new Vector3(x, y, 0);
			Frame();
		}

		/// <summary>Mouse axes for one frame.</summary>
		public static void Look(float dx, float dy)
		{
			mouseAxes = new Vector2(dx, dy);
			Frame();
		}

		/// <summary>Text for the focused field, taken in the next frame.</summary>
		public static void Type(string text)
		{
			typed = text;
			Frame();
		}

		public static bool OnScreen(GUIControl c)
		{
			Rect r = c.Rect.Positive();
			return r.x + r.width > 0 && r.y + r.height > 0 && r.x < Screen.width && r.y < Screen.height;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			if (Step(c)) coroutines.Add(c);
			return c;
		}

		/// <summary>Runs the body to its next yield; false when it has ended.</summary>
		static bool Step(Coroutine c)
		{
			if (!c.routine.MoveNext())
			{
				coroutines.Remove(c);
				return false;
			}
			c.resumeAt = time + (c.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}

		static bool Alive(Component c) { return !c.destroyed && !c.gameObject.destroyed; }

		static void Kill(Object o)
		{
			if (o is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
				foreach (Component c in g.components) c.destroyed = true;
				g.transform.parent = null;
				behaviours.RemoveAll(b => b.gameObject == g);
				objects.Remove(g);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour b) behaviours.Remove(b);
			}
			o.destroyed = true;
		}

		static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();

		/// <summary>Calls the behaviour's public method of that name, if it has one, as the engine calls
		/// its messages; gives what the method returns.</summary>
		internal static object Send(MonoBehaviour target, string message, object argument = null)
		{
			Type type = target.GetType();
			var key = (type, message, argument?.GetType());
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => m.Name == message
					&& (argument == null ? m.GetParameters().Length == 0 : m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(argument)));
				methods[key] = method;
			}
			if (method == null) return null;
			try
			{
				return method.Invoke(target, argument == null ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>Sends a message to every live behaviour of the object.</summary>
		internal static void SendAll(GameObject target, string message, object argument)
		{
			foreach (Component c in target.components.ToArray())
			{
				if (c is MonoBehaviour b && Alive(b)) Send(b, message, argument);
			}
		}

		/// <summary>Sets up a new component's public fields as a scene load would: a null string becomes
		/// empty, a null texture or audio clip gets a blank placeholder named after the field, and a
		/// null serializable class (GUIStyle and the like) gets a new instance.</summary>
		internal static void SetUpFields(Component component)
		{
			foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(component) != null || f.IsInitOnly) continue;
				Type t = f.FieldType;
				if (t == typeof(string)) f.SetValue(component, "");
				else if (t == typeof(Texture) || t == typeof(Texture2D)) f.SetValue(component, new Texture2D(1, 1) { name = f.Name });
				else if (t == typeof(AudioClip)) f.SetValue(component, new AudioClip { name = f.Name });
				else if (t.IsClass && t != typeof(object) && !t.IsArray && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(System.Type.EmptyTypes) != null)
					f.SetValue(component, Activator.CreateInstance(t));
			}
		}
	}
}
