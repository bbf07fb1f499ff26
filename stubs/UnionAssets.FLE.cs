// Stand-in for the billing plugin's event library (UnionAssets.FLE): an event carries its data, and
// a dispatcher calls the listeners of an event by name. A listener may remove itself while it runs.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE
{
	public class CEvent
	{
		public object data;

		public CEvent(object data)
		{
			this.data = data;
		}
	}

	public class EventDispatcher : MonoBehaviour {

		private Dictionary<string, List<Action<CEvent>>> listeners = new Dictionary<string, List<Action<CEvent>>>();

		public void addEventListener(string eventName, Action<CEvent> handler)
		{
			if (!listeners.ContainsKey(eventName))
			{
				listeners[eventName] = new List<Action<CEvent>>();
			}
			listeners[eventName].Add(handler);
		}

		public void removeEventListener(string eventName, Action<CEvent> handler)
		{
			if (listeners.ContainsKey(eventName))
			{
				listeners[eventName].Remove(handler);
			}
		}

		public void dispatch(string eventName, object data)
		{
			if (!listeners.ContainsKey(eventName))
			{
				return;
			}
			CEvent e = new CEvent(data);
			foreach (Action<CEvent> handler in listeners[eventName].ToArray())
			{
				handler(e);
			}
		}
	}
}
