// Stand-in for the Android player class com.unity3d.player.UnityPlayer, reached through
// AndroidJavaClass: it only hands out the current activity, which has nothing behind it here.
using UnityEngine;

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static AndroidJavaObject currentActivity = new AndroidJavaObject("android.app.Activity");
    }
}
