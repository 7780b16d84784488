using UnityEngine;

namespace Utils
{
	// The loaded AudioClip of this name, from the resource manager.
	public static class ResMusicClip
	{
		public static AudioClip Get(string _name)
		{
			return (AudioClip)Resource.ResourceManager.Get().GetItem("Song", _name);
		}
	}
}
