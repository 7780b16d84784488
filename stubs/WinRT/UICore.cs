// Stand-in for the WinRT Windows.UI.Core namespace: 001's GCHandledObjects imports it; nothing in it is called.
namespace Windows.UI.Core
{
    public sealed class CoreDispatcher
    {
    }
}
