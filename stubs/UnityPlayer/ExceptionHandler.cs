// Stand-in for BridgeInterface.ExceptionHandler of the native Unity WP8 player (its BridgeInterface component),
// which can't be had here: the callback through which 001's WinRTBridge.ExceptionHandling reports an exception's text.
namespace BridgeInterface
{
    public delegate void ExceptionHandler(string message);
}
