/*
 * Loads the shop catalogue from XML into four static dictionaries, keyed by unlockable, stackable,
 * cat and trick IDs. StaticInit picks the source: an "itemlist.xml" in isolated storage if
 * present, otherwise the bundled resource file. InitFromXml deserializes ShopItem_Serializable
 * records and copies each one into a ShopItem. The static Get overloads and the
 * challenge-requirement searches then read those dictionaries. The dictionaries stay null until
 * InitFromXml has parsed a list, so lookups need StaticInit to have run. INVALID_VALUE, which is
 * uint.MaxValue, marks numeric fields the XML left unset.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using GameCodeShared;

namespace GameCodeShared
{
public class ShopItem
{
    /// <summary>
    /// XML shape of one item. The constructor defaults IDs to their None values and numbers to
    /// INVALID_VALUE. Attributes missing from the XML therefore stay recognisable as unset, and
    /// InitFromXml uses the None IDs to choose a dictionary.
    /// </summary>
    [XmlType("ShopItem")]
    public class ShopItem_Serializable
    {
        public ShopItem_Serializable()
        {
            m_unlockableID = UnlockableItemID.Unlockable_None;
            m_stackableID = StackableItemID.Stackable_None;
            UnlockableLocationID = UnlockableItemID.Unlockable_None;
            m_catID = CatID.Cat_None;
            m_trickID = TrickID.Trick_None;
            UnlockLevel = INVALID_VALUE;
            Cost_Gems = INVALID_VALUE;
            Cost_Coins = INVALID_VALUE;
        }
        [XmlAttribute("UnlockableID")]
        public UnlockableItemID m_unlockableID;
        [XmlAttribute("StackableID")]
        public StackableItemID m_stackableID;
        [XmlAttribute("CatID")]
        public CatID m_catID;
        [XmlAttribute("TrickID")]
        public TrickID m_trickID;
        [XmlAttribute("LocationUnlockableID")]
        public UnlockableItemID UnlockableLocationID;
        [XmlAttribute("Level")]
        public uint UnlockLevel { get; set; }
        [XmlAttribute("GemsCost")]
        public uint Cost_Gems { get; set; }
        [XmlAttribute("CoinsCost")]
        public uint Cost_Coins { get; set; }
        [XmlElement("RequiredStats")]
        public StatRequirements m_requiredStats;
        /// <summary>
        /// Starts as an empty list, so an item with no Bonus elements reaches InitFromXml with a
        /// count of zero.
        /// </summary>
        [XmlElement("Bonus")]
        public List<Bonus> m_bonuses = new List<Bonus>();
        [XmlElement("UnlockChallenges")]
        public List<ChallengeID> m_unlockChallenges = new List<ChallengeID>();
    }

    /// <summary>
    /// Per-stat thresholds taken from the RequiredStats element.
    /// </summary>
    public class StatRequirements
    {
        [XmlAttribute("Strength")]
        public uint Strength { get; set; }
        [XmlAttribute("Stamina")]
        public uint Stamina { get; set; }
        [XmlAttribute("Charm")]
        public uint Charm { get; set; }
        /// <summary>
        /// Energy is filled from the XML attribute named "Loyalty".
        /// </summary>
        [XmlAttribute("Loyalty")]
        public uint Energy { get; set; }
    }
        
    /// <summary>
    /// Maps need kinds to stat fields: Hunger to Strength, Thirst to Stamina, Dirtiness to Charm
    /// and Sleepiness to Energy. It returns 0 for any other kind, or when the item had no
    /// RequiredStats element.
    /// </summary>
    public uint GetStatRequirement(NeedsAndStats _stat)
    {
        if (m_requiredCubStats == null)
        {
            return 0;
        }
        switch (_stat)
        {
            case NeedsAndStats.Hunger:  return m_requiredCubStats.Strength;
            case NeedsAndStats.Thirst:  return m_requiredCubStats.Stamina;
            case NeedsAndStats.Dirtiness:  return m_requiredCubStats.Charm;
            case NeedsAndStats.Sleepiness:  return m_requiredCubStats.Energy;
            default: return 0;
        }
    }
    
    /// <summary>
    /// Returns the stored list as it is, which is null when the XML gave no bonuses. GetNumBonuses
    /// and GetBonus instead treat null as having no bonuses.
    /// </summary>
    public List<Bonus> GetBonuses()
    {
        return m_bonuses;
    }

    public int GetNumBonuses()
    {
        if (m_bonuses == null)
        {
            return 0;
        }
        return m_bonuses.Count;
    }
    
    /// <summary>
    /// Sums each bonus's value for the given type and check value. For example, two bonuses
    /// contributing 0.1 and 0.25 give 0.35, and an item with no bonuses gives 0.
    /// </summary>
    public float GetBonus(Bonus.BonusType bonusType, int checkValue)
    {
        if (m_bonuses == null)
        {
            return 0f;
        }
        
        float ret = 0f;
        foreach (Bonus bonus in m_bonuses)
        {
            ret += bonus.GetValue(bonusType, checkValue);
        }

        return ret;
    }
    
    /// <summary>
    /// A level the XML left unset is reported as 0.
    /// </summary>
    public uint GetLevel()
    {
        if (UnlockLevel == INVALID_VALUE)
        {
            return 0;
        }
        return UnlockLevel;
    }
    
    // --
    // Public
    // --
    public static uint INVALID_VALUE { get { return uint.MaxValue; } }

    // ----
    // data
    // ----
    protected List<Bonus> m_bonuses;
    /// <summary>
    /// Challenge IDs tied to this item, searched by the GetChallengeItemRequirement methods.
    /// </summary>
    public List<ChallengeID> m_unlockChallengeIDs;
    /// <summary>
    /// Null when the XML had no RequiredStats element, in which case GetStatRequirement returns 0.
    /// </summary>
    private StatRequirements m_requiredCubStats;
    public UnlockableItemID UnlockableLocationID { get; private set; }
    public uint UnlockLevel { get; private set; }

    // -----------
    // Static Data
    // -----------
    static Dictionary<StackableItemID, ShopItem> s_stackableItems;
    /// <summary>
    /// Created and filled only by InitFromXml.
    /// </summary>
    static Dictionary<UnlockableItemID, ShopItem> s_unlockableItems;
    static Dictionary<CatID, ShopItem> s_catItems;
    static Dictionary<TrickID, ShopItem> s_trickItems;

    // properties
    public static Dictionary<StackableItemID, ShopItem> StackableItems { get { return s_stackableItems; } }
    public static Dictionary<UnlockableItemID, ShopItem> UnlockableItems { get { return s_unlockableItems; } }
    public static Dictionary<CatID, ShopItem> CatItems { get { return s_catItems; } }
    public static Dictionary<TrickID, ShopItem> TrickItems { get { return s_trickItems; } }

    /// <summary>
    /// Returns null for an ID that has no entry. The dictionaries must already be filled by
    /// StaticInit.
    /// </summary>
    public static ShopItem Get(StackableItemID _id)
    {
        ShopItem ret;
        if (s_stackableItems.TryGetValue(_id, out ret))
        {
            return ret;
        }
        return null;
    }
    
    public static ShopItem Get(UnlockableItemID _id)
    {
        ShopItem ret;
        if (s_unlockableItems.TryGetValue(_id, out ret))
        {
            return ret;
        }
        return null;
    }
    
    public static ShopItem Get(CatID _id)
    {
        ShopItem ret;
        if (s_catItems.TryGetValue(_id, out ret))
        {
            return ret;
        }
        return null;
    }

    public static ShopItem Get(TrickID _id)
    {
        ShopItem ret;
        if (s_trickItems.TryGetValue(_id, out ret))
        {
            return ret;
        }
        return null;
    }

    public uint Cost_Gems { get; private set; }
    public uint Cost_Coins { get; private set; }

    /// <summary>
    /// Searches unlockable items over three inclusive ID ranges in a fixed order: stage
    /// backgrounds, then foregrounds, then props. The first item whose challenge list contains _id
    /// wins, and its key goes to _unlockableId. Keys with no entry, and items with no list, are
    /// skipped. With no match the method returns null and Unlockable_None.
    /// </summary>
    public static ShopItem GetChallengeItemRequirementForTrickWhistle(ChallengeID _id, out UnlockableItemID _unlockableId)
    {
        // outfit
        ShopItem requiredItem;
        for (int key = (int)IDs.FirstStageBackground; key <= (int)IDs.LastStageBackground; ++key) 
        {
            if (s_unlockableItems.TryGetValue((UnlockableItemID)key, out requiredItem) && requiredItem.m_unlockChallengeIDs != null)
            {
                for (int i = 0; i < requiredItem.m_unlockChallengeIDs.Count; ++i) 
                {
                    if(requiredItem.m_unlockChallengeIDs[i] == _id)
                    {
                        _unlockableId = (UnlockableItemID)key;
                        return requiredItem;
                    }
                }
            }
        }

        // room
        for (int key = (int)IDs.FirstStageForeground; key <= (int)IDs.LastStageForeground; ++key) 
        {      
            if (s_unlockableItems.TryGetValue((UnlockableItemID)key, out requiredItem) && requiredItem.m_unlockChallengeIDs != null)
            {
                for (int i = 0; i < requiredItem.m_unlockChallengeIDs.Count; ++i) 
                {
                    if(requiredItem.m_unlockChallengeIDs[i] == _id)
                    {
                        _unlockableId = (UnlockableItemID)key;
                        return requiredItem;
                    }
                }
            }
        }

        // Third range, the stage props, is searched only when neither earlier range matched.
        for (int key = (int)IDs.FirstStageProp; key <= (int)IDs.LastStageProp; ++key) 
        {
            if (s_unlockableItems.TryGetValue((UnlockableItemID)key, out requiredItem) && requiredItem.m_unlockChallengeIDs != null)
            {
                for (int i = 0; i < requiredItem.m_unlockChallengeIDs.Count; ++i) 
                {
                    if(requiredItem.m_unlockChallengeIDs[i] == _id)
                    {
                        _unlockableId = (UnlockableItemID)key;
                        return requiredItem;
                    }
                }
            }
        }

        _unlockableId = UnlockableItemID.Unlockable_None;
        return null;
    }

    /// <summary>
    /// Runs the same search as the overload with the out parameter but reports only the item. The
    /// two must scan the same ranges in the same order to agree on which item matches.
    /// </summary>
    public static ShopItem GetChallengeItemRequirementForTrickWhistle(ChallengeID _id)
    {
        ShopItem requiredItem;
        // outfit
        for (int key = (int)IDs.FirstStageBackground; key <= (int)IDs.LastStageBackground; ++key) 
        {
            if (s_unlockableItems.TryGetValue((UnlockableItemID)key, out requiredItem) && requiredItem.m_unlockChallengeIDs != null)
            {
                for (int i = 0; i < requiredItem.m_unlockChallengeIDs.Count; ++i) 
                {
                    if(requiredItem.m_unlockChallengeIDs[i] == _id)
                    {
                        return requiredItem;
                    }
                }
            }
        }

        // room
        for (int key = (int)IDs.FirstStageForeground; key <= (int)IDs.LastStageForeground; ++key) 
        {      
            if (s_unlockableItems.TryGetValue((UnlockableItemID)key, out requiredItem) && requiredItem.m_unlockChallengeIDs != null)
            {
                for (int i = 0; i < requiredItem.m_unlockChallengeIDs.Count; ++i) 
                {
                    if(requiredItem.m_unlockChallengeIDs[i] == _id)
                    {
                        return requiredItem;
                    }
                }
            }
        }

        for (int key = (int)IDs.FirstStageProp; key <= (int)IDs.LastStageProp; ++key) 
        {
            if (s_unlockableItems.TryGetValue((UnlockableItemID)key, out requiredItem) && requiredItem.m_unlockChallengeIDs != null)
            {
                for (int i = 0; i < requiredItem.m_unlockChallengeIDs.Count; ++i) 
                {
                    if(requiredItem.m_unlockChallengeIDs[i] == _id)
                    {
                        return requiredItem;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Searches only the agility course ID range, inclusive, and returns the first item whose
    /// challenge list contains _id, or null.
    /// </summary>
    public static ShopItem GetChallengeItemRequirementForStopwatch(ChallengeID _id)
    {
        ShopItem requiredItem;
        // coins
        for (int key = (int)IDs.FirstAgilityCourse; key <= (int)IDs.LastAgilityCourse; ++key)
        {
            if (s_unlockableItems.TryGetValue((UnlockableItemID)key, out requiredItem) && requiredItem.m_unlockChallengeIDs != null)
            {
                for (int i = 0; i < requiredItem.m_unlockChallengeIDs.Count; ++i)
                {
                    if (requiredItem.m_unlockChallengeIDs[i] == _id)
                    {
                        return requiredItem;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Same search, also reporting the matching key, or Unlockable_None when nothing matches.
    /// </summary>
    public static ShopItem GetChallengeItemRequirementForStopwatch(ChallengeID _id, out UnlockableItemID _unlockableId)
    {
        ShopItem requiredItem;
        // coins
        for (int key = (int)IDs.FirstAgilityCourse; key <= (int)IDs.LastAgilityCourse; ++key)
        {
            if (s_unlockableItems.TryGetValue((UnlockableItemID)key, out requiredItem) && requiredItem.m_unlockChallengeIDs != null)
            {
                for (int i = 0; i < requiredItem.m_unlockChallengeIDs.Count; ++i)
                {
                    if (requiredItem.m_unlockChallengeIDs[i] == _id)
                    {
                        _unlockableId = (UnlockableItemID)key;
                        return requiredItem;
                    }
                }
            }
        }

        _unlockableId = UnlockableItemID.Unlockable_None;
        return null;
    }

    private const string c_filePathPrefix = "";
    /// <summary>
    /// Resource path read when isolated storage holds no override file.
    /// </summary>
    private const string c_defaultFilename = "GameLogic/ItemList.xml";
    /// <summary>
    /// Passed to XmlFileUtils to build the reader settings for either source.
    /// </summary>
    private const bool c_validateXML = true;
    /// <summary>
    /// Element InitFromXml moves to before deserializing the list.
    /// </summary>
    private const string c_xml_elementName_root = "ArrayOfShopItem";

    /// <summary>
    /// An "itemlist.xml" in the application's isolated storage takes precedence over the bundled
    /// resource. Both paths hand the reader to InitFromXml and log which source was used.
    /// </summary>
    public static void StaticInit()
    {
        IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication();
        if (storage.FileExists("itemlist.xml"))
        {
            System.IO.Stream itemStream = storage.OpenFile("itemlist.xml");
            using (XmlReader reader = XmlReader.Create(itemStream, XmlFileUtils.GetXmlReaderSettings(c_validateXML)))
            {
                UnityEngine.Debug.LogWarning("Reading ItemList from isolatedstorage");
                InitFromXml (reader);
            }
        }
        else
        {
            using (System.Xml.XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(c_defaultFilename, c_validateXML))
            {
                UnityEngine.Debug.LogWarning("Reading ItemList from resources");
                InitFromXml (reader);
            }
        }
    }

    /// <summary>
    /// Moves to the root element, deserializes the item list and makes two passes over it. The
    /// first pass counts items per category to size the dictionaries, and the second builds and
    /// stores the items. Each item goes only to the first category whose ID is not None, in the
    /// order unlockable, stackable, cat, trick. If the root is missing, the method returns and
    /// leaves the dictionaries as they were.
    /// </summary>
    private static void InitFromXml(System.Xml.XmlReader reader)
    {
        if (!reader.ReadToDescendant(c_xml_elementName_root))
        {
            Dbg.Log("ERROR: 'ArrayOfShopItem' element not found correctly");
            return;
        }

        XmlSerializer deserializer = new XmlSerializer(typeof(List<ShopItem_Serializable>));

        List<ShopItem_Serializable> newItems = (List<ShopItem_Serializable>)deserializer.Deserialize(reader);
        if (newItems != null)
        {
            // Counts use the same precedence as the storing pass, so each dictionary's capacity
            // matches the entries it will receive.
            int unlockableCount = 0, stackableCount = 0, catCount = 0, trickCount = 0;
            foreach (ShopItem_Serializable newItem in newItems)
            {
                if (newItem.m_unlockableID != UnlockableItemID.Unlockable_None)
                {
                    unlockableCount++;
                }
                else if (newItem.m_stackableID != StackableItemID.Stackable_None)
                {
                    stackableCount++;
                }
                else if (newItem.m_catID != CatID.Cat_None)
                {
                    catCount++;
                }
                else if (newItem.m_trickID != TrickID.Trick_None)
                {
                    trickCount++;
                }
            }
            
            // Replaces any earlier dictionaries, so a repeated call discards previously loaded
            // items.
            s_unlockableItems = new Dictionary<UnlockableItemID, ShopItem>(unlockableCount);
            s_stackableItems = new Dictionary<StackableItemID, ShopItem>(stackableCount);
            s_catItems = new Dictionary<CatID, ShopItem>(catCount);
            s_trickItems = new Dictionary<TrickID, ShopItem>(trickCount);
            foreach (ShopItem_Serializable newItem in newItems)
            {
                ShopItem item = new ShopItem();
                item.Cost_Coins = newItem.Cost_Coins;
                item.Cost_Gems = newItem.Cost_Gems;
                item.UnlockLevel = newItem.UnlockLevel;
                item.m_requiredCubStats = newItem.m_requiredStats;
                item.m_unlockChallengeIDs = newItem.m_unlockChallenges;
                item.UnlockableLocationID = newItem.UnlockableLocationID;
                // An empty bonus list leaves m_bonuses null on the new item.
                if (newItem.m_bonuses.Count > 0)
                {
                    item.m_bonuses = newItem.m_bonuses;
                }

                // Force a sanitation check
                if (item.Cost_Coins != INVALID_VALUE || item.Cost_Gems != INVALID_VALUE)
                {
                    // Priced items get a real level. For example, CoinsCost=500 with no Level
                    // attribute becomes level 0, while an item with neither cost keeps
                    // INVALID_VALUE, which GetLevel still reports as 0.
                    if (item.UnlockLevel == INVALID_VALUE)
                    {
                        item.UnlockLevel = 0;
                    }
                }

                if (newItem.m_unlockableID != UnlockableItemID.Unlockable_None)
                {
                    // Indexer assignment overwrites, so when an ID repeats in the XML the later
                    // entry wins.
                    s_unlockableItems[newItem.m_unlockableID] = item;
                }
                else if (newItem.m_stackableID != StackableItemID.Stackable_None)
                {
                    s_stackableItems[newItem.m_stackableID] = item;
                }
                else if (newItem.m_catID != CatID.Cat_None)
                {
                    s_catItems[newItem.m_catID] = item;
                }
                else if (newItem.m_trickID != TrickID.Trick_None)
                {
                    s_trickItems[newItem.m_trickID] = item;
                }
                else 
                {
                    // An item with none of the four IDs is logged and not stored.
                    Dbg.Log("ShopItem missing both UnlockableID and StackableID attributes");
                }
            }
        }
    }
}
} // namespace GameCodeShared
