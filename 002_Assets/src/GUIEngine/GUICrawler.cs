using System.Collections.Generic;

namespace GUIEngine
{
	// Debug automation: plays a crawler script's steps against the GUI. Nothing plays unless a script is set.
	public class GUICrawler
	{
		public enum Action
		{
			NoAction,
			RepeatAction
		}

		static GUICrawler s_instance;

		public static GUICrawler Instance
		{
			get { return s_instance ?? (s_instance = new GUICrawler()); }
		}

		public bool DoLoop;
		public GUICrawlerScript CurrentScript;

		public void Update(float _frameTime)
		{
			if (CurrentScript != null)
				CurrentScript.Advance(_frameTime, DoLoop);
		}
	}
}
