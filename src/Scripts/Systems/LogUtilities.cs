/*
 * Editor-only console helpers that prefix each message with a colored rich-text tag and send it to
 * Unity's log, warning or error channel. Every public method is Conditional on UNITY_EDITOR, so
 * calls to them, including their argument evaluation, are removed where that symbol is not
 * defined.
 */
using System.Diagnostics;
using UnityEngine;

// Includes warnings, errors, successes, events, and debug statements
public static class LogUtilities
{
    [Conditional("UNITY_EDITOR")]
    public static void LogWarning(string message)
    {
        Log("WARNING", "yellow", message, true, false);
    }
    
    [Conditional("UNITY_EDITOR")]
    public static void LogError(string message)
    {
        Log("ERROR", "red", message, false, true);
    }
    
    [Conditional("UNITY_EDITOR")]
    public static void LogSuccess(string message)
    {
        Log("SUCCESS", "green", message, false, false);
    }
    
    [Conditional("UNITY_EDITOR")]
    public static void LogEvent(string message)
    {
        Log("EVENT", "orange", message, false, false);
    }
    
    [Conditional("UNITY_EDITOR")]
    public static void LogDebug(string message)
    {
        Log("DEBUG", "purple", message, false, false);
    }
    
    [Conditional("UNITY_EDITOR")]
    public static void LogInit(string message)
    {
        Log("INIT", "#dc23d6", message, false, false);
    }
    
    private static void Log(string type, string color, string message, bool isWarning = false, bool isError = false)
    {
        // For example, LogDebug("x") yields "<color=purple>[DEBUG]</color>  x", with two spaces
        // before the message.
        string colorizedType = $"<color={color}>[{type}]</color>  {message}";
        // isError is checked first, so it wins if both flags are set.
        if (isError)
        {
            UnityEngine.Debug.LogError(colorizedType);
        }
        else if (isWarning)
        {
            UnityEngine.Debug.LogWarning(colorizedType);
        }
        else
        {
            UnityEngine.Debug.Log(colorizedType);
        }
    }
}
