/*
 * Wraps a leaderboard attribute, passing every read and write straight to the wrapped object, so a
 * change made through any wrapper of the same attribute is visible on the object itself and
 * through every other wrapper of it.
 */
using System;
using Microsoft.Xbox.Leaderboards;

namespace XboxLiveWrapper
{
    class LeaderboardAttribute : ILeaderboardAttribute
    {
        /// <summary>
        /// Never replaced after construction; every property reads from and writes to this object.
        /// </summary>
        Microsoft.Xbox.Leaderboards.LeaderboardAttribute leaderboardAttribute;
        
        /// <summary>
        /// The attribute is stored as given; a null argument only shows up as an exception when a
        /// property is first used.
        /// </summary>
        public LeaderboardAttribute(Microsoft.Xbox.Leaderboards.LeaderboardAttribute leaderboardAttribute)
        {
            this.leaderboardAttribute = leaderboardAttribute;
        }

        public uint AttributeId
        {
            get
            {
                return this.leaderboardAttribute.AttributeId;
            }
            set
            {
                this.leaderboardAttribute.AttributeId = value;
            }
        }

        public LeaderboardValueType Type
        {
            get
            {
                return this.leaderboardAttribute.Type;
            }
            set
            {
                this.leaderboardAttribute.Type = value;
            }
        }

        public String Value
        {
            get
            {
                return this.leaderboardAttribute.Value;
            }
            set
            {
                this.leaderboardAttribute.Value = value;
            }
        }

        public LeaderboardAggregation Verb
        {
            get
            {
                return this.leaderboardAttribute.Verb;
            }
            set
            {
                this.leaderboardAttribute.Verb = value;
            }
        }
    }
}
