/*
 * Describes one batting mini-game challenge as loaded by XmlSerializer, and registers the
 * challenges from an XML file in the ChallengeBank. RegisterChallengesWithBank opens the file with
 * validation, moves to the ArrayOfBattingChallengeSetup element, deserializes the whole list at
 * once and registers each entry under its m_id. Fields map to the XML attributes and elements
 * named on them. The IChallengeSetup members expose these values, with the game fixed to
 * BattingGame and the play item taken from the main ball.
 */
using UnityEngine;
using System.Collections.Generic;
using GameCodeShared;
using System.Xml.Serialization;
using System;

public class BattingChallengeSetup : GameCodeShared.IChallengeSetup
{
    public enum ScoreType
    {
        Points,
        Combo,
        Hits,
        Misses
    }

    /// <summary>
    /// Bonus configuration for a challenge. Any numeric attribute missing from the XML keeps its
    /// field initializer of -1, because XmlSerializer only overwrites the values that are present.
    /// </summary>
    public class BonusSetup
    {
        public class BonusInstance
        {
            [XmlAttribute("hitDelay")] public int m_hitNumber = -1;
			[XmlAttribute("exactTime")] public float m_exactTiming = 0.5f;
			[XmlAttribute("launcher")] public int m_launcherIndex = -1;
			[XmlAttribute("bonusTime")] public float m_bonusTime = -1f;
            [XmlAttribute("bonusPoints")] public float m_bonusPoints = -1f;
        }

        [XmlAttribute("minDelay")] public int m_minFrequency = -1;
        [XmlAttribute("maxDelay")] public int m_maxFrequency = -1;
        [XmlElement("BonusBall")] public List<UnlockableItemID> m_bonusBallIDs;
        [XmlElement("Bonus")] public List<BonusInstance> m_specificBonuses;

        public BonusInstance this[int _index]
        {
            get
            {
                // Returns null instead of throwing for a negative index, an index past the end, or
                // a missing Bonus list. For example, index 3 with two bonuses gives null.
                if (m_specificBonuses == null || m_specificBonuses.Count <= _index || _index < 0)
                    return null;
                return m_specificBonuses[_index];
            }
        }
    }


    // const strings for files
    private const string c_filePathPrefix = "";
    private const string c_challengesFile = "BattingGame/Challenges.xml";

    [XmlAttribute("id")] public ChallengeID m_id;
    [XmlAttribute("scoreType")] public ScoreType m_scoreType;
    [XmlAttribute("time")] public float m_timeLimit = -1.0f; // how long the challenge should last
    [XmlAttribute("missLimit")] public int m_missLimit = -1; // so long as this is 'greater 0' we treat this as ending at X number of misses
    [XmlElement("MainBall")] public UnlockableItemID m_mainBallID;
    [XmlElement("BonusSetup")] public BonusSetup m_bonusSetup;
    [XmlAttribute("missPointsPenalty")] public float m_missPointsPenalty;
    [XmlAttribute("endBelowGood")] public bool m_endBelowGood;

	/// <summary>
	/// Used when the XML has no Gem element, since the initializer runs before deserialization and
	/// is only replaced when the element exists.
	/// </summary>
	[XmlElement("Gem")] public ChallengeReward m_gem = new ChallengeReward(1000, UnlockableItemID.Unlockable_None, 0);
	[XmlAttribute("maxCubMoveLeft")] public float m_maxPosCubMovement = -1.0f;
	[XmlAttribute("maxCubMoveRight")] public float m_maxNegCubMovement = -1.0f;
	
	
#region IChallengeInterface
	public ChallengeID ID { get { return m_id; } }
	public MiniGameID Game { get { return MiniGameID.BattingGame; } }
	public UnlockableItemID PlayItem { get { return m_mainBallID; } }

	public UnlockableItemID Environment { get; set; }
	public string Name { get; set; }
	public string Description { get; set; }
	public string ImageName { get; set; }

	[XmlAttribute("tutorial")] public bool UseTutorialGUI{ get; set; }
	[XmlElement("TutorialHelp")] public string TutorialHelp { get; set; }
	[XmlElement("TutorialImage")] public string TutorialImage { get; set; }

	public bool IsDailyChallenge { get; set; }
	
	public ChallengeReward GemReward{ get { return m_gem; } }
	[XmlElement("BronzeReward")] public ChallengeReward BronzeReward { get; set; }
	[XmlElement("SilverReward")] public ChallengeReward SilverReward { get; set; }
	[XmlElement("GoldReward")] public ChallengeReward GoldReward { get; set; }

#endregion

    public static void RegisterChallengesWithBank()
    {
        ParseChallengesXml(c_challengesFile, true);
    }

    /// <summary>
    /// A null reader or a file without the root element returns silently, registering nothing and
    /// logging no warning.
    /// </summary>
    private static void ParseChallengesXml(string _filename, bool _validateXml)
    {
        using (System.Xml.XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(_filename, _validateXml))
        {
            if (reader == null)
                return;

            if (!reader.ReadToDescendant("ArrayOfBattingChallengeSetup"))
                return;

            int readAmount = AddBattingChallengesFromXML(reader, ChallengeBank.Get());
            // The count check only warns, and challenges already registered stay in the bank.
            if (readAmount != 51) // number of challenges
                Dbg.LogWarning("Only Read " + readAmount + " challenges from " + _filename + "\nThere should be 51.");
        }
    }

    private static int AddBattingChallengesFromXML(System.Xml.XmlReader _reader, ChallengeBank _bank)
    {
        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<BattingChallengeSetup>));
        List<BattingChallengeSetup> challenges;
        try
        {
            // Any deserialization error is swallowed and reported as zero read, so nothing from
            // the file is registered and the count warning is the only trace.
            challenges = (List<BattingChallengeSetup>)serializer.Deserialize(_reader);
        }
        catch (Exception)
        {
            return 0;
        }

        foreach(BattingChallengeSetup curChallenge in challenges)
        {
            _bank.RegisterChallenge(curChallenge.m_id, curChallenge);            
        }
        return challenges.Count;
    }
}
