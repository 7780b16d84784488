/*
 * Describes a map location loaded through XmlSerializer: its scene, unlock item, prices, unlock
 * level and activities with challenge lists. Prices, lock state and purchase state are not stored
 * but worked out on each read from the shared GameState: its sale flags and tuning, the player
 * level and the unlocked-item table. The tap area and the localized name are looked up on first
 * use and cached on the instance.
 */
using UnityEngine;
using System.Xml.Serialization;
using GameCodeShared;

[System.Serializable]
public class MapLocationActivity
{
    [XmlAttribute("LocString")]
    public string LocString;
    [XmlAttribute("Activity")]
    public string Activity;
    [XmlArray("Challenges")]
    [XmlArrayItem("Challenge")]
    public ChallengeID[] Challenges;
}

[System.Serializable]
public class MapLocation
{
    [XmlAttribute("SceneName")]
    public string SceneName = "SceneName";
    [XmlAttribute("UnlockableID")]
    public UnlockableItemID UnlockableId;
    [XmlAttribute("LocString")]
    public string LocString = "LocString";
    string LocalizedLocString;
    [XmlAttribute("Type")]
    public LocationType Type;
    [XmlAttribute("LocDescription")]
    public string LocDescription = string.Empty;
    [XmlAttribute("LocIslandString")]
    public string LocIslandString = string.Empty;
    [XmlElement("CoinPrice")]
    public int CoinPrice;
    [XmlElement("GemPrice")]
    public int GemPrice;
    [XmlElement("UnlockLevel")]
    public int UnlockLevel;

    [XmlIgnore]
    public Transform LocationTransform;
    TapArea tapArea;

    /// <summary>
    /// With no XML attribute, XmlSerializer writes this under its field name as a default array
    /// element.
    /// </summary>
    public MapLocationActivity[] LocationActivities;

    public MapLocation()
    {
        tapArea = null;
    }

    /// <summary>
    /// Copies the activity array with new objects and new challenge arrays, so changes to the copy
    /// leave the source untouched. The source must have a non-null LocationActivities array; a null
    /// Challenges array stays null.
    /// </summary>
    public MapLocation(MapLocation _mapLocation)
    {
        SceneName = _mapLocation.SceneName;
        UnlockableId = _mapLocation.UnlockableId;
        LocString = _mapLocation.LocString;
        Type = _mapLocation.Type;
        CoinPrice = _mapLocation.CoinPrice;
        GemPrice = _mapLocation.GemPrice;
        UnlockLevel = _mapLocation.UnlockLevel;

        LocationActivities = new MapLocationActivity[_mapLocation.LocationActivities.Length];
        for (uint i = 0; i < _mapLocation.LocationActivities.Length; i++)
        {
            LocationActivities[i] = new MapLocationActivity();
            LocationActivities[i].Activity = _mapLocation.LocationActivities[i].Activity;
            LocationActivities[i].LocString = _mapLocation.LocationActivities[i].LocString;
            if (_mapLocation.LocationActivities[i].Challenges != null)
            {
                LocationActivities[i].Challenges = new ChallengeID[_mapLocation.LocationActivities[i].Challenges.Length];
                for (uint j = 0; j < _mapLocation.LocationActivities[i].Challenges.Length; j++)
                {
                    LocationActivities[i].Challenges[j] = _mapLocation.LocationActivities[i].Challenges[j];
                }
            }
        }
    }

    /// <summary>
    /// Zero means no coin price, and it stays zero even during a sale. During a sale the price is
    /// scaled and rounded by adding 0.5 before truncating, so a factor of 0.75 on 150 gives 112.5 +
    /// 0.5 = 113.
    /// </summary>
    public int DiscountCoinPrice
    {
        get
        {
            if (CoinPrice == 0)
                return 0;
            if (GameState.ShopSaleCoins)
                return (int)(GameState.Tuning.m_saleCoins * CoinPrice + 0.5f);
            return CoinPrice;
        }
    }

    public int DiscountGemPrice
    {
        get
        {
            if (GemPrice == 0)
                return 0;
            if (GameState.ShopSaleGems)
                return (int)(GameState.Tuning.m_saleGems * GemPrice + 0.5f);
            return GemPrice;
        }
    }

    /// <summary>
    /// LocationTransform must be set before the first call. The component found then is cached, and
    /// it gets a back-reference to this location.
    /// </summary>
    public TapArea GetTapArea()
    {
        if (tapArea == null)
        {
            tapArea = LocationTransform.GetComponent<TapArea>();
            tapArea.mapLocation = this;
        }
        return tapArea;
    }

    /// <summary>
    /// Localizes only once, so later changes to LocString are not picked up.
    /// </summary>
    public string GetLocalizedLocString()
    {
        if (LocalizedLocString == null)
            LocalizedLocString = FrontEnd.GUI.Local(LocString);
        return LocalizedLocString;
    }

    /// <summary>
    /// Management screens count as unlocked without an entry in UnlockedItems.
    /// </summary>
    public bool IsFullyUnlocked
    {
        get
        {
            if (Type == LocationType.ManagementScreen)
            {
                return true;
            }
            else
            {
                return GameState.UnlockedItems.ContainsKey(UnlockableId);
            }
        }
    }

    /// <summary>
    /// Only Normal locations can be bought, once the player reaches UnlockLevel and only while the
    /// item is not yet unlocked.
    /// </summary>
    public bool IsAvailableForPurchase
    {
        get
        {
            return Type == LocationType.Normal && UnlockLevel <= GameState.PlayerStats.Level &&
                  !GameState.UnlockedItems.ContainsKey(UnlockableId);
        }
    }

    /// <summary>
    /// At level 5, UnlockLevel 15 is visible but 16 is not.
    /// </summary>
    public bool IsLockedAndVisible
    {
        get
        {
            return (IsLocked && (UnlockLevel <= (GameState.PlayerStats.Level + 10))); // locked but within 10 levels of current level
        }
    }

    public bool IsLocked
    {
        get
        {
            return Type == LocationType.Normal && UnlockLevel > GameState.PlayerStats.Level;
        }
    }
}
