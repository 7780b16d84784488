/*
 * Assets are cached under a "type:name" key and loaded on first request through Resources.Load,
 * with the Unity type picked from the type string. A path registered by LoadItem replaces the name
 * as the load path for that key. The load groups are kept as plain sets. One shared instance is
 * reached through Get, which makes it on the first call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Resource
{
	// Keeps which resource groups are loaded and the items loaded so far, by type and name.
	// A group's items are found by name when first asked for; Resources.Load gives the asset.
	public class ResourceManager
	{
		static ResourceManager s_instance;

		HashSet<string> m_groups = new HashSet<string>();
		HashSet<string> m_separateGroups = new HashSet<string>();
		Dictionary<string, UnityEngine.Object> m_items = new Dictionary<string, UnityEngine.Object>();
		Dictionary<string, string> m_paths = new Dictionary<string, string>();

		public ResourceManager()
		{
			// Only the first instance made becomes the shared one; later constructions leave it in
			// place.
			if (s_instance == null)
				s_instance = this;
		}

		public static ResourceManager Get()
		{
			if (s_instance == null)
				new ResourceManager();
			return s_instance;
		}

		public void LoadGroup(string _group) { m_groups.Add(_group); }
		public void UnloadGroup(string _group) { m_groups.Remove(_group); }
		public void LoadSeparateGroup(string _group) { m_separateGroups.Add(_group); }
		public void UnloadSeparateGroup(string _group) { m_separateGroups.Remove(_group); }

		public void LoadItem(string _type, string _name, string _path)
		{
			// The path is stored before GetItem so the load uses it. An item already cached and
			// still alive is returned as it is, so a new path takes effect only after UnloadItem.
			m_paths[Key(_type, _name)] = _path;
			GetItem(_type, _name);
		}

		public void UnloadItem(string _type, string _name, bool _destroy)
		{
			string key = Key(_type, _name);
			UnityEngine.Object item;
			// The asset is destroyed only when asked and present; key and path are dropped either
			// way, so a later GetItem loads by name again.
			if (m_items.TryGetValue(key, out item) && _destroy && item != null)
				UnityEngine.Object.Destroy(item);
			m_items.Remove(key);
			m_paths.Remove(key);
		}

		public UnityEngine.Object GetItem(string _type, string _name)
		{
			string key = Key(_type, _name);
			UnityEngine.Object item;
			// Unity's null check makes a cached asset that was destroyed elsewhere count as
			// missing. A failed load caches null, so each later request tries again.
			if (!m_items.TryGetValue(key, out item) || item == null)
			{
				string path;
				if (!m_paths.TryGetValue(key, out path))
					path = _name;
				item = Resources.Load(path, TypeOf(_type));
				if (item != null)
					item.name = _name;
				m_items[key] = item;
			}
			return item;
		}

		/// <summary>
		/// Key("Texture2D", "Logo") gives "Texture2D:Logo", so one name under two types makes two
		/// entries.
		/// </summary>
		static string Key(string _type, string _name) { return _type + ":" + _name; }

		static Type TypeOf(string _type)
		{
			// Unknown type strings load any Object at that path.
			switch (_type)
			{
				case "Texture2D": return typeof(Texture2D);
				case "SoundEffect":
				case "Song": return typeof(AudioClip);
				case "SpriteFont": return typeof(Font);
				case "Model": return typeof(GameObject);
				case "Material": return typeof(Material);
				default: return typeof(UnityEngine.Object);
			}
		}
	}
}
