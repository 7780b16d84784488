using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using MicrosoftXLeaderboard = Microsoft.Xbox.Leaderboards.Leaderboard;

namespace XboxLiveWrapper
{
    /// <summary>
    /// Encapsualates leaderboard metadata, top list and calling player row.
    /// </summary>
    public partial class Leaderboard : ILeaderboard
    {
        MicrosoftXLeaderboard leaderboard;

        public Leaderboard()
        {
        }

        public Leaderboard(MicrosoftXLeaderboard leaderboard)
        {
            this.leaderboard = leaderboard;
            this.metadata = new LeaderboardMetadata(this.leaderboard.Metadata);
            this.TotalRecords = this.leaderboard.TotalRecords;
            this.userList = new List<ILeaderboardRow>();
            for (int i = 0, n = this.leaderboard.UserList.Count; i < n; i++)
            {
                if (this.leaderboard.UserList[i] != null)
                    this.userList.Add(new LeaderboardRow(this.leaderboard.UserList[i]));
            }
            if (this.leaderboard.UserRow != null)
                this.userRow = new LeaderboardRow(this.leaderboard.UserRow);
        }

        internal LeaderboardMetadata InternalMetadata
        {
            get
            {
                return metadata;
            }
        }

        public Leaderboard(LeaderboardMetadata _meta)
        {
            metadata = _meta;
        }

        // Provides the identity of the table in terms of its metadata.
        public ILeaderboardMetadata Metadata
        {
            get { return metadata; }
        }

        // Provides the total number of users that match the user range.
        // e.g. you request UserRange 1..100 but there are 350 records matching that range
        //      rows in UserList would be 1..100
        //      UserRow would be empty as user is within the returned list
        //      Total Records would be 350.  Use this number in UI code to setup your scrollbar
        //          when traversing the leaderboard.
        // e.g. you request UserRange 1..100 but there are 30 records matching that range
        //      rows in UserList would be 1..30
        //      UserRow would be empty as you have no gamertag on that leaderboard
        //      Total Records would be 30.
        public uint TotalRecords
        {
            get;
            set;
        }

        // List of users; count is min(range, userrange) 
        // i.e. the result of a leaderboard read query is a set of rows
        // that fall within the requested range.  
        public IList<ILeaderboardRow> UserList
        {
            get { return userList; }
        }

        // if user is outside the range of userList then return the users row in UserRow
        public ILeaderboardRow UserRow
        {
            get { return userRow; }
        }

        public string GCBoardName
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("[Leaderboard:");
            sb.Append("id=").Append(metadata.LeaderboardId).Append(",");
            sb.Append("name=").Append(metadata.LeaderboardName).Append(",");
            sb.Append("ratingColumn=").Append(metadata.RatingColumnName).Append(",");
            if (null == userList)
                sb.Append("userListCount=0,");
            else
                sb.Append("userListCount=").Append(userList.Count).Append(",");
            if (null == userRow)
                sb.Append("userRow=null");
            else
                sb.Append("userRow=").Append(userRow.ToString());
            sb.Append("]");
            return sb.ToString();
        }

        public LeaderboardMetadata metadata;

        public List<ILeaderboardRow> userList;

        public LeaderboardRow userRow;
    }

    /// <summary>
    /// The metadata for a leaderboard query is the attributes of the final recordset.
    /// This is typically defined by title in XML on the server, or in code.  It allows developers
    /// to define what columns are required in the database and to be copied from the XUIDs to
    /// the resulting leaderboard table. 
    /// 
    /// The ILeaderboard interface abstracts what is really an XbLeaderboard structure.  We 
    /// create this to agree with the recordset model and not force game developers to conform to XDK internal
    /// model.
    /// </summary>
    public partial class LeaderboardMetadata : ILeaderboardMetadata
    {
        public LeaderboardMetadata()
        {
        }

        public LeaderboardMetadata(Microsoft.Xbox.Leaderboards.LeaderboardMetadata metadata)
        {
            LeaderboardId = metadata.LeaderboardId;
            LeaderboardName = metadata.LeaderboardName;
            RatingColumnName = metadata.RatingColumnName;
        }

        public LeaderboardMetadata(uint _id, string _name)
        {
            LeaderboardId = _id;
            LeaderboardName = _name;
            RatingColumnName = "score";
        }

        public uint LeaderboardId
        {
            get;
            set;
        }

        public string LeaderboardName
        {
            get;
            set;
        }

        public string RatingColumnName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// This is the model of a leaderboard query result for a user on the platform.
    /// </summary>
    public class LeaderboardRow : ILeaderboardRow
    {
        public LeaderboardRow()
        {
        }

        public LeaderboardRow(Microsoft.Xbox.Leaderboards.LeaderboardRow leaderboardRow)
        {
            Gamertag = leaderboardRow.Gamertag;
            Rank = leaderboardRow.Rank;
            Rating = leaderboardRow.Rating;
            Xuid = leaderboardRow.Xuid;
        }

        /// <summary>
        /// Encapsulates details of how the leaderboard was accumulated for a specific user.
        /// </summary>
        public IList<ILeaderboardAttribute> Attributes
        {
            get { return attributes; }
        }

        // a users gamertag
        public string Gamertag
        {
            get;
            set;
        }

        // a users leaderboard rank on this title
        public uint Rank
        {
            get;
            set;
        }

        // a users overall aggregated score for this title
        public string Rating
        {
            get;
            set;
        }

        // Xuid assigned to user by system
        public ulong Xuid
        {
            get;
            set;
        }

        public List<ILeaderboardAttribute> attributes;
    }

    /// <summary>
    /// Encapsulates details of a leaderboard row cell.
    /// </summary>
    public class LeaderboardAttribute : ILeaderboardAttribute
    {
        public LeaderboardAttribute()
        {
        }

        // Title assigned index of attribute column to select from.
        public uint AttributeId
        {
            get;
            set;
        }

        public LeaderboardValueType Type
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        public LeaderboardAggregation Verb
        {
            get;
            set;
        }
    }
}
