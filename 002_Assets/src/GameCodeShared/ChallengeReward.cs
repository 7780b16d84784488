/*
 * Describes one reward tier of a challenge: a score threshold plus coins, gems and an optional
 * unlockable item, read from XML attributes or built in code. GiveRewards pays out the coins and
 * gems and unlocks the item. ConvertScore formats a threshold for display, depending on whether it
 * counts points or distances.
 */
using System;
using System.Xml.Serialization;

namespace GameCodeShared
{
    [XmlRoot("Reward")]
    public class ChallengeReward
    {
        public ChallengeReward()
        {
            // XmlSerializer uses this constructor, so threshold, coins and gems stay zero unless
            // the XML supplies them.
            RewardItem = UnlockableItemID.Unlockable_None;
        }

        public ChallengeReward(uint _points, UnlockableItemID _id, uint _coins)
        {
            PointsNeeded = _points;
            RewardGold = _coins;
            RewardItem = _id;
            RewardGems = 0;
        }

        [XmlAttribute("pointsNeeded")]
        public uint PointsNeeded;

        [XmlAttribute("item")]
        public UnlockableItemID RewardItem;

        [XmlAttribute("coins")]
        public uint RewardGold;

        [XmlAttribute("gems")]
        public uint RewardGems;

        [XmlAttribute("scoreType")]
        public ChallengeScoreType ScoreType;

        /// <summary>
        /// ChallengeSetup uses this one shared instance as the default for every tier, so all
        /// setups that keep the default point at the same object.
        /// </summary>
        public static ChallengeReward emptyReward = new ChallengeReward(0u, UnlockableItemID.Unlockable_None, 0u);

        public string PointsNeededText {
            get { return ConvertScore(PointsNeeded, ScoreType);}
        }

        public virtual void GiveRewards()
        {
            MoneyManager.Award(RewardGold, true);
            MoneyManager.AwardGems(RewardGems, true);

            // The item is unlocked and queued as new only if it is not already unlocked, so a
            // repeat win pays coins and gems again but does not announce the item again.
            if (RewardItem != UnlockableItemID.Unlockable_None && !GameState.UnlockedItems.ContainsKey(RewardItem))
            {
                GameState.UnlockItem(RewardItem);
                UnlockManager.NewItems.Enqueue(RewardItem);
            }
        }

        public static string ConvertScore(uint _points, ChallengeScoreType _scoreType)
        {
            switch (_scoreType)
            {
                case ChallengeScoreType.Points:
                    return _points.ToString();
                case ChallengeScoreType.ShortDistanceUnits:
                    {
                        bool useMetric = DeviceSettings.UseMetric;
                        // Metric shows the raw value; otherwise it is multiplied by 3, e.g. 400
                        // gives "1,200" with the feet suffix, since "#,0" adds group separators.
                        float scaleFactorToUnits = useMetric ? 1f : 3f;
                        int outputUnits = (int) Math.Floor((float) _points*scaleFactorToUnits);
                        string unit = LocalisedText.Lookup(useMetric ? "METRES_SUFFIX"
                                                                     : (outputUnits == 1 ? "FOOT_SUFFIX" : "FEET_SUFFIX"));

                        // Output text
                        return outputUnits.ToString("#,0") + unit;
                    }
                case ChallengeScoreType.LongDistanceUnits:
                    {
                        // The GB region keeps miles even when metric is on.
                        bool useMetric = DeviceSettings.UseMetric && DeviceSettings.RegionFormat != "GB";
                        float scaleFactorToUnits = useMetric ? 1000f : 1600f;
                        // Divides and floors, e.g. 4,800 gives 3 miles and 2,500 gives 2
                        // kilometres; anything under one unit shows 0.
                        int outputUnits = (int) Math.Floor((float) _points/scaleFactorToUnits);
                        string unit = LocalisedText.Lookup(useMetric ? "KILOMETRES_SUFFIX"
                                                                     : (outputUnits == 1 ? "MILE_SUFFIX" : "MILES_SUFFIX"));

                        // Output text
                        return outputUnits.ToString("#,0") + unit;
                    }
                default:
                    // Unknown score types give null, so PointsNeededText can be null.
                    return null;
            }
        }
    }
}
