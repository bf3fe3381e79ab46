// Stand-in for the Android activity that the scripts reach through AndroidJavaClass("com.unity3d.player.UnityPlayer")
// and its "currentActivity" (ads, banner, rewarded video, vibrate, flash, rate, share, analytics). Not an ad or
// analytics service: every call is reported to the host. "ImaLiVideoReward" answers, as the activity does through
// UnitySendMessage on the next frame, that a video is there ("ima"); "ShowRewardVide0" plays a one-second
// video and then answers IzAS_OdgledaoVideo. Both answers go to the object named GameModeSelection.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject();
        }

        public void Call(string methodName, params object[] args)
        {
            string arg = string.Join(" ", args.Select(a => a?.ToString()).Where(a => !string.IsNullOrEmpty(a)));
            StandIn.Host.Report("android " + methodName + (arg.Length > 0 ? " " + arg : string.Empty));
            if (methodName == "ImaLiVideoReward") Answer(0, "IzAS_statusRewardVideo", "ima");
            else if (methodName == "ShowRewardVide0") Answer(1, "IzAS_OdgledaoVideo", string.Empty);
        }

        static void Answer(double seconds, string method, string value)
        {
            World.posted.Add((World.Now / 60.0 + seconds, () => GameObject.Find("GameModeSelection")?.SendMessage(method, value)));
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
