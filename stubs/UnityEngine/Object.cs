// Stand-in for the Unity engine, not Unity itself: game objects, components and the lifecycle
// that Unity runs on the scripts, for just the members that the game calls.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Removes a game object and its children at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// A component passed here is left in place, unlike Unity, which removes that component
			// from its object.
			GameObject o = obj as GameObject;
			if (o != null)
			{
				Host.doomed.Add(o);
			}
		}

		/// <summary>
		/// Copies a game object with its children and components to the position given; references
		/// inside the copied tree point at the copies, as in Unity.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			// Only a game object may be cloned here; a component throws InvalidCastException.
			// Unity instead clones the component's object and returns the copied component.
			GameObject copy = ((GameObject)original).Copy(null, copies);
			foreach (KeyValuePair<Object, Object> pair in copies)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					CopyFields(pair.Key, pair.Value, copies);
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy)
			{
				copy.Switch(true);
			}
			return copy;
		}

		// The engine's own fields and a script's public (serialized) fields are copied.
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> copies)
		{
			for (System.Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// A script's private fields are not copied, not even ones marked
					// SerializeField, which Unity does copy.
					if (t != typeof(MonoBehaviour) && (f.IsPublic || t.Assembly == typeof(Object).Assembly))
					{
						f.SetValue(to, Remap(f.GetValue(from), copies));
					}
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> copies)
		{
			Object copy;
			if (value is Object && copies.TryGetValue((Object)value, out copy))
			{
				return copy;
			}
			System.Array array = value as System.Array;
			if (array == null || !typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				return value;
			}
			array = (System.Array)array.Clone();
			for (int i = 0; i < array.Length; i++)
			{
				array.SetValue(Remap(array.GetValue(i), copies), i);
			}
			return array;
		}
	}

	public sealed class GameObject : Object
	{
		public string name;
		public int layer;
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.scene.Add(this);
		}

		public Transform transform { get; private set; }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject o in Host.scene)
			{
				if (o.name == name && o.activeInHierarchy)
				{
					return o;
				}
			}
			return null;
		}

		public void SetActive(bool value)
		{
			if (value == active)
			{
				return;
			}
			bool was = activeInHierarchy;
			active = value;
			if (activeInHierarchy != was)
			{
				Switch(value);
			}
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeInHierarchy)
			{
				b.Switch(true);
			}
			return c;
		}

		/// <summary>
		/// Calls the method of that name on every script of this object (animation events).
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
			{
				// A script with no method of that name is skipped without any error, unlike
				// Unity's SendMessage, which by default logs one when nothing receives the
				// message.
				if (c is MonoBehaviour)
				{
					((MonoBehaviour)c).Message(methodName);
				}
			}
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		// Awake and OnEnable, or OnDisable, through this object and its active children.
		internal void Switch(bool on)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour)
				{
					((MonoBehaviour)c).Switch(on);
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.active)
				{
					child.gameObject.Switch(on);
				}
			}
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.active = active;
			copy.layer = layer;
			copy.transform.parent = parent;
			copy.transform.local = transform.local;
			copies[this] = copy;
			copies[transform] = copy.transform;
			foreach (Component c in components)
			{
				if (!(c is Transform))
				{
					Component d = (Component)System.Activator.CreateInstance(c.GetType());
					copy.Attach(d);
					copies[c] = d;
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(copy.transform, copies);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		Transform up;
		internal Vector3 local;
		internal readonly List<Transform> children = new List<Transform>();

		public Quaternion rotation { get; set; }

		public Vector3 position
		{
			get
			{
				Vector3 p = up == null ? new Vector3(0, 0, 0) : up.position;
				return new Vector3(p.x + local.x, p.y + local.y, p.z + local.z);
			}
			set
			{
				Vector3 p = up == null ? new Vector3(0, 0, 0) : up.position;
				local = new Vector3(value.x - p.x, value.y - p.y, value.z - p.z);
			}
		}

		/// <summary>
		/// Setting it keeps the world position, as in Unity.
		/// </summary>
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 p = position;
				if (up != null)
				{
					up.children.Remove(this);
				}
				up = value;
				if (up != null)
				{
					up.children.Add(this);
				}
				position = p;
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
				{
					return;
				}
				on = value;
				if (this is MonoBehaviour && gameObject.activeInHierarchy)
				{
					((MonoBehaviour)this).Message(value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		bool awoken;
		internal bool started;
		readonly List<KeyValuePair<double, string>> invokes = new List<KeyValuePair<double, string>>();

		// As Unity's serializer leaves a script: no public array or style field is null.
		public MonoBehaviour()
		{
			foreach (FieldInfo f in GetType().GetFields())
			{
				if (f.GetValue(this) == null && f.FieldType.IsArray)
				{
					f.SetValue(this, System.Array.CreateInstance(f.FieldType.GetElementType(), 0));
				}
				else if (f.GetValue(this) == null && f.FieldType == typeof(GUIStyle))
				{
					f.SetValue(this, new GUIStyle());
				}
			}
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<double, string>(Host.now + time, methodName));
		}

		internal bool runs
		{
			get { return enabled && gameObject.activeInHierarchy; }
		}

		// Awake once and OnEnable when its object comes on, OnDisable when it goes off.
		internal void Switch(bool on)
		{
			if (on && !awoken)
			{
				awoken = true;
				Message("Awake");
			}
			if (enabled)
			{
				Message(on ? "OnEnable" : "OnDisable");
			}
		}

		internal void RunInvokes()
		{
			for (int i = 0; i < invokes.Count; i++)
			{
				if (invokes[i].Key <= Host.now + 1e-6)
				{
					string name = invokes[i].Value;
					invokes.RemoveAt(i--);
					Message(name);
				}
			}
		}

		// Unity finds a script's messages by name, private ones too.
		internal void Message(string name)
		{
			MethodInfo m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (m == null)
			{
				return;
			}
			try
			{
				m.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				// A script's exception goes up to whoever called Frame, SetActive or SendMessage,
				// where Unity logs it and carries on with the frame.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public class HideInInspector : System.Attribute
	{
	}
}
