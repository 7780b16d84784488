using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Xbox;

namespace XboxLiveWrapper
{
    /// <summary>
    /// Represents a generic xbox user, logged in or not
    /// </summary>
    public partial class User : IUser
    {
        /// <summary>
        /// Always ask for a end number of achievements, since null will trigger an exception
        /// </summary>
        private const uint MAX_ACHIEVEMENTS = 50;

        private Action<List<IAchievement>> onAchievementsRefreshed;
        public IUserIdentity Identity
        {
            get { return new UserIdentity(user.Identity); }
        }

        public IUserStatus Status
        {
            get { return new UserStatus(user.Status); }
        }

        /// <summary>
        /// Gets this user's achievements if this user is signed-in. This method sends a service
        /// call meant for games, so it will most likely return user specific achievement
        /// unlocked states.
        /// </summary>
        /// <param name="onSuccess">Callback triggered when this user's achievements are
        /// successfully retrieved. The result returned by the onSuccess action contains the
        /// achievements retrieved.</param>
        /// <param name="onFailure">Callback triggered if and error occurs while retrieving this
        /// achievements</param>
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
        /// Gets this user's friends collection asynchronously. The process is done via an async
        /// call, with a onSuccess callback triggering on return otherwise the onFailure callback
        /// is triggered.
        /// </summary>
        /// <param name="onSuccess">The action to be triggered if this call is succeeded, and a
        /// list of friends are retrieved</param>
        /// <param name="onFailure">Callback to be triggered if an error occurs while trying to
        /// retrieve the friends list</param>
        public async void GetFriends(Action<List<IUser>> onSuccess, Action onFailure)
        {
            try
            {
                var result = await user.GetFriendsAsync();
                List<IUser> friends = new List<IUser>();
                foreach (Microsoft.Xbox.User newUser in result.Items)
                {
                    //Only add for now users that are a friend
                    if (newUser.Status.Relation == UserRelation.Friend)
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
        /// Gets this user's profile if this user is signed-in. 
        /// </summary>
        /// <param name="onSuccess">Callback triggered when this user's profile is
        /// successfully retrieved. The result returned by the onSuccess action contains the
        /// profile retrieved.</param>
        /// <param name="onFailure">Callback triggered if and error occurs while retrieving this
        /// profile</param>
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
        /// Sends an unlock achievement request to Xbox Live.
        /// If the service successfully processes the request unlcocking it on the server, the
        /// achievements for this user are fetched once again to retrieve the achievement states
        /// from the server.
        /// </summary>
        /// <param name="achievementId">The ID representing the achievement to unlock</param>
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
