/*
 * Holds agility game settings read by XML serialization, with each field bound to the element name
 * given in its attribute.
 */
using GameCodeShared;

public class AgilityGameConfig
{
    [System.Xml.Serialization.XmlElement("Energy")]
    public AgilityEnergySettings m_energy;

    [System.Xml.Serialization.XmlElement("StartCamera")]
    public CameraSetup m_startCamera;

    [System.Xml.Serialization.XmlElement("StdCamera")]
    public CameraSetup m_stdCamera;

    [System.Xml.Serialization.XmlElement("NumObstaclesToIncreaseDifficulty")]
    public int m_mumObstaclesToIncreaseDifficulty;
}
