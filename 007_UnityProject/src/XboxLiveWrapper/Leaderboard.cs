/*
 * Exposes the wrapped leaderboard through the wrapper's interfaces, building new LeaderboardRow
 * wrappers on every read of UserList or UserRow rather than caching them.
 */
using System.Collections.Generic;
using MicrosoftXLeaderboard = Microsoft.Xbox.Leaderboards.Leaderboard;

namespace XboxLiveWrapper
{
    partial class Leaderboard : ILeaderboard
    {
        private LeaderboardMetadata metadata;

        public ILeaderboardMetadata Metadata
        {
            get
            {
                return metadata;
            }
        }

        public uint TotalRecords
        {
            get
            {
                return this.leaderboard.TotalRecords;
            }
        }

        public IList<ILeaderboardRow> UserList
        {
            get
            {
                // Null entries are skipped, so positions in the returned list can differ from
                // those in the source list.
                List<ILeaderboardRow> result = new List<ILeaderboardRow>();
                for (int i = 0, n = this.leaderboard.UserList.Count; i < n; i++)
                {
                    if (this.leaderboard.UserList[i] != null)
                        result.Add(new LeaderboardRow(this.leaderboard.UserList[i]));
                }
                return result;
            }
        }

        public ILeaderboardRow UserRow
        {
            get
            {
                // A missing user row stays null instead of being wrapped.
                if (this.leaderboard.UserRow == null) return null;
                return new LeaderboardRow(this.leaderboard.UserRow);
            }
        }
    }
}
