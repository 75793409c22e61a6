// Stand-in for the GameAnalytics SDK: prints each design event and keeps it.
using System;
using System.Collections.Generic;

namespace GA.API
{
	public static class Design
	{
		public static readonly List<string> Events = new List<string>();

		public static void NewEvent(string eventName, float value)
		{
			Events.Add(eventName + "=" + value);
			Console.WriteLine("[analytics] " + eventName + " " + value);
		}
	}
}
