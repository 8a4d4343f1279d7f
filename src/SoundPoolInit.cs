using UnityEngine;

/// <summary>
/// The Android activity that plays the game's click sounds from its sound pool.
/// </summary>
public class SoundPoolInit {

	public static AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
}
