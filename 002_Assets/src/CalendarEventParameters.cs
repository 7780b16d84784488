/*
 * Holds one calendar event as read by XmlSerializer. Each field is bound to the element named in
 * its attribute. The unlock reward is kept as raw text and converted to UnlockableItemID only when
 * it is read.
 */
using System;
using System.Xml.Serialization;

/// <summary>
/// Stores the information read from XML for calendar events.
/// </summary>
public class CalendarEventParameters
{
    public enum Appearance
    {
        Albatross,
		Beachball,
		Caldera,
		GhostShip,
        Iceberg,
		Lantern,
        Octopus,
		RubberDuck,
        Shark,
        SpeedBoat,
		Submarine,
		Turkey,
        Whale,
        None
    }
	
	[XmlElement("Appearance")]
	public Appearance appearance;
	[XmlElement("AppearanceChance")]
	public float appearanceChance;
	[XmlElement("CoinReward")]
	public int coinReward;
	[XmlElement("GemReward")]
	public int gemReward;
	[XmlElement("XPReward")]
	public int xpReward;

	private string itemReward;
	[XmlElement("UnlockReward")]
	public string itemRewardXml
	{
		set{ itemReward = value; }
		get{ return itemReward; }
	}
	/// <summary>
	/// Null or empty text yields Unlockable_None. Any other text is parsed case-insensitively, and
	/// Enum.Parse throws ArgumentException for a name that is not in the enum. The setter stores
	/// the enum name, so the value parses back unchanged.
	/// </summary>
	public GameCodeShared.UnlockableItemID unlockReward
	{
		set{ itemReward = value.ToString(); }
		get{ return itemReward == null || itemReward == string.Empty ? GameCodeShared.UnlockableItemID.Unlockable_None : (GameCodeShared.UnlockableItemID)Enum.Parse( typeof(GameCodeShared.UnlockableItemID), itemReward, true ); }
	}
	
	[XmlElement("TitleStringId")]
	public string titleStringId;
	[XmlElement("MessageStringId")]
	public string messageStringId;
	[XmlElement("ImageId")]       
	public string imageId;
	[XmlElement("MovesOnMap")]
	public bool movesOnMap;
	[XmlElement("Speed")]
	public float speed;
	[XmlElement("ForwardAngle")]
	public float forwardAngle;
	[XmlElement("UseWake")]
	public bool useWake;
	[XmlElement("WakeTexture")]
	public string wakeTexture;
	[XmlElement("AlwaysVisible")]
	public bool alwaysVisible;
	[XmlElement("Months")]
	public uint months;
}
