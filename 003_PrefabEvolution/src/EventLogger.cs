/*
 * Forwards analytics events to FlurryAndroid, with or without string parameters, and names dialog
 * events by prefixing the dialog name with "Open Dialog " or "Close Dialog ".
 */
using System.Collections.Generic;

using UnityEngine;

public class EventLogger
{
    public EventLogger ()
    {
    }


	public static void logEvent(string eventId)
	{
		FlurryAndroid.logEvent (eventId);
	}

	public static void logEvent(string eventId, Dictionary<string, string> parameters)
	{
		FlurryAndroid.logEvent (eventId, parameters);
	}

	public static void logEvent(string eventId, string paramKey, string paramVal)
	{
		// Skips the event only when key and value are both null; a non-null value with a null key
		// still reaches Dictionary.Add, which rejects null keys.
		if (null == paramKey && null == paramVal) {
			return;
		}

		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add (paramKey, paramVal);
		EventLogger.logEvent (eventId, parameters);
	}

	public static void logOpenDialog(string name)
	{
		string eventId = "Open Dialog " + name;
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		EventLogger.logEvent (eventId, parameters);
	}

	public static void logCloseDialog(string name, int seconds)
	{
		// Example: name "Shop" and 12 seconds log "Close Dialog Shop" with Time = "12".
		string eventId = "Close Dialog " + name;
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add ("Time", seconds.ToString());
		EventLogger.logEvent (eventId, parameters);
	}
}
