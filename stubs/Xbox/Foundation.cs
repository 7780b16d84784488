// Stand-in for the namespace Microsoft.Xbox.Foundation of the Xbox Live SDK. 007's XboxLiveInterface names it in a
// using directive only and uses nothing from it; this empty class makes the namespace exist.
namespace Microsoft.Xbox.Foundation
{
    public static class FoundationNamespace
    {
    }
}
