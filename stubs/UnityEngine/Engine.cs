// Stand-in for the Unity engine, which is not on these machines: time, input, levels, saved
// settings and the screen, as the game's scripts read them. Engine, at the end, is not Unity's: it
// does the host's part, running frames and giving input, and lets the host read what was drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// The frame's seconds times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	/// <summary>
	/// Read-only, as in Unity; Engine sets it.
	/// </summary>
	public static class Input
	{
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<string> buttons = new HashSet<string>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool click;

		public static Vector3 mousePosition { get; internal set; }

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0f;
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttons.Contains(buttonName);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && click;
		}

		/// <summary>
		/// A click, key and button presses last one frame.
		/// </summary>
		internal static void EndFrame()
		{
			click = false;
			keys.Clear();
			buttons.Clear();
		}
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	/// <summary>
	/// A level load takes effect at the end of the frame. Index and name meet through
	/// Engine.levels, the levels in build order.
	/// </summary>
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; } = -1;

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name, false);
		}

		public static void LoadLevel(int index)
		{
			SceneManager.LoadScene(Engine.levels[index], false);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return SceneManager.LoadScene(levelName, true);
		}

		public static void Quit()
		{
			Engine.quitAsked = true;
		}
	}

	/// <summary>
	/// Kept in memory; a missing key reads as 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 800;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print(message);
		}

		public static void LogWarning(object message)
		{
			Engine.Print(message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}
	}

	public record Drawing(string kind, Rect rect, string text);

	public record Gizmo(string kind, Color color, Vector3 from, Vector3 to);

	/// <summary>
	/// The host's part, which Unity does itself: runs frames, gives input and lets the host read
	/// what the scripts drew and logged.
	/// </summary>
	public static class Engine
	{
		internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static List<GameObject> objects = new List<GameObject>();
		static Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

		/// <summary>
		/// The levels in build order, which Application.LoadLevel(index) and loadedLevel use.
		/// </summary>
		public static string[] levels = new string[0];
		/// <summary>
		/// What OnGUI drew in the last frame, in screen rects with y from the top.
		/// </summary>
		public static List<Drawing> drawn = new List<Drawing>();
		public static List<Gizmo> gizmos = new List<Gizmo>();
		public static List<string> log = new List<string>();
		public static bool quitAsked;

		/// <summary>
		/// One frame as Unity runs it: Start, FixedUpdate, Update, coroutines, OnGUI, then the
		/// destroys that are due and a pending level load.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started && Runs(script))
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			List<(MonoBehaviour, IEnumerator)> waiting = coroutines.ToList();
			Each("FixedUpdate");
			Each("Update");
			foreach ((MonoBehaviour owner, IEnumerator routine) coroutine in waiting)
			{
				if (coroutine.owner.destroyed || !Step(coroutine.routine))
				{
					coroutines.Remove(coroutine);
				}
			}
			drawn.Clear();
			Each("OnGUI");
			foreach (KeyValuePair<Object, float> due in destroys.Where(d => d.Value <= Time.time).ToList())
			{
				destroys.Remove(due.Key);
				Remove(due.Key);
			}
			SceneManager.EndFrame();
			Input.EndFrame();
		}

		/// <summary>
		/// Mouse button 0 down at that screen point (y from the bottom) in the next frame.
		/// </summary>
		public static void Click(float x, float y)
		{
			Input.click = true;
			Input.mousePosition = new Vector3(x, y, 0f);
		}

		public static void Press(KeyCode key)
		{
			Input.keys.Add(key);
		}

		public static void PressButton(string buttonName)
		{
			Input.buttons.Add(buttonName);
		}

		public static void SetAxis(string axisName, float value)
		{
			Input.axes[axisName] = value;
		}

		/// <summary>
		/// Calls OnDrawGizmos as the editor's scene view does.
		/// </summary>
		public static void DrawGizmos()
		{
			gizmos.Clear();
			Each("OnDrawGizmos", true);
		}

		/// <summary>
		/// Loads the level now: the scene's objects are destroyed, and the host builds the new ones.
		/// </summary>
		public static void Load(string level)
		{
			objects.ToList().ForEach(Remove);
			destroys.Clear();
			coroutines.Clear();
			Application.loadedLevelName = level;
			Application.loadedLevel = Array.IndexOf(levels, level);
		}

		/// <summary>
		/// A fresh start of the game: no scene, no saved settings, time at 0, no input.
		/// </summary>
		public static void Restart()
		{
			Load("");
			SceneManager.LoadScene(null, false);
			PlayerPrefs.DeleteAll();
			Time.time = 0f;
			Time.timeScale = 1f;
			Input.axes.Clear();
			Input.EndFrame();
			drawn.Clear();
			gizmos.Clear();
			log.Clear();
			quitAsked = false;
		}

		internal static void Print(object message)
		{
			Console.WriteLine(message);
			log.Add(message + "");
		}

		internal static void DestroyAt(Object obj, float due)
		{
			if (!destroys.TryGetValue(obj, out float earlier) || due < earlier)
			{
				destroys[obj] = due;
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (Step(routine))
			{
				coroutines.Add((owner, routine));
			}
		}

		static bool Step(IEnumerator routine)
		{
			try
			{
				return routine.MoveNext();
			}
			catch (Exception e)
			{
				Print(e);
				return false;
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Runs(MonoBehaviour script)
		{
			return script.enabled && !script.destroyed && script.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Calls the method on each running script that has started, or on all of them in the
		/// editor's case; GUI.matrix is identity at the start of each call, as OnGUI needs.
		/// </summary>
		static void Each(string method, bool unstarted = false)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if ((script.started || unstarted) && Runs(script))
				{
					GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f, 1f, 1f));
					Call(script, method);
				}
			}
		}

		/// <summary>
		/// An exception in a script is logged and the frame goes on, as in Unity.
		/// </summary>
		static void Call(MonoBehaviour script, string method)
		{
			try
			{
				script.GetType().GetMethod(method, Members, null, Type.EmptyTypes, null)?.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException);
			}
		}

		static void Remove(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject gameObject = (GameObject)obj;
			objects.Remove(gameObject);
			foreach (Transform child in gameObject.transform)
			{
				Remove(child.gameObject);
			}
			gameObject.transform.parent = null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Stand-in for Unity's scene manager: holds the level that loads at the end of the frame; an
	/// asynchronous load first rises in progress over frames.
	/// </summary>
	public static class SceneManager
	{
		static string next;
		static AsyncOperation loading;

		internal static AsyncOperation LoadScene(string level, bool async)
		{
			next = level;
			loading = async ? new AsyncOperation() : null;
			return loading;
		}

		internal static void EndFrame()
		{
			if (loading != null && loading.progress < 0.9f)
			{
				loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
				return;
			}
			if (next != null)
			{
				string level = next;
				next = null;
				Engine.Load(level);
				if (loading != null)
				{
					loading.progress = 1f;
					loading.isDone = true;
				}
			}
		}
	}
}
