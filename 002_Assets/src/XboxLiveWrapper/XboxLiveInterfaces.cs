using System;
using System.Collections.Generic;
using UnityEngine;

namespace XboxLiveWrapper
{
    public enum MembershipType
    {
        None = 0,
        Silver = 3,
        Gold = 6,
        FamilyGold = 9,
    }
    public enum PlatformType
    {
        Xbox360 = 1,
        WindowsPC = 2,
        Mobile = 15,
        WebGames = 16,
        XboxLIVEOnWindows = 17,
        Invalid = 255
    }
    public enum LeaderboardAggregation
    {
        Add,
        Replace,
        Min,
        Max
    }
    public enum LeaderboardValueType
    {
        Unknown,
        Int32,
        Int64,
        Float
    }

    public enum UserRelation
    {
        None = 0,
        AnyFriend = 1,
        MutualFriend = 2,
        FriendRequester = 3,
        FriendRequestee = 4
    }

    public interface IAchievement
    {
        string Description { get; set; }
        int Flags { get; }
        int Gamerscore { get; }
        uint Id { get; }
        uint ImageId { get; }
        bool IsEarned { get; set; }
        bool IsSecret { get; }
        string LockedDescription { get; set; }
        string Name { get; set; }
        string PictureUrl { get; }
        Texture2D Picture { get; }
        PlatformType Platform { get; }
        uint Sequence { get; }
        DateTimeOffset TimeUnlocked { get; }
        uint TitleId { get; }
        uint Type { get; }
        bool UnlockedOnline { get; }
    }

    public interface ILeaderboard
    {
        ILeaderboardMetadata Metadata { get; }

        uint TotalRecords { get; }

        IList<ILeaderboardRow> UserList { get; }

        ILeaderboardRow UserRow { get; }
    }
    public interface ILeaderboardAttribute
    {
        uint AttributeId { get; set; }
        LeaderboardValueType Type { get; set; }
        string Value { get; set; }
        LeaderboardAggregation Verb { get; set; }
    }

    public interface ILeaderboardMetadata
    {
        uint LeaderboardId { get; }
        string LeaderboardName { get; }
        string RatingColumnName { get; }
    }
    public interface ILeaderboardRow
    {
        IList<ILeaderboardAttribute> Attributes { get; }

        string Gamertag { get; set; }

        uint Rank { get; }

        string Rating { get; }

        ulong Xuid { get; }
    }

    public interface IUser
    {
        IUserIdentity Identity { get; }

        IUserStatus Status { get; }

        void GetAchievements(Action<List<IAchievement>> onSuccess, Action onFailure);

        void GetFriends(Action<List<IUser>> onSuccess, Action onFailure);

        void GetProfile(Action<IUserProfile> onSuccess, Action onFailure);

        void UnlockAchievement(uint achievementId);
    }

    public interface IUserIdentity
    {
        string Gamertag { get; }

        ulong Xuid { get; }
    }

    public interface IUserProfile
    {
        string AvatarImageUrl { get; }
        string Bio { get; set; }
        string GamerPictureUrl { get; }
        int Gamerscore { get; }
        string Gamertag { get; }
        bool HasAvatar { get; }
        string Location { get; set; }
        MembershipType MembershipLevel { get; }
        string Motto { get; set; }
        string Name { get; set; }
        double Reputation { get; }
        string SmallGamerPictureUrl { get; }
    }

    public interface IUserStatus
    {
        string DeviceType { get; }

        bool IsOnline { get; }

        DateTimeOffset LastActivity { get; }

        UserRelation Relation { get; }

        string RichPresence { get; }

        uint TitleId { get; }
    }
}
