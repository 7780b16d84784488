// Stand-in for the namespace Microsoft.Xbox.Foundation of the Xbox Live SDK: a user's identity, which 002's
// XboxLiveWrapper.User reads. 007's XboxLiveInterface names the namespace in a using directive only.
namespace Microsoft.Xbox.Foundation
{
    public sealed class UserIdentity
    {
        public string Gamertag { get; internal set; }
        public ulong Xuid { get; internal set; }
    }
}
