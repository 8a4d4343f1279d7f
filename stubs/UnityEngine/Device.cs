// Stand-in for the Unity engine, not Unity itself: camera, screen, drawing, sound, animation,
// saved prefs, the application and the Android device, as far as the game calls them. Nothing
// is rendered or played: what the game asks for is kept as plain state or recorded in Host.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// An orthographic camera that shows 5 world units from its centre to the top edge, as Unity's
	/// default one does.
	/// </summary>
	public class Camera : Behaviour
	{
		float ratio;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in Host.scene)
				{
					Camera c = o.GetComponent<Camera>();
					if (c != null && c.enabled && o.activeInHierarchy)
					{
						return c;
					}
				}
				return null;
			}
		}

		public float aspect
		{
			get { return ratio > 0 ? ratio : (float)Screen.width / Screen.height; }
			set { ratio = value; }
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) / (5 * aspect) * Screen.width / 2 + Screen.width / 2f,
				(position.y - c.y) / 5 * Screen.height / 2 + Screen.height / 2f, position.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) / (Screen.width / 2f) * 5 * aspect,
				c.y + (position.y - Screen.height / 2f) / (Screen.height / 2f) * 5, c.z + position.z);
		}
	}

	public class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
		public static int sleepTimeout { get; set; }
	}

	public class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.labels.Add((text, position, style.fontSize));
		}
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Animator : Behaviour
	{
		public void SetTrigger(string name)
		{
			Host.triggers.Add(gameObject.name + "." + name);
		}
	}

	public class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Host.levels.Add(index);
		}

		public static void Quit()
		{
			Host.quit = true;
		}

		public static void OpenURL(string url)
		{
			Host.urls.Add(url);
		}
	}

	/// <summary>
	/// Saved in memory for the run.
	/// </summary>
	public class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static int GetInt(string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static bool HasKey(string key)
		{
			return ints.ContainsKey(key);
		}

		public static void Save()
		{
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	/// <summary>
	/// An object on the Android side: each call is recorded with its arguments and gives the
	/// type's default back.
	/// </summary>
	public class AndroidJavaObject
	{
		public void Call(string methodName, params object[] args)
		{
			Host.Record(methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			Host.Record(methodName, args);
			return default(ReturnType);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}

		/// <summary>
		/// A static object of the class, such as UnityPlayer's currentActivity, is an object on the
		/// Android side; any other static field gives the type's default.
		/// </summary>
		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (typeof(FieldType) == typeof(AndroidJavaObject))
			{
				return (FieldType)(object)new AndroidJavaObject();
			}
			return default(FieldType);
		}
	}
}
