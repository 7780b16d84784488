using System.Collections.Generic;
using System.Xml.Serialization;
using GameCodeShared;
using System;
using System.Xml;

/// <summary>
/// Tricks specific challenge data based upon the generic challenge data
/// </summary>
public class TricksChallengeSetup : ChallengeSetup
{
    private const string CHALLENGES_FILE = "TricksGame/Challenges.xml";

    public TricksChallengeSetup()
    {
        // XmlSerializer calls this constructor, so every deserialised challenge starts with these
        // values.
        game = MiniGameID.TricksGame;
        playItem = UnlockableItemID.Trick_Whistle;
    }

    [XmlAttribute("time")]
    public float m_timeLimit;
    [XmlAttribute("pointsPerSpareSecond")]
    public float m_pointsPerSpareSecond;
    [XmlElement("TrickSequence")]
    public List<TrickSequence> m_trickRequirements;

    /// <summary>
    /// Maps the XML id attribute onto the base ID.
    /// </summary>
    [XmlAttribute(AttributeName = "id")]
    public virtual ChallengeID TrickID
    {
        set
        {
            ID = value;
        }
        get
        {
            return ID;
        }
    }

    /// <summary>
    /// Factorials 0! to 12!; 13! no longer fits in a uint, so shuffled sections longer than 12 are
    /// not supported.
    /// </summary>
    private static uint[] factValues = new uint[] { 1, 1, 2, 6, 24, 120, 720, 5040, 40320, 362880, 3628800, 39916800, 479001600 }; // Less than 13

    /// <summary>
    /// Convert the index from a shuffle index of a sequence back to an index in the sequence
    /// </summary>
    /// <param name="_index">The shuffle index to be converted</param>
    /// <param name="_randomiser">The randomiser used to shuffle the sequences</param>
    /// <returns>The index in the sequence</returns>
    public int ConvertSequenceIndex(int _index, uint _randomiser)
    {
        // If out of range just return incoming index
        if (_index >= m_trickRequirements.Count)
        {
            return _index;
        }

        // The post divisor value is used to convert the array index back into
        // the ShuffleEnd section of the array
        uint postDivisor = _randomiser;

        // Store the opening marker of the current shuffle section
        // Used to calculate the back section for converting from the 
        // end result back to the elements in the sequence
        int sectionStart = -1;

        // Get the post divisor value and opening marker 
        // based on where the incoming index lies in the ShuffleEnd sections
        for (int i = 0; i <= _index; ++i)
        {
            // The randomiser packs one permutation per shuffled section; dividing by each finished
            // section's factorial drops the part that section used.
            switch (m_trickRequirements[i].Type)
            {
                case TrickSequence.SeqType.ShuffleStart:
                    sectionStart = i;
                    break;

                case TrickSequence.SeqType.ShuffleEnd:
                    postDivisor /= Fact((uint)(i - sectionStart - 1));
                    sectionStart = -1;
                    break;
            }
        }

        // If the incoming index wasn't within a ShuffleSequence just return the incoming
        if (sectionStart == -1 || sectionStart == _index)
        {
            // Markers and indexes outside any section map to themselves; on a ShuffleEnd,
            // sectionStart has just been reset.
            return _index;
        }

        // With no closing ShuffleEnd, the section runs to the end of the list.
        int sectionEnd = m_trickRequirements.Count;

        // Find the end of the sequence section 
        for (int i = _index; i < m_trickRequirements.Count; ++i)
        {
            if (m_trickRequirements[i].Type == TrickSequence.SeqType.ShuffleEnd)
            {
                sectionEnd = i;
                break;
            }
        }

        // Size along shuffle sequence
        int sectionSize = sectionEnd - sectionStart - 1;
        // Represents the index in the shuffled section
        uint offset = (uint)(_index - sectionStart - 1);

        // Solve the offset backwards to generate the new index
        for (int s = sectionSize; s > 1; --s)
        {
            // The digit in base s picks the offset placed at position s; offsets above it move
            // down to close the gap.
            uint shift = postDivisor % (uint)s;

            if (shift == offset)
            {
                // Example: three tricks after a ShuffleStart at 0, randomiser 1, index 1 (offset
                // 0): s=3 gives shift 1, then s=2 gives 0, so 2 is returned.
                return sectionStart + s;
            }

            if (shift < offset)
            {
                --offset;
            }

            postDivisor /= (uint)s;
        }

        // Only one element left in the randomised tricks so return the index
        // for the very start of ShuffleStart after
        return sectionStart + 1;
    }

    private uint Fact(uint _num)
    {
        // Out-of-range input logs an error and yields 1, so the divisor is left unchanged instead
        // of reading past the table.
        if (_num >= factValues.Length)
        {
            UnityEngine.Debug.LogError("Attempt to retrieve factorial for a number too large.");
            return 1;
        }

        return factValues[_num];
    }

    public static void RegisterChallengesWithBank()
    {
        ParseChallengesXml(CHALLENGES_FILE, true);
    }

    private static void ParseChallengesXml(string _filename, bool _validateXml)
    {
        using (XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(_filename, _validateXml))
        {
            // A null reader or a missing root element registers nothing.
            if (reader == null)
            {
                return;
            }

            if (!reader.ReadToDescendant("ArrayOfTricksChallengeSetup"))
            {
                return;
            }

            int numTricksChallengesRead = AddTricksChallengesFromXML(reader, ChallengeBank.Get());

            // A count other than 50 only warns; whatever was read stays registered.
            if (numTricksChallengesRead != 50)
            {
                Dbg.LogWarning("Only Read " + numTricksChallengesRead + " challenges from " + _filename + "\nThere should be 50.");
            }
        }
    }

    private static int AddTricksChallengesFromXML(XmlReader _reader, ChallengeBank _bank)
    {
        List<TricksChallengeSetup> challenges;

        try
        {
            XmlSerializer ser = new XmlSerializer(typeof(List<TricksChallengeSetup>));
            challenges = (List<TricksChallengeSetup>)ser.Deserialize(_reader);
        }
        catch (Exception ex)
        {
            // Any parse failure registers nothing from this file and reports 0.
            UnityEngine.Debug.LogError("Error parsing tricks challenges: " + ex.ToString());
            return 0;
        }

        foreach (TricksChallengeSetup challenge in challenges)
        {
            _bank.RegisterChallenge(challenge.ID, challenge);
        }

        return challenges.Count;
    }
}
