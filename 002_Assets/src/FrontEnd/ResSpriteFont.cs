using UnityEngine;

namespace FrontEnd
{
	// The loaded Font of this name, from the resource manager.
	public static class ResSpriteFont
	{
		public static Font Get(string _name)
		{
			return (Font)Resource.ResourceManager.Get().GetItem("SpriteFont", _name);
		}
	}
}
