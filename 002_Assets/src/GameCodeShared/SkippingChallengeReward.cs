/*
 * Extends a challenge reward with a skip-count threshold, stored as PointsNeeded, and an optional
 * trick that GiveRewards unlocks after the base coin, gem and item payout.
 */
using System.Xml.Serialization;
using SkippingGame;
using UnityEngine;
using UnityEngine.Serialization;
using Object = UnityEngine.Object;
using System;

namespace GameCodeShared
{
    [XmlRoot("SkippingChallengeReward")]
    public class SkippingChallengeReward : ChallengeReward
    {
        public SkippingChallengeReward() : base() { }

        public SkippingChallengeReward(uint _skipsNeeded) : base()
        {
            PointsNeeded = _skipsNeeded;
        }

        [XmlAttribute("Skipping")]
        public TrickID? RewardTrick { get; set; }

        public uint SkipsNeeded { get { return PointsNeeded; } }

        public override void GiveRewards()
        {
            base.GiveRewards();

            // The trick is unlocked only when one is set and it is not already unlocked; a null
            // trick is skipped.
            if (RewardTrick.HasValue)
            {
                if (!GameState.UnlockedTricks.ContainsKey(RewardTrick.Value))
                {
                    GameState.UnlockTrick(RewardTrick.Value);
                }
            }
        }
    }
}
