/*
 * Describes the profile fetch call. GetProfileDataRequest holds sync and client times, a ticket
 * and a friend id. GetProfileData marks the reply as binary, unencrypted and cacheable, and
 * decodes the bytes with PlayerProfile.ReadFromByteArray.
 */
using System;
using UnityEngine;
using GameCodeShared;
using System.IO;

namespace Networking.Rest
{
    public class GetProfileDataRequest
    {
        public long SyncTime;
        public long ClientTime;
        public string Ticket;

        public string FriendId;
    }

    public class GetProfileData : Request<GetProfileData, GetProfileDataRequest, PlayerProfile>
    {
        public override String Path
        {
            get { return "getProfileData.php"; }
        }

        public override Boolean ResponseBinary
        {
            get { return true; }
        }

        public override Boolean Cacheable
        {
            get { return true; }
        }

         public override Boolean ResponseEncrypted
        {
            get { return false; }
        }

        public override TimeSpan CacheTime
        {
            // The arguments are hours, minutes and seconds, so a cached profile is kept for 14
            // minutes.
            get { return new System.TimeSpan(0, 14, 0); }
        }

        public override PlayerProfile ParseResponse(Byte[] data)
        {
            return PlayerProfile.ReadFromByteArray(data);
        }
    }
}
