/*
 * Hands out the one static GCHandles instance, created once.
 */
namespace WinRTBridge
{
	sealed partial class WinRTBridge
	{
		private static GCHandles _gcHandles = new GCHandles();

		internal static GCHandles GetGCHandles()
		{
			return _gcHandles;
		}
	}
}
