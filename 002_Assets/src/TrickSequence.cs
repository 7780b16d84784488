using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Data struct that holds either a single or multiple tricks that must be performed in sequence
/// </summary>
[XmlInclude(typeof(ShuffleEnd))]
[XmlInclude(typeof(SingleTrickSequence))]
[XmlInclude(typeof(ShuffleStart))]
[XmlInclude(typeof(MultiTrickSequence))]
public abstract class TrickSequence
{
    [XmlAttribute("points")]
    public int Points { get; set; }
    [XmlAttribute("extraTime")]
    public float ExtraTime { get; set; }

    /// <summary>
    /// ShuffleStart and ShuffleEnd mark the bounds of a section whose tricks may be reordered;
    /// single and multi sequences report Normal.
    /// </summary>
    public enum SeqType
    {
        Normal,
        ShuffleStart,
        ShuffleEnd
    }

    /// <summary>
    /// Marker sequences hold no tricks: Count is 0 and the indexer returns null.
    /// </summary>
    public abstract TrickSequenceElement this[int _index] { get; }
    public abstract int Count { get; }
    public abstract SeqType Type { get; }
}

/// <summary>
/// Sequence class for a single required trick
/// </summary>
public class SingleTrickSequence : TrickSequence
{
    [XmlElement("TrickData")]
    public TrickSequenceElement m_trick;

    public override TrickSequenceElement this[int _index]
    {
        // Always the one trick, whatever index is passed.
        get { return m_trick; }
    }

    public override int Count
    {
        get { return 1; }
    }

    public override SeqType Type
    {
        get { return SeqType.Normal; }
    }
}

/// <summary>
/// Sequence class for multiple required tricks
/// </summary>
public class MultiTrickSequence : TrickSequence
{
    /// <summary>
    /// Each TrickData element becomes one list entry, in document order.
    /// </summary>
    [XmlElement("TrickData")]
    public List<TrickSequenceElement> m_tricks;

    public override TrickSequenceElement this[int _index]
    {
        // The index must be in 0..Count-1; otherwise List throws ArgumentOutOfRangeException.
        get { return m_tricks[_index]; }
    }

    public override int Count
    {
        get { return m_tricks.Count; }
    }

    public override SeqType Type
    {
        get { return SeqType.Normal; }
    }
}

/// <summary>
/// Marker class for the start of a shuffled sequence
/// </summary>
public class ShuffleStart : TrickSequence
{
    public override TrickSequenceElement this[int _index]
    {
        get { return null; }
    }

    public override int Count
    {
        get { return 0; }
    }

    public override SeqType Type
    {
        get { return SeqType.ShuffleStart; }
    }
}

/// <summary>
/// Marker class for the end of a shuffle sequence
/// </summary>
public class ShuffleEnd : TrickSequence
{
    public override TrickSequenceElement this[int _index]
    {
        get { return null; }
    }

    public override int Count
    {
        get { return 0; }
    }

    public override SeqType Type
    {
        get { return SeqType.ShuffleEnd; }
    }
}
