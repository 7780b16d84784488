namespace Networking.Rest
{
    public interface IConfig
    {
        /// <summary>
        /// This is like a password for use across any versions of a platform
        /// </summary>
        string Key { get; }

        string Url { get; }

        // version of the server to use - this appends a path segment onto the end of the Url
        int ServerVersion { get; }

        /// <summary>
        /// This should be removed from any release, this forces the server to treat this userId as the 64-bit peristance checksum so that you a prescribed user for testing
        /// </summary>
        ulong FakeUserId { get; }

        string FakeUserName { get; }
     
    }

}
