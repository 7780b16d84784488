using Microsoft.Xbox;

namespace XboxLiveWrapper
{
    /// <summary>
    /// Data representing a user's profile.
    /// </summary>
    public class UserProfile : IUserProfile
    {
        private Microsoft.Xbox.UserProfile userProfile;
        public UserProfile(Microsoft.Xbox.UserProfile userProfile)
        {
            this.userProfile = userProfile;
        }

        /// <summary>
        /// The URI to this user's avatar image.
        /// </summary>
        public string AvatarImageUrl
        {
            get { return userProfile.AvatarImageUrl; }
        }

        /// <summary>
        /// Gets or sets (privileged function) user bio.
        /// </summary>
        public string Bio
        {
            get { return userProfile.Bio; }
            set { userProfile.Bio = value; }
        }

        /// <summary>
        /// Gets the URI to this user's gamer picture.
        /// </summary>
        public string GamerPictureUrl
        {
            get { return userProfile.GamerPictureUrl; }
        }

        /// <summary>
        /// Gets the XBox Live game score for this user - this is also
        /// known as the "Achievement Total".
        /// </summary>
        public int Gamerscore
        {
            get { return userProfile.Gamerscore; }
        }

        /// <summary>
        /// Gets the GamerTag for this user identity. Max length of 15.
        /// </summary>
        public string Gamertag
        {
            get { return userProfile.Gamertag; }
        }

        /// <summary>
        /// Gets whether or not this user has an avatar.
        /// </summary>
        public bool HasAvatar
        {
            get { return userProfile.HasAvatar; }
        }

        /// <summary>
        /// Gets or sets (privileged function) user location.
        /// </summary>
        public string Location
        {
            get { return userProfile.Location; }
            set { userProfile.Location = value; }
        }

        /// <summary>
        /// Gets the XBox Live membership level for this user.
        /// </summary>
        public MembershipType MembershipLevel
        {
            get { return (MembershipType)userProfile.MembershipLevel; }
        }

        /// <summary>
        /// Gets or sets (privileged function) user motto.
        /// </summary>
        public string Motto
        {
            get { return userProfile.Motto; }
            set { userProfile.Motto = value; }
        }

        /// <summary>
        /// Gets or sets (privileged function) user real name.
        /// </summary>
        public string Name
        {
            get { return userProfile.Name; }
            set { userProfile.Name = value; }
        }

        /// <summary>
        /// Gets the XBox Live reputation, as defined by the
        /// Xbox Live TCR service.
        /// </summary>
        public double Reputation
        {
            get { return userProfile.Reputation; }
        }

        /// <summary>
        /// Gets the URI to this user's small gamer picture.
        /// </summary>
        public string SmallGamerPictureUrl
        {
            get { return userProfile.SmallGamerPictureUrl; }
        }
    }
}
