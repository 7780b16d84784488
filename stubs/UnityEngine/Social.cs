// Stand-in for the Unity engine's Social API (Game Center on iOS): this device has no social platform, so no user
// is signed in, leaderboards fail to load and user look-ups find nobody.
using System;

namespace UnityEngine.SocialPlatforms
{
    public enum UserScope { Global, FriendsOnly }
    public enum TimeScope { Today, Week, AllTime }

    public struct Range
    {
        public int from;
        public int count;
        public Range(int fromValue, int valueCount) { from = fromValue; count = valueCount; }
    }

    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile { }

    public interface IScore
    {
        string userID { get; }
        long value { get; }
        string formattedValue { get; }
        int rank { get; }
    }

    public interface ILeaderboard
    {
        string id { get; set; }
        UserScope userScope { get; set; }
        Range range { get; set; }
        TimeScope timeScope { get; set; }
        IScore localUserScore { get; }
        IScore[] scores { get; }
        string title { get; }
        void LoadScores(Action<bool> callback);
    }

    class NoScore : IScore
    {
        public string userID { get { return ""; } }
        public long value { get { return 0; } }
        public string formattedValue { get { return "0"; } }
        public int rank { get { return 0; } }
    }

    class NoLeaderboard : ILeaderboard
    {
        public string id { get; set; }
        public UserScope userScope { get; set; }
        public Range range { get; set; }
        public TimeScope timeScope { get; set; }
        public IScore localUserScore { get { return new NoScore(); } }
        public IScore[] scores { get { return new IScore[0]; } }
        public string title { get { return ""; } }
        /// <summary>
        /// The callback runs inside this call, with false; Unity's LoadScores calls back later,
        /// once the platform's service has answered.
        /// </summary>
        public void LoadScores(Action<bool> callback) { callback(false); }
    }

    class NoUser : ILocalUser
    {
        public string userName { get { return ""; } }
        public string id { get { return ""; } }
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        public static ILocalUser localUser { get; } = new NoUser();
        public static ILeaderboard CreateLeaderboard() { return new NoLeaderboard(); }
        /// <summary>
        /// The callback runs inside this call; Unity's LoadUsers calls back once the platform has
        /// looked the ids up.
        /// </summary>
        public static void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback) { callback(new IUserProfile[0]); }
    }
}
