using System;
using System.Collections.Generic;
using System.Windows;

namespace XboxLiveWrapper
{

    /// <summary>
    /// Represents an Xbox Live user's identity.
    /// </summary>
    public class UserIdentity : IUserIdentity
    {
        /// <summary>
        /// Gets or sets the gamertag associated with this user.
        /// </summary>
        public string Gamertag { get; set; }
        /// <summary>
        /// Gets or sets the GameCenterID as used by Xsapi
        /// </summary>
        public string GameCenterID { get; set; }
        /// <summary>
        /// Gets or sets the XUID, which uniquely identifies an Xbox Live user.
        /// </summary>
        public ulong Xuid { get; set; }
    }

    /// <summary>
    /// Represents an Xbox Live user's social status.
    /// For additional information, see http://msdn.microsoft.com/library/ff248507.aspx
    /// </summary>
    public class UserStatus : IUserStatus
    {

        /// <summary>
        /// Gets or sets a string identifying the device being used by the user.
        /// </summary>
        public string DeviceType { get; set; }
        /// <summary>
        /// Gets or sets the current user's online status.
        /// </summary>
        public bool IsOnline { get; set; }
        /// <summary>
        /// Gets or sets a timestamp indicating the last time the user was online.
        /// </summary>
        public DateTimeOffset LastActivity { get; set; }
        /// <summary>
        /// Gets or sets the relationship between the current user and the user to whom this instance applies.
        /// </summary>
        public UserRelation Relation { get; set; }
        /// <summary>
        /// Gets a string indicating what the user is currently doing in Rich Presence.
        /// </summary>
        public string RichPresence { get; set; }
        /// <summary>
        /// Gets or sets the ID of the title the user is playing.
        /// </summary>
        public uint TitleId { get; set; }
    }

    /// <summary>
    /// Represents an Xbox Live user.
    /// </summary>
    public partial class User : IUser
    {
        private Microsoft.Xbox.User user;

        public User()
        {
        }

        public User(Microsoft.Xbox.User user)
        {
            this.user = user;
            userIdentity.Gamertag = user.Identity.Gamertag;
            userIdentity.Xuid = user.Identity.Xuid;
            userStatus.DeviceType = user.Status.DeviceType;
            userStatus.IsOnline = user.Status.IsOnline;
            userStatus.LastActivity = user.Status.LastActivity;
            userStatus.Relation = (UserRelation)user.Status.Relation;
            userStatus.RichPresence = user.Status.RichPresence;
            userStatus.TitleId = user.Status.TitleId;
        }

        /// <summary>
        /// Always ask for a end number of achievements, since null will trigger an exception
        /// </summary>
        private const uint MAX_ACHIEVEMENTS = 50;

        private Action<List<IAchievement>> onAchievementsRefreshed;

        /// <summary>
        /// Gets an IUserIdentity object encapsulating the current user's primary identifying information.
        /// </summary>
        public IUserIdentity Identity
        {
            get { return userIdentity; }
        }
        /// <summary>
        /// Gets an IUserStatus object encapsulating the current user's social status.
        /// </summary>
        public IUserStatus Status
        {
            get { return userStatus; }
        }

        public UserIdentity InnerIdentity
        {
            get { return userIdentity; }
            set { userIdentity = value; }
        }
        public UserStatus InnerStatus
        {
            get { return userStatus; }
            set { userStatus = value; }
        }

        private UserIdentity userIdentity = new UserIdentity();
        private UserStatus userStatus = new UserStatus();

        /// <summary>
        /// Retrieves the list of achievements for this user.
        /// </summary>
        /// <param name="onSuccess">An action to execute after successfully executing the method.</param>
        /// <param name="onFailure">An action to execute if the method does not complete successfully.</param>
        public async void GetAchievements(Action<List<IAchievement>> onSuccess, Action onFailure)
        {
            try
            {
                var result = await user.GetAchievementsAsync(0, MAX_ACHIEVEMENTS, false, null);
                List<IAchievement> achievements = new List<IAchievement>();
                foreach (Microsoft.Xbox.Achievement achievement in result.Items)
                {
                    Achievement newAchievement = new Achievement(achievement);
                    Deployment.Current.Dispatcher.BeginInvoke(newAchievement.LoadPicture);
                    achievements.Add(newAchievement);
                }

                onAchievementsRefreshed = onSuccess;
                onSuccess(achievements);
            }
            catch (Exception ex)
            {
                if (onFailure != null)
                {
                    onFailure();
                }
            }
        }

        /// <summary>
        /// Retrieves the friend list of the user.
        /// </summary>
        /// <param name="onSuccess">An action to execute after successfully executing the method.</param>
        /// <param name="onFailure">An action to execute if the method does not complete successfully.</param>
        public async void GetFriends(Action<List<IUser>> onSuccess, Action onFailure)
        {
            try
            {
                var result = await user.GetFriendsAsync();
                List<IUser> friends = new List<IUser>();
                foreach (Microsoft.Xbox.User newUser in result.Items)
                {
                    //Only add for now users that are a friend
                    if (newUser.Status.Relation == Microsoft.Xbox.UserRelation.Friend)
                    {
                        friends.Add(new User(newUser));
                    }
                }

                onSuccess(friends);
            }
            catch (Exception ex)
            {
                onFailure();
            }
        }

        /// <summary>
        /// Retrieves the user's associated profile.
        /// </summary>
        /// <param name="onSuccess">An action to execute after successfully executing the method.</param>
        /// <param name="onFailure">An action to execute if the method does not complete successfully.</param>
        public async void GetProfile(Action<IUserProfile> onSuccess, Action onFailure)
        {
            try
            {
                var result = await user.GetProfileAsync();
                onSuccess(new UserProfile(result));   
            }
            catch (Exception ex)
            {
                onFailure();
            }
        }

        /// <summary>
        /// Grants an achievement for the specified user.
        /// </summary>
        /// <param name="achievementId">The ID of the achievement to unlock.</param>
        public async void UnlockAchievement(uint achievementId)
        {
            try
            {
                await user.UnlockAchievementAsync(achievementId);
                this.GetAchievements(onAchievementsRefreshed, null);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
