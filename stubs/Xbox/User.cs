// Stand-in for the Xbox Live user data (Microsoft.Xbox.User, UserProfile, Achievement and their enums) that 007's
// XboxLiveInterface, UserProfile and Achievement read. Offline nobody signs in, so these hold no data.
using System;

namespace Microsoft.Xbox
{
    public enum MembershipType { None = 0, Silver = 3, Gold = 6, FamilyGold = 9 }

    public enum PlatformType { Xbox360 = 1, WindowsPC = 2, Mobile = 15, WebGames = 16, XboxLIVEOnWindows = 17, Invalid = 255 }

    public sealed class User
    {
    }

    public sealed class UserProfile
    {
        public string AvatarImageUrl { get; }
        public string Bio { get; set; }
        public string GamerPictureUrl { get; }
        public int Gamerscore { get; }
        public string Gamertag { get; }
        public bool HasAvatar { get; }
        public string Location { get; set; }
        public MembershipType MembershipLevel { get; }
        public string Motto { get; set; }
        public string Name { get; set; }
        public double Reputation { get; }
        public string SmallGamerPictureUrl { get; }
    }

    public sealed class Achievement
    {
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
