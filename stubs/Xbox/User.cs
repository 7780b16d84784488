// Stand-in for the Xbox Live user data (Microsoft.Xbox.User, UserProfile, Achievement and their enums) that 007's
// XboxLiveInterface, UserProfile and Achievement and 002's XboxLiveWrapper.User read. Offline nobody signs in; online a
// new User is the local user (Live's gamertag), whose achievements, friends and profile answer from what Live holds.
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;

namespace Microsoft.Xbox
{
    public enum MembershipType { None = 0, Silver = 3, Gold = 6, FamilyGold = 9 }

    public enum PlatformType { Xbox360 = 1, WindowsPC = 2, Mobile = 15, WebGames = 16, XboxLIVEOnWindows = 17, Invalid = 255 }

    public enum UserRelation { None = 0, Friend = 1 }

    public sealed class UserStatus
    {
        public string DeviceType { get; internal set; }
        public bool IsOnline { get; internal set; }
        public DateTimeOffset LastActivity { get; internal set; }
        public UserRelation Relation { get; internal set; }
        public string RichPresence { get; internal set; }
        public uint TitleId { get; internal set; }
    }

    public sealed class AchievementCollection
    {
        public IList<Achievement> Items { get; } = new List<Achievement>();
    }

    public sealed class UserCollection
    {
        public IList<User> Items { get; } = new List<User>();
    }

    public sealed class User
    {
        public User() : this(Live.LocalXuid, UserRelation.None)
        {
        }

        internal User(ulong _xuid, UserRelation _relation)
        {
            Identity = new Foundation.UserIdentity { Xuid = _xuid, Gamertag = Live.Gamertag(_xuid) };
            Status = new UserStatus { Relation = _relation };
        }

        public Foundation.UserIdentity Identity { get; }
        public UserStatus Status { get; }

        public IAsyncOperation<AchievementCollection> GetAchievementsAsync(uint startIndex, uint count, bool forceRefresh, IEnumerable<uint> achievementIds)
        {
            return Live.Answer(() =>
            {
                AchievementCollection list = new AchievementCollection();
                foreach (object[] a in Live.TitleAchievements.Skip((int)startIndex).Take((int)count))
                    list.Items.Add(new Achievement((uint)a[0], (string)a[1], (string)a[2], (int)a[3]));
                return list;
            });
        }

        public IAsyncAction UnlockAchievementAsync(uint achievementId)
        {
            return Live.Answer(() =>
            {
                if (!Live.TitleAchievements.Any(_a => (uint)_a[0] == achievementId))
                    throw new ArgumentException("no achievement " + achievementId);
                Live.Change(() =>
                {
                    if (!Live.Awarded.ContainsKey(achievementId))
                        Live.Awarded[achievementId] = DateTimeOffset.UtcNow;
                });
            });
        }

        public IAsyncOperation<UserCollection> GetFriendsAsync()
        {
            return Live.Answer(() =>
            {
                UserCollection friends = new UserCollection();
                foreach (ulong xuid in Live.Friends.Keys)
                    friends.Items.Add(new User(xuid, UserRelation.Friend));
                return friends;
            });
        }

        public IAsyncOperation<UserProfile> GetProfileAsync()
        {
            return Live.Answer(() => new UserProfile { Gamertag = Identity.Gamertag, MembershipLevel = MembershipType.Silver });
        }
    }

    public sealed class UserProfile
    {
        public string AvatarImageUrl { get; }
        public string Bio { get; set; }
        public string GamerPictureUrl { get; }
        public int Gamerscore { get; }
        public string Gamertag { get; internal set; }
        public bool HasAvatar { get; }
        public string Location { get; set; }
        public MembershipType MembershipLevel { get; internal set; }
        public string Motto { get; set; }
        public string Name { get; set; }
        public double Reputation { get; }
        public string SmallGamerPictureUrl { get; }
    }

    public sealed class Achievement
    {
        internal Achievement(uint _id, string _name, string _description, int _gamerscore)
        {
            Id = _id;
            ImageId = _id;
            Name = _name;
            Description = _description;
            LockedDescription = _description;
            Gamerscore = _gamerscore;
            IsEarned = Live.Awarded.ContainsKey(_id);
            TimeUnlocked = IsEarned ? Live.Awarded[_id] : default(DateTimeOffset);
            UnlockedOnline = IsEarned;
            PictureUrl = "ms-appx:///Achievements/" + _id + ".png";
            Platform = PlatformType.Mobile;
        }

        public string Name { get; }
        public string Description { get; }
        public string LockedDescription { get; }
        public int Flags { get; }
        public int Gamerscore { get; }
        public uint Id { get; }
        public uint ImageId { get; }
        public bool IsEarned { get; }
        public bool IsSecret { get; }
        public string PictureUrl { get; }
        public PlatformType Platform { get; }
        public uint Sequence { get; }
        public DateTimeOffset TimeUnlocked { get; }
        public uint TitleId { get; }
        public uint Type { get; }
        public bool UnlockedOnline { get; }
    }
}
