using UnityEngine;

// The game's debug log: its callers name it both as Dbg and as Utils.Dbg.
public class Dbg
{
	public static void Log(object _message)
	{
		Debug.Log(_message);
	}

	public static void LogWarning(object _message)
	{
		Debug.LogWarning(_message);
	}

	public static void LogError(object _message)
	{
		Debug.LogError(_message);
	}
}

namespace Utils
{
	public class Dbg : global::Dbg
	{
	}
}
