using Microsoft.Xbox.Foundation;

namespace XboxLiveWrapper
{
    /// <summary>
    /// Data representing a user's identity.
    /// </summary>
    public class UserIdentity : IUserIdentity
    {
        private Microsoft.Xbox.Foundation.UserIdentity userIdentity;

        /// <summary>
        /// Stores the platform identity as given; each property below reads through to it on every
        /// access and adds no checks or caching.
        /// </summary>
        public UserIdentity(Microsoft.Xbox.Foundation.UserIdentity userIdentity)
        {
            this.userIdentity = userIdentity;
        }

        /// <summary>
        /// GamerTag for this user identity. Max length of 15.
        /// </summary>
        public string Gamertag
        {
            get { return userIdentity.Gamertag; }
        }

        /// <summary>
        /// Xbox user ID - unique per identity.
        /// </summary>
        public ulong Xuid
        {
            get { return userIdentity.Xuid; }
        }
    }
}
