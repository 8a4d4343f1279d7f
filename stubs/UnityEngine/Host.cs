// Stand-in for the Unity engine, not Unity itself: the host's part, which Unity and the device
// play around the scripts. It runs frames, gives the touch and keys, and records what the game
// asked of the device.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public static readonly List<int> levels = new List<int>();
		public static bool quit;
		public static readonly List<string> urls = new List<string>();

		/// <summary>
		/// Android calls, as method(arguments).
		/// </summary>
		public static readonly List<string> calls = new List<string>();

		/// <summary>
		/// The labels that the last OnGUI pass drew.
		/// </summary>
		public static readonly List<(string text, Rect position, int fontSize)> labels = new List<(string, Rect, int)>();

		/// <summary>
		/// Animator triggers, as object.trigger.
		/// </summary>
		public static readonly List<string> triggers = new List<string>();

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly List<KeyCode> keys = new List<KeyCode>();
		internal static readonly List<KeyCode> keysBefore = new List<KeyCode>();
		internal static double now;

		/// <summary>
		/// Empties the scene, as when a level is left.
		/// </summary>
		public static void Clear()
		{
			scene.Clear();
			doomed.Clear();
			touches.Clear();
			keys.Clear();
			keysBefore.Clear();
		}

		/// <summary>
		/// Clears the scene, the records and the saved prefs, and starts time, random numbers and a
		/// 1280x720 screen anew.
		/// </summary>
		public static void Reset()
		{
			Clear();
			levels.Clear();
			quit = false;
			urls.Clear();
			calls.Clear();
			labels.Clear();
			triggers.Clear();
			PlayerPrefs.DeleteAll();
			Application.loadedLevel = 0;
			Screen.sleepTimeout = 0;
			SetScreen(1280, 720);
			now = 0;
			Random.source = new System.Random(1);
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>
		/// The touch of the next frame, at a point in screen pixels.
		/// </summary>
		public static void SetTouch(TouchPhase phase, Vector2 position)
		{
			touches.Clear();
			touches.Add(new Touch { phase = phase, position = position });
		}

		/// <summary>
		/// A key held in the next frame.
		/// </summary>
		public static void HoldKey(KeyCode key)
		{
			keys.Add(key);
		}

		/// <summary>
		/// Runs frames as Unity does: Start before a script's first Update, then FixedUpdate,
		/// Update, due Invokes and OnGUI; objects destroyed in the frame go at its end.
		/// </summary>
		public static void Frame(int count = 1)
		{
			for (int n = 0; n < count; n++)
			{
				List<MonoBehaviour> live = Scripts(true);
				foreach (MonoBehaviour b in live)
				{
					if (!b.started && b.runs)
					{
						b.started = true;
						b.Message("Start");
					}
				}
				Each(live, "FixedUpdate");
				Each(live, "Update");
				foreach (MonoBehaviour b in Scripts(false))
				{
					b.RunInvokes();
				}
				labels.Clear();
				Each(Scripts(true), "OnGUI");
				foreach (GameObject o in doomed)
				{
					Remove(o);
				}
				doomed.Clear();
				touches.Clear();
				keysBefore.Clear();
				keysBefore.AddRange(keys);
				keys.Clear();
				now += Time.deltaTime;
			}
		}

		internal static void Record(string method, object[] args)
		{
			List<string> text = new List<string>();
			foreach (object a in args ?? new object[] { null })
			{
				text.Add(a == null ? "null" : a is bool ? a.ToString().ToLower() : a.ToString());
			}
			calls.Add(method + "(" + string.Join(", ", text) + ")");
		}

		static List<MonoBehaviour> Scripts(bool live)
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in scene.ToArray())
			{
				foreach (Component c in o.components)
				{
					if (c is MonoBehaviour && (!live || ((MonoBehaviour)c).runs))
					{
						all.Add((MonoBehaviour)c);
					}
				}
			}
			return all;
		}

		static void Each(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour b in scripts)
			{
				if (b.runs && b.started)
				{
					b.Message(message);
				}
			}
		}

		static void Remove(GameObject o)
		{
			if (!scene.Contains(o))
			{
				return;
			}
			if (o.activeInHierarchy)
			{
				o.Switch(false);
			}
			o.transform.parent = null;
			Drop(o);
		}

		static void Drop(GameObject o)
		{
			scene.Remove(o);
			foreach (Transform child in o.transform.children)
			{
				Drop(child.gameObject);
			}
		}
	}
}
