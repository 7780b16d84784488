/*
 * Defines a skipping-rope challenge as a ChallengeSetup with a time limit, a trips flag and a list
 * of rope events, and loads the full list from XML into the challenge bank. The default
 * constructor fixes the game and basic rope and sets skip-count tiers. A second constructor turns
 * a plain rope setup into an untimed practice setting with zero thresholds. Unity_Serialize and
 * Unity_Deserialize write and read the time, trips flag and events in one fixed order, and the two
 * must stay in step.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using SkippingGame;
using UnityEngine;
using UnityEngine.Serialization;
using Object = UnityEngine.Object;
using System;

namespace GameCodeShared
{
    [Serializable()]
    [XmlRoot("ChallengeInfo")]
    public class ChallengeSetupSkippingGame : ChallengeSetup, IUnitySerializable
    {
        public ChallengeSetupSkippingGame()
        {
            game = MiniGameID.SkippingGame;
            PlayItem = UnlockableItemID.Skipping_Basic;
            // Skip-count thresholds are 15, 25 and 35 for bronze, silver and gold, and 100 for the
            // gem tier.
            GemReward = new SkippingChallengeReward(100);
            BronzeReward = new SkippingChallengeReward(15);
            SilverReward = new SkippingChallengeReward(25);
            GoldReward = new SkippingChallengeReward(35);
        }

        public ChallengeSetupSkippingGame(SkippingRopeSetup _simpleSetup) : this()
        {
            // Time zero and zero thresholds make IsChallenge false unless the setup is marked
            // daily.
            m_challengeTime = 0;

            // Empty rewards are used to identify a practise setting
            BronzeReward = new SkippingChallengeReward(0);
            SilverReward = new SkippingChallengeReward(0);
            GoldReward = new SkippingChallengeReward(0);

            // copy events
            PlayItem = _simpleSetup.m_unlockableID;
            // Copies into a new array, so later changes to the source's array slots do not reach
            // this setup.
            m_events = new BaseSkippingEvent[_simpleSetup.m_events.Length];
            for (int i = 0; i < m_events.Length; ++i)
            {
                m_events[i] = _simpleSetup.m_events[i];
            }
        }

        [XmlAttribute(AttributeName = "ChallengeTime")]
        public float m_challengeTime = 30f;

        [XmlAttribute(AttributeName = "TripsAllowed")]
        public bool m_tripsAllowed = true;

        public BaseSkippingEvent[] m_events;

        /// <summary>
        /// Re-exposes the base ID as an element named m_challengeID; ChallengeRopeID likewise
        /// writes straight into the play item field.
        /// </summary>
        [XmlElement("m_challengeID")]
        public ChallengeID SkippingID { get { return base.ID; } set { base.ID = value; } }

        [XmlAttribute(AttributeName = "ChallengeRopeID")]
        public UnlockableItemID ChallengeRopeID { get { return playItem; } set { playItem = value; } }

        [XmlElement("SilverReward")]
        public ChallengeReward SkippingSilverReward { get { return base.SilverReward; } set { base.SilverReward = value; } }

        [XmlElement("GoldReward")]
        public ChallengeReward SkippingGoldReward { get { return base.GoldReward; } set { base.GoldReward = value; } }

        public bool IsChallenge()
        {
            // Counts as a challenge when timed with a nonzero bronze threshold, or when daily;
            // e.g. the defaults of 30 seconds and 15 skips count, while a practice setup does not.
            return (m_challengeTime > 0 && BronzeReward.PointsNeeded > 0) || IsDailyChallenge;
        }

        public const string FILE_PATH = "SkippingGame/";

        public static void RegisterChallengesWithBank()
        {
            // Load from file
            string sFile = "SkippingGame/Challenges.xml";
            // Listing the event subtypes lets elements of those derived types appear in m_events.
            XmlSerializer ser = new XmlSerializer(typeof(ChallengeSetupSkippingGame[]), new Type[] { typeof(BaseSkippingEvent), typeof(SkipEvent), typeof(SkipBonusEvent) });
            ChallengeSetupSkippingGame[] challenges = null;

            // Unlike the agility loader, a failure to open or parse the file propagates to the
            // caller, and no fallback is built.
            using (System.IO.Stream stream = TitleContainer.OpenStream(sFile))
            {
                challenges = (ChallengeSetupSkippingGame[])ser.Deserialize(stream);
                if (challenges.Length != 51)
                {
                    Dbg.LogWarning("Only Read " + challenges.Length + " challenges from " + sFile + "\nThere should be 51.");
                }
            }

            if (challenges != null)
            {
                ChallengeBank challengeBank = ChallengeBank.Get();
                foreach (ChallengeSetupSkippingGame challenge in challenges)
                {
                    // Registers under the base ID, which the m_challengeID element sets through
                    // SkippingID.
                    challengeBank.RegisterChallenge(challenge.ID, challenge);
                }
            }
        }

        public virtual void Unity_Serialize()
        {
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_challengeTime);
            UnityEngine.Serialization.SerializedStateWriter.Instance.WriteBoolean(m_tripsAllowed);
            // The align after the single and the boolean pads the stream; Unity_Deserialize aligns
            // at the same point so the event count lines up.
            UnityEngine.Serialization.SerializedStateWriter.Instance.Align();
            if (m_events == null)
            {
                // A null event list is written as count zero, so it reads back as an empty array
                // rather than null.
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(0);
            }
            else
            {
                UnityEngine.Serialization.SerializedStateWriter.Instance.WriteInt32(m_events.Length);
                for (int __i = 0; __i < m_events.Length; ++__i)
                {
                    if (m_events[__i] == null)
                    {
                        // A null slot is written as a default event, keeping the count and the
                        // data in step; it reads back as a default event.
                        new BaseSkippingEvent().Unity_Serialize();
                        continue;
                    }
                    m_events[__i].Unity_Serialize();
                }
            }
        }

        public virtual void Unity_Deserialize()
        {
            m_challengeTime = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
            m_tripsAllowed = UnityEngine.Serialization.SerializedStateReader.Instance.ReadBoolean();
            UnityEngine.Serialization.SerializedStateReader.Instance.Align();
            m_events = new BaseSkippingEvent[UnityEngine.Serialization.SerializedStateReader.Instance.ReadInt32()];
            for (int __i = 0; __i < m_events.Length; ++__i)
            {
                // Each slot is rebuilt as a base event before its data is read, so this path does
                // not restore event subtypes.
                m_events[__i] = new BaseSkippingEvent();
                m_events[__i].Unity_Deserialize();
            }
        }

        public virtual void Unity_RemapPPtrs()
        {
        }
    }
}
