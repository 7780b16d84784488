/*
 * Holds one challenge's configuration (IDs, text, tutorial content and four reward tiers) as
 * virtual properties over protected fields. XmlSerializer can fill it from attributes and
 * elements, and subclasses can override or re-map single members. Fields start from neutral
 * defaults: no play item or environment, no tutorial, ID NoneChallenge, game AgilityGame, and each
 * tier pointing at the shared empty reward.
 */
using System;
using System.Xml.Serialization;

namespace GameCodeShared
{
	[XmlRoot("Challenge", IsNullable = false)]
    public class ChallengeSetup : IChallengeSetup
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; the field initialisers below supply
        /// the defaults before any XML values are applied.
        /// </summary>
        public ChallengeSetup() { }

		[XmlAttribute(AttributeName = "ChallengeID")]
		public virtual ChallengeID ID { get { return id; } set { id = value; } }

        /// <summary>
        /// Game, PlayItem and IsDailyChallenge carry no XML attribute, so XmlSerializer reads them
        /// as child elements named after the properties.
        /// </summary>
        public virtual MiniGameID Game { get { return game; } set { game = value; } }
		
        public virtual UnlockableItemID PlayItem { get { return playItem; } set { playItem = value; } }

		[XmlAttribute(AttributeName = "environment")]
		public virtual UnlockableItemID Environment { get { return environment; } set { environment = value; } }

        public virtual bool IsDailyChallenge { get { return isDailyChallenge; } set { isDailyChallenge = value; } }

        [XmlElement("Name")]
        public virtual string Name { get { return name; } set { name = value; } }

        [XmlElement("Description")]
        public virtual string Description { get { return description; } set { description = value; } }

        [XmlElement("ImageName")]
        public virtual string ImageName { get { return imageName; } set { imageName = value; } }

        [XmlAttribute(AttributeName = "tutorial")]
        public virtual bool UseTutorialGUI { get { return useTutorialGUI; } set { useTutorialGUI = value; } }

        [XmlElement("TutorialHelp")]
        public virtual string TutorialHelp { get { return tutorialHelp; } set { tutorialHelp = value; } }

        [XmlElement("TutorialImage")]
        public virtual string TutorialImage { get { return tutorialImage; } set { tutorialImage = value; } }

		[XmlElement("Gem")]
        public virtual ChallengeReward GemReward { get { return gemReward; } set { gemReward = value; } }

		[XmlElement("Bronze")]
        public virtual ChallengeReward BronzeReward { get { return bronzeReward; } set { bronzeReward = value; } }

		[XmlElement("Silver")]
        public virtual ChallengeReward SilverReward { get { return silverReward; } set { silverReward = value; } }

		[XmlElement("Gold")]
        public virtual ChallengeReward GoldReward { get { return goldReward; } set { goldReward = value; } }

        protected UnlockableItemID playItem = UnlockableItemID.Unlockable_None;
        protected UnlockableItemID environment = UnlockableItemID.Unlockable_None;
        protected bool isDailyChallenge = false;
        protected string name;
        protected string description;
        protected string imageName;

        protected bool useTutorialGUI = false;
        protected string tutorialHelp = null;
        protected string tutorialImage = null;

        protected ChallengeID id = ChallengeID.NoneChallenge;
        protected MiniGameID game = MiniGameID.AgilityGame;

        /// <summary>
        /// Every tier shares the one emptyReward instance until it is replaced, so a tier missing
        /// from the XML has a zero threshold and pays nothing.
        /// </summary>
        protected ChallengeReward gemReward = ChallengeReward.emptyReward;
        protected ChallengeReward bronzeReward = ChallengeReward.emptyReward;
        protected ChallengeReward silverReward = ChallengeReward.emptyReward;
        protected ChallengeReward goldReward = ChallengeReward.emptyReward;
    }
}
