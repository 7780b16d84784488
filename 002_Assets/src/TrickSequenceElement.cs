using System.Xml.Serialization;
using GameCodeShared;

/// <summary>
/// Data struct to hold the information about a single trick in a sequence
/// </summary>
public class TrickSequenceElement
{
    // Stores the Data for a single trick
    [XmlAttribute("id")]
    public TrickID m_id;
    [XmlAttribute("hideIcon")]
    public bool m_hideIcon;
	[XmlAttribute("loopsForRepeat")]
    public int m_loopsForRepeat;

    /// <summary>
    /// If omitted from the XML this stays None, so no grabbable is made.
    /// </summary>
    [XmlAttribute("grabLocation")]
    public TricksGrabbableData.GrabLocation m_grabbableLocation;
    [XmlAttribute("timeToGrab")]
    public float m_timeToGrab;
    [XmlAttribute("bonusGold")]
    public uint m_grabbableGoldBonus;
    [XmlAttribute("bonusTime")]
    public float m_grabbableTimeBonus;

    /// <summary>
    /// Create the grabbable data from the current value
    /// </summary>
    /// <returns>The TricksGrabbableData created</returns>
    public TricksGrabbableData GetGrabbableData()
    {
        // None means this trick has no grabbable, so null is returned and the other grab fields
        // are ignored.
        return m_grabbableLocation == TricksGrabbableData.GrabLocation.None
            ? null
            : new TricksGrabbableData(m_grabbableLocation, m_timeToGrab, m_grabbableGoldBonus, m_grabbableTimeBonus);
    }
}

/// <summary>
/// The element in the trick sequence for the start marker
/// </summary>
public class TrickSequenceStartElement : TrickSequenceElement
{
    public int m_index;

    public TrickSequenceStartElement(int _index)
    {
        // The id is fixed to SequenceStart; only the index varies.
        m_id = TrickID.SequenceStart;
        m_index = _index;
    }
}
