using UnityEngine;

// The game's sound effects by name, from the resource manager's loaded groups.
public static class AudioLibrary
{
	public static AudioClip GetClip(string _name)
	{
		return FrontEnd.ResSoundEffectClip.Get(_name);
	}
}
