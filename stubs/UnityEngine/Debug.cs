// Stand-in for Unity's Debug: writes to the console.
namespace UnityEngine;

public static class Debug {
    public static void Log(object message) => System.Console.WriteLine(message);
    public static void LogError(object message, Object context = null) => System.Console.Error.WriteLine(message);
}
