// Stand-in for UnityEngine.Debug (Unity engine): prints to the console; an error is counted.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Engine.Errors++;
            Console.WriteLine("Error: " + message);
        }
    }
}
