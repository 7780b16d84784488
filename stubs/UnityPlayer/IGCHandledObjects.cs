// Stand-in for BridgeInterface.IGCHandledObjects of the native Unity WP8 player (its BridgeInterface component),
// which can't be had here. 001's WinRTBridge.GCHandledObjects implements it; only the native player called
// through it, so it declares no members.
namespace BridgeInterface
{
    public interface IGCHandledObjects
    {
    }
}
