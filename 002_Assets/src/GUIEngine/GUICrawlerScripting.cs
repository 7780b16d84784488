/*
 * A lazily created shared registry maps names to crawler scripts. GetScriptNamed gives null for a
 * name it lacks, instead of throwing.
 */
using System.Collections.Generic;

namespace GUIEngine
{
	// The crawler scripts known by name; none are loaded.
	public class GUICrawlerScripting
	{
		static GUICrawlerScripting s_instance;
		Dictionary<string, GUICrawlerScript> m_scripts = new Dictionary<string, GUICrawlerScript>();

		public static GUICrawlerScripting Instance
		{
			get { return s_instance ?? (s_instance = new GUICrawlerScripting()); }
		}

		public GUICrawlerScript GetScriptNamed(string _name)
		{
			GUICrawlerScript script;
			return m_scripts.TryGetValue(_name, out script) ? script : null;
		}
	}
}
