// Stand-in for the WinRT interop namespace System.Runtime.InteropServices.WindowsRuntime (gone from .NET since .NET 5):
// 001's WP8Serialization imports it; nothing in it is used.
namespace System.Runtime.InteropServices.WindowsRuntime
{
    public sealed class ReadOnlyArrayAttribute : Attribute
    {
    }
}
