/*
 * Describes one challenge: its mini-game, the item played with, its display text and images,
 * tutorial help, and its gem, bronze, silver and gold rewards.
 */
using System;
using System.Xml.Serialization;

namespace GameCodeShared
{
    public interface IChallengeSetup
    {
        ChallengeID ID { get; }
        MiniGameID Game { get; }
        UnlockableItemID PlayItem { get; }
        /// <summary>
        /// XmlSerializer maps this property to an element named Environment; along with
        /// IsDailyChallenge, it is one of only two settable members.
        /// </summary>
        [XmlElement("Environment")] UnlockableItemID Environment { get; set; }
        bool IsDailyChallenge { get; set; }
        string Name { get; }
        string Description { get; }
        string ImageName { get; }
        bool UseTutorialGUI { get; }
        string TutorialHelp { get; }
        string TutorialImage { get; }
        ChallengeReward GemReward { get; }
        ChallengeReward BronzeReward { get; }
        ChallengeReward SilverReward { get; }
        ChallengeReward GoldReward { get; }
    }
}
