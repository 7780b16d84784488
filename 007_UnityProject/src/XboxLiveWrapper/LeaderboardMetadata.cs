/*
 * Holds a leaderboard's numeric id, its name and the name of its rating column as plain settable
 * properties, with no checks on the values.
 */
using Microsoft.Xbox.Leaderboards;

namespace XboxLiveWrapper
{
    partial class LeaderboardMetadata : ILeaderboardMetadata
    {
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
}
