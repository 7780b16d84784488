// Stand-in for the Xbox Live leaderboard service (Microsoft.Xbox.Leaderboards) that 007's XboxLiveInterface calls.
// Offline every request fails. Online (Live.Connected) a posted result keeps the best score of each user on that board
// (Live.Scores, kept in the service's file), and a board read ranks those scores, highest first, with the local user's row when asked.
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;

namespace Microsoft.Xbox.Leaderboards
{
    public enum LeaderboardAggregation { BestResultAlways }

    public sealed class LeaderboardMetadata
    {
        public uint LeaderboardId { get; internal set; }
        public string LeaderboardName { get; internal set; }
        public string RatingColumnName { get; internal set; }
    }

    public sealed class LeaderboardMetadataCollection
    {
        public IList<LeaderboardMetadata> Items { get; } = new List<LeaderboardMetadata>();
    }

    public sealed class LeaderboardRow
    {
        public string Gamertag { get; internal set; }
        public uint Rank { get; internal set; }
        public string Rating { get; internal set; }
        public ulong Xuid { get; internal set; }
    }

    public sealed class Leaderboard
    {
        public LeaderboardMetadata Metadata { get; internal set; }
        public uint TotalRecords { get; internal set; }
        public IList<LeaderboardRow> UserList { get; } = new List<LeaderboardRow>();
        public LeaderboardRow UserRow { get; internal set; }
    }

    public sealed class LeaderboardService
    {
        // The title's boards: id and name.
        static readonly Dictionary<uint, string> s_boards = new Dictionary<uint, string>
        {
            { 1, "XP" }, { 14, "Skipping" }, { 15, "Disc" }, { 16, "LargeBall" }, { 17, "Agility" }, { 18, "SmallBall" },
        };

        static LeaderboardMetadata Metadata(uint _id)
        {
            return new LeaderboardMetadata { LeaderboardId = _id, LeaderboardName = s_boards[_id], RatingColumnName = "Score" };
        }

        public IAsyncOperation<LeaderboardMetadataCollection> GetLeaderboardsAsync()
        {
            return Live.Answer(() =>
            {
                LeaderboardMetadataCollection all = new LeaderboardMetadataCollection();
                foreach (uint id in s_boards.Keys)
                    all.Items.Add(Metadata(id));
                return all;
            });
        }

        public IAsyncOperation<Leaderboard> GetLeaderboardAsync(uint startIndex, uint count, uint leaderboardId, bool includeUserRow, IEnumerable<uint> attributeIds, IEnumerable<ulong> xuids)
        {
            return Live.Answer(() =>
            {
                Leaderboard board = new Leaderboard { Metadata = Metadata(leaderboardId) };
                Dictionary<ulong, long> scores;
                if (!Live.Scores.TryGetValue(leaderboardId, out scores))
                    scores = new Dictionary<ulong, long>();
                List<LeaderboardRow> ranked = scores.OrderByDescending(_s => _s.Value).Select((_s, _i) =>
                    new LeaderboardRow { Xuid = _s.Key, Gamertag = Live.Gamertag(_s.Key), Rank = (uint)_i + 1, Rating = _s.Value.ToString() }).ToList();
                board.TotalRecords = (uint)ranked.Count;
                foreach (LeaderboardRow row in ranked.Skip((int)startIndex).Take((int)count))
                    board.UserList.Add(row);
                if (includeUserRow)
                    board.UserRow = ranked.FirstOrDefault(_r => _r.Xuid == Live.LocalXuid);
                return board;
            });
        }

        public IAsyncAction PostResultAsync(uint leaderboardId, LeaderboardAggregation aggregation, long value)
        {
            return Live.Answer(() => Live.Change(() =>
            {
                if (!Live.Scores.ContainsKey(leaderboardId))
                    Live.Scores[leaderboardId] = new Dictionary<ulong, long>();
                long best;
                if (!Live.Scores[leaderboardId].TryGetValue(Live.LocalXuid, out best) || value > best)
                    Live.Scores[leaderboardId][Live.LocalXuid] = value;
            }));
        }
    }
}
