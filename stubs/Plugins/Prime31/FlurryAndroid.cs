// Stand-in for Prime31's FlurryAndroid analytics plug-in: there is no Flurry here, so each session
// and event is written to the log ("Flurry: ...") instead of being sent.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class FlurryAndroid
{
    public static void onStartSession(string apiKey, bool enableLogging, bool enableCrashReporting)
    {
        Debug.Log("Flurry: session started, API key \"" + apiKey + "\"");
    }

    public static void onEndSession()
    {
        Debug.Log("Flurry: session ended");
    }

    public static void logEvent(string eventName)
    {
        Debug.Log("Flurry: event \"" + eventName + "\"");
    }

    public static void logEvent(string eventName, Dictionary<string, string> parameters)
    {
        Debug.Log("Flurry: event \"" + eventName + "\" " + string.Join(", ", parameters.Select(p => p.Key + " = " + p.Value)));
    }
}
