using System.Collections.Generic;

// Debug helpers of the testers: the status alerts they raise while a test runs.
public static class DebugUtils
{
	public static class StatusAlert
	{
		private static List<string> s_alerts = new List<string>();

		public static void Add(string _alert)
		{
			s_alerts.Add(_alert);
		}

		public static void Remove(string _alert)
		{
			s_alerts.Remove(_alert);
		}
	}
}
