// Stand-in for the Xbox Live leaderboard service (Microsoft.Xbox.Leaderboards) that 007's XboxLiveInterface calls.
// There is no network here: every request fails offline.
using System.Collections.Generic;
using Windows.Foundation;

namespace Microsoft.Xbox.Leaderboards
{
    public enum LeaderboardAggregation { BestResultAlways }

    public sealed class LeaderboardMetadata
    {
        public uint LeaderboardId { get; }
        public string LeaderboardName { get; }
        public string RatingColumnName { get; }
    }

    public sealed class LeaderboardMetadataCollection
    {
        public IList<LeaderboardMetadata> Items { get; } = new List<LeaderboardMetadata>();
    }

    public sealed class Leaderboard
    {
        public LeaderboardMetadata Metadata { get; }
    }

    public sealed class LeaderboardService
    {
        public IAsyncOperation<LeaderboardMetadataCollection> GetLeaderboardsAsync() { return Offline.Operation<LeaderboardMetadataCollection>(); }

        public IAsyncOperation<Leaderboard> GetLeaderboardAsync(uint startIndex, uint count, uint leaderboardId, bool includeUserRow, IEnumerable<uint> attributeIds, IEnumerable<ulong> xuids)
        {
            return Offline.Operation<Leaderboard>();
        }

        public IAsyncAction PostResultAsync(uint leaderboardId, LeaderboardAggregation aggregation, long value) { return Offline.Action(); }
    }
}
