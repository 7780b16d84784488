using Microsoft.Xbox.Leaderboards;

namespace XboxLiveWrapper
{
    class LeaderboardMetadata : ILeaderboardMetadata
    {
        public LeaderboardMetadata(Microsoft.Xbox.Leaderboards.LeaderboardMetadata metadata)
        {
            LeaderboardId = metadata.LeaderboardId;
            LeaderboardName = metadata.LeaderboardName;
            RatingColumnName = metadata.RatingColumnName;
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
}
