using System;
using Microsoft.Xbox;

namespace XboxLiveWrapper
{
    /// <summary>
    /// Provides status of an XBox user
    /// </summary>
    public class UserStatus : IUserStatus
    {
        private Microsoft.Xbox.UserStatus userStatus;

        /// <summary>
        /// Stores the platform status as given, without a null check; every property below reads
        /// through to it on each access rather than keeping its own copy.
        /// </summary>
        public UserStatus(Microsoft.Xbox.UserStatus userStatus)
        {
            this.userStatus = userStatus;
        }

        /// <summary>
        /// Gets the type of device the user last used via Xbox Live
        /// </summary>
        public string DeviceType
        {
            get { return userStatus.DeviceType; }
        }

        /// <summary>
        /// Gets whether or not this user is signed in.
        /// </summary>
        public bool IsOnline
        {
            get { return userStatus.IsOnline; }
        }

        /// <summary>
        /// Gets the last activity time for this user.
        /// </summary>
        public DateTimeOffset LastActivity
        {
            // DateTimeOffset keeps the offset, so comparisons between times are by absolute
            // instant.
            get { return userStatus.LastActivity; }
        }

        /// <summary>
        /// Gets the level of friendship with this user (or your own user if this is
        /// for the signed-in user).
        /// </summary>
        public UserRelation Relation
        {
            get { return userStatus.Relation; }
        }

        /// <summary>
        /// Gets rich presence information for this user.
        /// </summary>
        public String RichPresence
        {
            get { return userStatus.RichPresence; }
        }

        /// <summary>
        /// The title ID for the last title this user played.
        /// </summary>
        public uint TitleId
        {
            get { return userStatus.TitleId; }
        }
    }
}
