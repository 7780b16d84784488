using System.Collections.Generic;
using System.Xml.Serialization;
using BallGame;
using System.IO;
using Object = UnityEngine.Object;

namespace GameCodeShared
{
	[XmlRoot("ChallengeInfo")]
    public class ChallengeSetupBallGame : ChallengeSetup
    {
        public const string FILE_PATH = "BallGame/Challenges.xml";

        private uint[] forbiddenPoints;
        private BallGameChallengeType type;
        private BallGameFailurePenalty penalty;
        private uint startPos = 6;
        private UnlockableItemID ballType = UnlockableItemID.SmallBall_CricketRed;
        private float timeLimit = 30f;
        private bool useTimer = true;
        private uint allowedMisses = 5;

        public ChallengeSetupBallGame()
        {
            PlayItem = ballType;
            tutorialImage = "GUI_LargeBall_Beach";
            tutorialHelp = "GUI_throwing_ball_help";
            gemReward = new ChallengeReward(100, UnlockableItemID.Unlockable_None, 0);
            bronzeReward = new ChallengeReward(3, UnlockableItemID.Unlockable_None, 0);
            silverReward = new ChallengeReward(5, UnlockableItemID.Unlockable_None, 0);
            goldReward = new ChallengeReward(10, UnlockableItemID.Unlockable_None, 0);
        }

        public ChallengeSetupBallGame(ChallengeID _id)
        {
            playItem = ballType;
            gemReward = new ChallengeReward(100, UnlockableItemID.Unlockable_None, 0);
            bronzeReward = new ChallengeReward(3, UnlockableItemID.Unlockable_None, 0);
            silverReward = new ChallengeReward(5, UnlockableItemID.Unlockable_None, 0);
            goldReward = new ChallengeReward(10, UnlockableItemID.Unlockable_None, 0);

            id = _id;
        }

        // Old Forbidden Points as Uint array - This is supposed to be system unsigned int, and not unity...
        [XmlElement("ForbidPos")]
        public uint[] ForbiddenPoints { get { return forbiddenPoints; } set { forbiddenPoints = value; } }

        // Start Position
        [XmlAttribute(AttributeName = "StartPos")]
        public uint StartPos { get { return startPos; } set { startPos = value; } }

        // Ball/Cricket Ball ID
        [XmlAttribute(AttributeName = "Ball")]
        public UnlockableItemID BallType { get { return ballType; } set { ballType = value; playItem = value; } }

        // Amount of time to complete the challenge
        [XmlAttribute(AttributeName = "TimeLimit")]
        public float TimeLimit { get { return timeLimit; } set { timeLimit = value; } }

        // type of challenge, like, Ordered etc...
        [XmlElement("m_type")]
        public BallGameChallengeType Type { get { return type; } set { type = value; } }

        // penalty, like, None, Time, Miss...
        [XmlElement("m_penalty")]
        public BallGameFailurePenalty Penalty { get { return penalty; } set { penalty = value; } }

        // Amount of allowed misses (zero means no misses allowed and one play per point)
        [XmlElement("m_allowedMisses")]
        public uint AllowedMisses { get { return allowedMisses; } set { allowedMisses = value; } }

        // Yes, no, yes is we need to make sure the time is down.
        public bool UseTimer { get { return useTimer; } set { useTimer = value; } }

        // overridden
        public override MiniGameID Game { get { return MiniGameID.ThrowingGame; } set { } }

        // We need to register the challenge with the Challange Bank...
        // This function is called from ChallangeBank.Get()
        public static void RegisterWithBank(ChallengeBank _bank)
        {
            RegisterChallengesWithBank(_bank);
        }

        public static void RegisterChallengesWithBank(ChallengeBank _bank)
        {
            ChallengeSetupBallGame[] challenges = null;
            // Load from XML

            XmlSerializer serialiser = new XmlSerializer(typeof(List<ChallengeSetupBallGame>));
            using (Stream reader = TitleContainer.OpenStream(FILE_PATH)){

                challenges = ((List<ChallengeSetupBallGame>)serialiser.Deserialize(reader)).ToArray();
                if (challenges.Length != 103)
                {
                    Dbg.LogWarning("Only Read " + challenges.Length + " challenges from BallGame/Challenges.xml\nThere should be 103.");
                }
            }

            //Register all challenges with the bank
            if(challenges != null){
                foreach (ChallengeSetupBallGame challenge in challenges)
                {
                    _bank.RegisterChallenge(challenge.ID, challenge);
                }
            }
        }
    }
}
