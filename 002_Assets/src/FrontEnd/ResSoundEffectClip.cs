using UnityEngine;

namespace FrontEnd
{
	// The loaded AudioClip of this name, from the resource manager.
	public static class ResSoundEffectClip
	{
		public static AudioClip Get(string _name)
		{
			return (AudioClip)Resource.ResourceManager.Get().GetItem("SoundEffect", _name);
		}
	}
}
