using UnityEngine;

namespace Rendering
{
	// The loaded Texture2D of this name, from the resource manager.
	public static class ResTexture2D
	{
		public static Texture2D Get(string _name)
		{
			return (Texture2D)Resource.ResourceManager.Get().GetItem("Texture2D", _name);
		}
	}
}
