/*
 * Keeps a list of friends as IUser objects, indexes them by Xuid for lookup, and fetches each
 * friend's game profile from RestApi. UpdateFriendData raises isUpdating and sends every friend's
 * Xuid. The success callback stores one FriendData per returned profile and lowers the flag. The
 * failure callback lowers the flag and records the error code. Callers learn the outcome by
 * polling IsUpdating, WasExceptionWhileRetrievingFriendData and Status, not through notification.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GameCodeShared;
using Networking.Rest;
using Networking;
using XboxLiveWrapper;

namespace GameCodeShared
{
    public class FriendManager
    {
        public class FriendData
        {
            public CoreFriendData Core;
            public GameFriendData Extra;
        }

        public class CoreFriendData
        {
            public string Name;
            public ulong ID;
        }

        public class GameFriendData
        {
            public CatID LastAnimal;
            public int AnimalCount;
            public int Level;
            public int TrophyCount;
        }

        private static FriendManager instance = null;
        /// <summary>
        /// Returns whichever FriendManager was constructed last, because the constructor also sets
        /// instance; only when none exists does it create one with an empty friend list.
        /// </summary>
        public static FriendManager Get()
        {
            if( instance == null )
                instance = new FriendManager( new List<IUser>() );
            return instance;
        }

        private List<IUser> friendList;
        private Dictionary<ulong, int> friendIndexMap;
        private Dictionary<ulong, IUser> friendIdMap;
        private Dictionary<ulong, FriendData> friendDataMap;

        private bool isUpdating;
        private bool errorWhileConnecting;
        private string errorStatus;

        /// <summary>
        /// The caller's list is kept by reference, and both maps are built only here, so later
        /// edits to that list never reach the Xuid lookups. Two friends with the same Xuid make
        /// Dictionary.Add throw.
        /// </summary>
        public FriendManager( List<IUser> friendList )
        {
            instance = this;
            this.friendList = friendList;
            this.friendIndexMap = new Dictionary<ulong, int>();
            this.friendIdMap = new Dictionary<ulong, IUser>();
            this.friendDataMap = new Dictionary<ulong, FriendManager.FriendData>();
            this.isUpdating = false;
            this.errorStatus = string.Empty;

            for( int i = 0, j = this.friendList.Count; i < j; i++ )
            {
                this.friendIndexMap.Add( this.friendList[i].Identity.Xuid, i );
                this.friendIdMap.Add( this.friendList[i].Identity.Xuid, this.friendList[i] );
            }
        }

        public List<IUser> GetFriends()
        {
            return this.friendList;
        }

        /// <summary>
        /// Gives the friend's position in the list passed to the constructor, or -1 when its Xuid
        /// is unknown.
        /// </summary>
        public int GetFriendIndex( IUser friend )
        {
            if( this.friendIndexMap.ContainsKey( friend.Identity.Xuid ) )
                return this.friendIndexMap[friend.Identity.Xuid];
            return -1;
        }

        /// <summary>
        /// Stays null for a friend until a profile response has included that friend's Xuid.
        /// </summary>
        public FriendData GetFriendData( IUser friend )
        {
            if( !this.friendDataMap.ContainsKey( friend.Identity.Xuid ) )
                return null;
            return this.friendDataMap[friend.Identity.Xuid];
        }

        public bool IsUpdating
        { get { return this.isUpdating; } }

        /// <summary>
        /// True only once an update has finished through the failure callback; it stays true until
        /// ClearExceptionFlags or the next UpdateFriendData resets it.
        /// </summary>
        public bool WasExceptionWhileRetrievingFriendData
        {
            get 
            {
                return (this.isUpdating == false && 
                    this.errorWhileConnecting);
            }
        }

        public void ClearExceptionFlags()
        { this.errorWhileConnecting = false; }

        public string Status
        { get { return this.errorStatus; } }

        public IUser GetFriend( ulong xuid )
        {
            if( !this.friendIdMap.ContainsKey( xuid ) )
                return null;
            return this.friendIdMap[xuid];
        }

        /// <summary>
        /// Clears the flags and status before sending the request, so a poll never reports results
        /// left over from an earlier update.
        /// </summary>
        public void UpdateFriendData()
        {
            this.isUpdating = true;// these get used/checked not in the callback but in polling!
            this.errorWhileConnecting = false;
            this.errorStatus = string.Empty;

            ulong[] friendIds = new ulong[this.friendList.Count];
            for( int i = 0, j = this.friendList.Count; i < j; i++ )
                friendIds[i] = this.friendList[i].Identity.Xuid;

            RestApi.Instance.GetProfiles( friendIds, HandleFriendData, HandleFriendDataMissing );
        }

        /// <summary>
        /// Joins the Xuids in list order with commas and no quotes or spaces: Xuids 5 and 9 give
        /// "5,9", and an empty list gives "".
        /// </summary>
        public string GetFriendListWithoutQuotes()
        {
            StringBuilder queryIds = new StringBuilder();

            for( int i = 0, j = this.friendList.Count; i < j; i++ )
            {
                if( i > 0 )
                    queryIds.Append(",");
                queryIds.Append( this.friendList[ i ].Identity.Xuid );
            }

            return queryIds.ToString();
        }

        /// <summary>
        /// Reads the ids from the map's keys, so their order is not guaranteed to match friendList.
        /// </summary>
        public ulong[] GetFriendIds()
        {
            ulong[] friendIds = new ulong[ this.friendIdMap.Count ];
            int i = 0;
            foreach(ulong friendId in this.friendIdMap.Keys)
            {
                friendIds[ i ] = friendId;
                i += 1;
            }
            return friendIds;
        }

        private void HandleFriendData( GetProfilesResponse response )
        {
            // Each profile overwrites any earlier entry for its UserId, and friends missing from
            // the response keep their previous data.
            foreach( ProfileData player in response.Profiles )
            {
                FriendData data = new FriendData();

                data.Core = new CoreFriendData();
                // No name is taken from the profile, so Core.Name is always empty.
                data.Core.Name = string.Empty;
                data.Core.ID = player.UserId;

                data.Extra = new GameFriendData();
                // CockerSpaniel is the fallback whenever Animal is empty or fails to parse.
                data.Extra.LastAnimal = CatID.CockerSpaniel;
                if( player.Animal.Length > 0 )
                {
                    try
                    {
                        // Matching ignores case, so "cockerspaniel" still parses. An unknown name
                        // throws ArgumentException, and an out-of-range numeric string throws
                        // OverflowException.
                        data.Extra.LastAnimal = (CatID)Enum.Parse( typeof( CatID ), player.Animal, true );
                    }
                    catch( ArgumentException )
                    {
                        data.Extra.LastAnimal = CatID.CockerSpaniel;
                    }
                    catch( OverflowException )
                    {
                        data.Extra.LastAnimal = CatID.CockerSpaniel;
                    }
                }
                data.Extra.AnimalCount = player.AnimalCount;
                data.Extra.TrophyCount = player.TrophyCount;
                data.Extra.Level = player.Level;

                this.friendDataMap[player.UserId] = data;
            }

            this.isUpdating = false;// these get used/checked not in the callback but in polling!
            this.errorStatus = string.Empty;
        }

        /// <summary>
        /// Stores the error's code as Status and sets the flag that
        /// WasExceptionWhileRetrievingFriendData reports.
        /// </summary>
        public void HandleFriendDataMissing( WWWError error )
        {
            this.isUpdating = false;// these get used/checked not in the callback but in polling!
            this.errorWhileConnecting = true;
            this.errorStatus = error.Code;
        }
    }
}
