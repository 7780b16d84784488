/*
 * Passes strings across the bridge unchanged both ways; the reverse cast throws for non-string
 * objects.
 */
using BridgeInterface;

namespace WinRTBridge
{
	public sealed class StringTools : IStringTools
	{
		public object StdStringToScriptingString (string text)
		{
			return text;
		}

		public string ScriptingStringToStdString(object objectWrapper)
		{
			return (string)objectWrapper;
		}
	}
}
