/*
 * Wraps a leaderboard row as an ILeaderboardRow, reading each value from the wrapped row on every
 * access and wrapping its attributes in LeaderboardAttribute objects.
 */
using System;
using System.Collections.Generic;

using MicrosoftXLeaderboardRow = Microsoft.Xbox.Leaderboards.LeaderboardRow;

namespace XboxLiveWrapper
{
    class LeaderboardRow : ILeaderboardRow
    {
        MicrosoftXLeaderboardRow leaderboardRow;

        /// <summary>
        /// The row is kept by reference, so values read later reflect its current state.
        /// </summary>
        public LeaderboardRow(MicrosoftXLeaderboardRow leaderboardRow)
        {
            this.leaderboardRow = leaderboardRow;
        }

        public IList<ILeaderboardAttribute> Attributes
        {
            get
            {
                // A new list of new wrappers is built on every read and, unlike UserList, null
                // entries are not dropped; edits made through any wrapper still reach the shared
                // underlying attribute.
                List<ILeaderboardAttribute> attributes = new List<ILeaderboardAttribute>();
                for (int i = 0, n = leaderboardRow.Attributes.Count; i < n; i++)
                {
                    attributes.Add(new LeaderboardAttribute(leaderboardRow.Attributes[i]));
                }
                return attributes;
            }
        }

        public String Gamertag
        {
            get
            {
                return this.leaderboardRow.Gamertag;
            }
            set
            {
            }
        }

        public uint Rank
        {
            get
            {
                return this.leaderboardRow.Rank;
            }
        }

        public String Rating
        {
            get
            {
                return this.leaderboardRow.Rating;
            }
        }

        public ulong Xuid
        {
            get
            {
                return this.leaderboardRow.Xuid;
            }
        }
    }
}
