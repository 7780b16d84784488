/*
 * Adapts an agility course definition, whose data lives in the AgilitySetup base, to the
 * challenge-setup interface and loads the course list into the challenge bank. Most interface
 * members return fixed values (stopwatch play item, glade environment, no tutorial) or base
 * fields. RegisterChallengesWithBank deserializes an array from XML, or builds three example
 * courses if reading fails. It then registers each course that has more than one segment and
 * throws on any other.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using AgilityGame;
using UnityEngine;

namespace GameCodeShared
{
    public class ChallengeSetupAgilityGame : AgilitySetup, IChallengeSetup
    {

        public ChallengeSetupAgilityGame() {}

        public ChallengeSetupAgilityGame(ChallengeID _id) :base(_id) {}
        // IChallengeSetup implementation

        public ChallengeID ID { get { return m_challengeID; } }
        public MiniGameID Game { get { return MiniGameID.AgilityGame; } }
        public UnlockableItemID PlayItem { get { return UnlockableItemID.Stopwatch; } }
		/// <summary>
		/// The setter does nothing, so assigned environments are discarded and the glade is always
		/// reported.
		/// </summary>
		public UnlockableItemID Environment { get { return UnlockableItemID.Environment_Glade; } set {} }
        public bool UseTutorialGUI { get { return false; } }

        public ChallengeReward GemReward { get { return m_gem; } }
        public ChallengeReward BronzeReward { get { return m_bronze; } }
        public ChallengeReward SilverReward { get { return m_silver; } }
        public ChallengeReward GoldReward { get { return m_gold; } }

        public override bool IsChallenge() {
            // Daily challenges count as challenges even when the base check says otherwise.
            return base.IsChallenge() || IsDailyChallenge;
        }


        public bool IsDailyChallenge { get; set; }
        public string Name { get { return m_name; } }
        public string Description { get { return m_description; } }
        public string ImageName { get; set; }
        public string TutorialImage { get { return null; } }
        public string TutorialHelp { get { return null; } }
        
        
        public static void RegisterChallengesWithBank()
        {
            //Read from File
            string sFile = "AgilityGame/Challenges.xml";
            // SegmentRun is passed as an extra known type so the serializer can handle it inside
            // the course data.
            XmlSerializer ser = new XmlSerializer(typeof(ChallengeSetupAgilityGame[]), new Type[] { typeof(SegmentRun) });
            ChallengeSetupAgilityGame[] challenges = null;
            //IN a using because it might throw an error

            try
            {
                using (System.IO.Stream stream = TitleContainer.OpenStream(sFile))
                {
                    challenges = (ChallengeSetupAgilityGame[])ser.Deserialize(stream);
                    // A count other than 51 only logs a warning; whatever was read is still
                    // registered.
                    if (challenges.Length != 51)
                    {
                        Dbg.LogWarning("Only Read " + challenges.Length + " challenges from " + sFile + "\nThere should be 51.");
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure to open or parse the file discards partial results and leads to the
                // fallback courses below.
                challenges = null;
            }

            if (challenges == null)
            {
                // Fallback: three fixed courses with generated example runs, so the registration
                // loop still has data to register.
                challenges = new ChallengeSetupAgilityGame[3];

                challenges[0] = new ChallengeSetupAgilityGame(ChallengeID.AgilityCourse_01);
                challenges[1] = new ChallengeSetupAgilityGame(ChallengeID.AgilityCourse_05);
                challenges[2] = new ChallengeSetupAgilityGame(ChallengeID.AgilityCourse_08);

                challenges[0].CreateExampleRun();
                challenges[1].CreateExampleRun();
                challenges[2].CreateExampleRun();
                System.IO.StringWriter writer = new System.IO.StringWriter();
                ser.Serialize(writer, challenges);

                string serialisedChallenges = writer.ToString();
                string [] splitServedChallenges = serialisedChallenges.Split(new string[] {System.Environment.NewLine }, StringSplitOptions.None);
                foreach(string line in splitServedChallenges)
                {
                }
            }

            ChallengeBank challengeBank = ChallengeBank.Get();
            foreach (ChallengeSetupAgilityGame challenge in challenges)
            {
                // A course needs a segment run with at least two entries; anything else throws,
                // leaving the courses already processed registered in the bank.
                if(challenge != null && challenge.m_segmentRun != null && challenge.m_segmentRun.Length > 1)
                    challengeBank.RegisterChallenge(challenge.m_challengeID, challenge);
                else
                    throw new Exception("Problem Registering agility challenge:"+challenge.Name);
            }
        }
            
    }
}
