using UnityEngine;

/// <summary>
/// The Android activity that sends the game's analytics events.
/// </summary>
public class GoogleAnalytics {

	public static AndroidJavaObject GAActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
}
