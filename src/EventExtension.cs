using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Global events between scripts: a dispatch calls every handler of that name, higher priority first
/// and equal ones in the order they were added.
/// </summary>
public static class EventExtension {

	private static Dictionary<string, List<KeyValuePair<int, Action<IEventObject>>>> listeners = new Dictionary<string, List<KeyValuePair<int, Action<IEventObject>>>> ();

	public static void AddGlobalEventListener(this MonoBehaviour listener, string eventName, Action<IEventObject> handler, int priority){
		if (!listeners.ContainsKey (eventName)) {
			listeners [eventName] = new List<KeyValuePair<int, Action<IEventObject>>> ();
		}
		List<KeyValuePair<int, Action<IEventObject>>> handlers = listeners [eventName];

		// Before the first handler of lower priority, so after all of the same priority.
		int index = handlers.FindIndex (h => h.Key < priority);
		handlers.Insert (index < 0 ? handlers.Count : index, new KeyValuePair<int, Action<IEventObject>> (priority, handler));
	}

	public static void DispatchGlobalEvent(this MonoBehaviour sender, string eventName, object[] eventParams){
		if (!listeners.ContainsKey (eventName)) {
			return;
		}
		IEventObject eventData = new EventObject (eventParams);
		foreach (KeyValuePair<int, Action<IEventObject>> handler in listeners [eventName].ToArray ()) {
			handler.Value (eventData);
		}
	}
}
