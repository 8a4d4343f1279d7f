// Stand-in for the Unity engine, not Unity itself: the touches and keys that the host gives for
// the next frame.
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public class Input
	{
		public static int touchCount
		{
			get { return Host.touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return Host.touches[index];
		}

		public static bool GetKey(KeyCode key)
		{
			return Host.keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key) && !Host.keysBefore.Contains(key);
		}
	}
}
