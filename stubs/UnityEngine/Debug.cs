// Stand-in for Unity (UnityEngine): Unity is the host and is not rebuilt. Only what src/ calls.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// A player build, so that __LogSender reaches IOSLogSDKManager.
        /// </summary>
        public static bool isEditor { get { return false; } }

        /// <summary>
        /// A test may set another version.
        /// </summary>
        public static string unityVersion { get; set; } = "5.6.7f1";
    }
}
