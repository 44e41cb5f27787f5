// Stand-in for Prime31's FlurryAndroid analytics plug-in: sessions and events are recorded
// nowhere.
using System.Collections.Generic;

public static class FlurryAndroid
{
    public static void onStartSession(string apiKey, bool enableLogging, bool enableCrashReporting)
    {
    }

    public static void onEndSession()
    {
    }

    public static void logEvent(string eventName)
    {
    }

    public static void logEvent(string eventName, Dictionary<string, string> parameters)
    {
    }
}
