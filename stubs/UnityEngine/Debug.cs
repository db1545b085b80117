// Stand-in for UnityEngine.Debug: writes to the console. Not Unity's code.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        // Unity reports true in the editor and in development builds; settable here.
        public static bool isDebugBuild { get; set; } = true;
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }
}
