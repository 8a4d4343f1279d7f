using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game and the engine stand-in keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with a main camera, and the game's state as at launch.
/// </summary>
public abstract class Scene
{
	static readonly FieldInfo[] state = typeof(AppController).GetFields(BindingFlags.Public | BindingFlags.Static);
	static readonly object[] launch = Array.ConvertAll(state, f => f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null));

	protected Scene()
	{
		Host.Reset();
		for (int i = 0; i < state.Length; i++)
		{
			state[i].SetValue(null, launch[i] is Array a ? a.Clone() : launch[i]);
		}
		new GameObject("Main Camera").AddComponent<Camera>();
	}

	// An object at (x, y) with a 1x1 box collider, a sprite and a sound, as the scenes' pieces have.
	protected static GameObject Obj(string name, float x = 0, float y = 0, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<BoxCollider2D>();
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<AudioSource>();
		o.SetActive(active);
		return o;
	}

	// A draggable piece, on the layer that the drag scripts' mask (1 << 8) looks at.
	protected static GameObject Item(string name, float x, float y)
	{
		GameObject o = Obj(name, x, y);
		o.layer = 8;
		return o;
	}

	// A script on o, its fields set before Awake, as a scene loads it.
	protected static T Add<T>(GameObject o, Action<T> set = null) where T : MonoBehaviour, new()
	{
		bool active = o.activeSelf;
		o.SetActive(false);
		T s = o.AddComponent<T>();
		set?.Invoke(s);
		o.SetActive(active);
		return s;
	}

	protected static void Touch(TouchPhase phase, float x, float y)
	{
		Host.SetTouch(phase, Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)));
		Host.Frame();
	}

	protected static void Tap(GameObject o)
	{
		Touch(TouchPhase.Began, o.transform.position.x, o.transform.position.y);
	}

	protected static void Drag(GameObject item, float x, float y)
	{
		Tap(item);
		Touch(TouchPhase.Moved, x, y);
		Touch(TouchPhase.Ended, x, y);
	}

	protected static void Drag(GameObject item, GameObject target)
	{
		Drag(item, target.transform.position.x, target.transform.position.y);
	}

	protected static bool Playing(GameObject o)
	{
		return o.GetComponent<AudioSource>().isPlaying;
	}

	// The task's points and time for a timer of 100 when it completes, and the happy face shown.
	protected static void Scored(int points, float time, GameObject blue)
	{
		Assert.Equal(points, AppController.score);
		Assert.Equal(100 + time, AppController.timer, 3);
		Assert.True(blue.activeSelf);
	}
}
