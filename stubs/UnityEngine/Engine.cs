// Stand-in for Unity 4's player loop and its static services (UnityEngine): frames, messages,
// coroutines, scene loading, Time, Application, Input, Screen, PlayerPrefs and Debug. The player
// program registers the scenes and drives the frames. Only the members the scripts and the player
// call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// One call of Frame runs one frame of the loaded scene: Awake, Start, FixedUpdate, the physics
	/// step, Update, then the coroutines; objects destroyed and a level loaded take effect at its end.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>
		/// The scenes in build order, each the code that creates its objects.
		/// </summary>
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();

		internal static double clock;

		internal static int levelToLoad = -1;

		private static int frame;

		private static GameObject pressed;

		private static List<Routine> routines = new List<Routine>();

		private static readonly Dictionary<Tuple<Type, string>, MethodInfo> messages = new Dictionary<Tuple<Type, string>, MethodInfo>();

		private class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator steps;

			public int frame;

			public double until;
		}

		public static void Frame(float step)
		{
			Engine.frame++;
			Time.deltaTime = step * Time.timeScale;
			Engine.clock += Time.deltaTime;
			if (Input.touchCount > 0)
			{
				// The mouse follows the first touch; a press on a GUITexture sends OnMouseDown, and
				// OnMouseUp when it lifts.
				Input.mousePosition = Input.touches[0].position;
				if (Input.GetMouseButtonDown(0))
				{
					GUITexture hit = Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<GUITexture>()).FirstOrDefault(g => g != null && g.enabled && g.HitTest(Input.mousePosition));
					Engine.pressed = hit == null ? null : hit.gameObject;
					Engine.Send(Engine.pressed, "OnMouseDown", null);
				}
				else if (Input.touches[0].phase == TouchPhase.Ended)
				{
					Engine.Send(Engine.pressed, "OnMouseUp", null);
					Engine.pressed = null;
				}
			}
			Engine.Each(s => !s.awake && (s.awake = true), "Awake");
			Engine.Each(s => s.enabled && !s.started && (s.started = true), "Start");
			Engine.Each(s => s.enabled, "FixedUpdate");
			Physics.Simulate(Time.deltaTime);
			Engine.Each(s => s.enabled, "Update");
			List<Routine> waiting = Engine.routines;
			Engine.routines = new List<Routine>();
			foreach (Routine routine in waiting)
			{
				// A coroutine of an inactive or destroyed object stops.
				bool due = Engine.frame >= routine.frame && Engine.clock >= routine.until - 1e-6;
				if (routine.owner.gameObject.activeInHierarchy && (!due || Engine.Advance(routine)))
				{
					Engine.routines.Add(routine);
				}
			}
			Engine.objects.RemoveAll(o => o.destroyed);
			if (Engine.levelToLoad >= 0)
			{
				Engine.Load(Engine.levelToLoad);
			}
		}

		public static void Load(int index)
		{
			Engine.objects.ForEach(o => o.destroyed = true);
			Engine.objects.Clear();
			Engine.routines.Clear();
			Engine.levelToLoad = -1;
			Application.loadedLevel = index;
			Debug.Log("scene " + Engine.scenes[index].Key);
			Engine.scenes[index].Value();
		}

		private static void Each(Func<MonoBehaviour, bool> ready, string message)
		{
			foreach (MonoBehaviour script in Engine.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (script.gameObject.activeInHierarchy && ready(script))
				{
					Engine.Call(script, message, null);
				}
			}
		}

		/// <summary>
		/// Calls the public method of that name on each script of an active object.
		/// </summary>
		internal static void Send(GameObject target, string message, object argument)
		{
			if (target != null && target.activeInHierarchy)
			{
				foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
				{
					Engine.Call(script, message, argument);
				}
			}
		}

		private static void Call(MonoBehaviour script, string message, object argument)
		{
			Tuple<Type, string> key = Tuple.Create(script.GetType(), message);
			MethodInfo method;
			if (!Engine.messages.TryGetValue(key, out method))
			{
				method = Engine.messages[key] = script.GetType().GetMethod(message);
			}
			if (method != null)
			{
				object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { argument };
				IEnumerator routine = method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null) as IEnumerator;
				if (routine != null)
				{
					Engine.StartCoroutine(script, routine);
				}
			}
		}

		/// <summary>
		/// Runs the coroutine to its first yield at once, as Unity does.
		/// </summary>
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			if (Engine.Advance(routine))
			{
				Engine.routines.Add(routine);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			Engine.routines.RemoveAll(r => r.owner == owner);
		}

		private static bool Advance(Routine routine)
		{
			if (!routine.steps.MoveNext())
			{
				return false;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.frame = Engine.frame + 1;
			routine.until = wait == null ? 0 : Engine.clock + wait.seconds;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Static, so it is kept across scene loads.
		/// </summary>
		public static float timeScale = 1;

		/// <summary>
		/// The frame's step times timeScale.
		/// </summary>
		public static float deltaTime;

		public static float time
		{
			get { return (float)Engine.clock; }
		}
	}

	public enum RuntimePlatform
	{
		Android = 11
	}

	public static class Application
	{
		public static RuntimePlatform platform;

		public static int loadedLevel;

		public static void LoadLevel(string name)
		{
			Application.LoadLevel(Engine.scenes.FindIndex(s => s.Key == name));
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("open " + url);
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;

		public TouchPhase phase;
	}

	/// <summary>
	/// What the player sets for the frame: the touches and the key held.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static KeyCode keyHeld;

		public static Vector3 mousePosition;

		public static int touchCount
		{
			get { return Input.touches.Length; }
		}

		public static bool GetKey(KeyCode key)
		{
			return key == Input.keyHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began;
		}
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 480;
	}

	/// <summary>
	/// In memory, kept across scene loads.
	/// </summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			return PlayerPrefs.GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return PlayerPrefs.values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.values[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void DrawLine(Vector3 start, Vector3 end)
		{
		}
	}
}
