using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;
using System.IO.IsolatedStorage;
using UnityEngine;

namespace GameCodeShared
{

    //- This class is an unholy mix of persistent data storage, per-level data and static level data
    //  with utility functions. May be worth considering subdividing into a few classes.
    public class PlayerStats : Utils.IBinarySerializable
    {
        //- consts for reading XML file
#if UNITY_EDITOR
        private const string      c_filePathPrefix                = ""; // for choosing between Editor and RELEASE builds
        private const bool        c_validateXML                   = true;
#else
        private const string      c_filePathPrefix                = "";
        private const bool        c_validateXML                   = true;
#endif
        private const string      c_progressionDataFilename       = @"GameLogic/Progression.xml";
        // xml element names
        private const string      c_xml_elemName_root             = @"ProgressionData";
        private const string      c_xml_elemName_levelData        = @"ArrayOfLevelData"; //- NB this should be "LevelDatas", but serialiser naming simplicity FTW
        private const string      c_xml_elemName_minigame         = @"Minigame";
        private const string      c_xml_elemName_baseStatGains    = @"BaseStatGains";
        private const string      c_xml_elemName_baseNeedRates    = @"BaseNeedRates";
        private const string      c_xml_elemName_coinDropSystem   = @"CoinDropSystem";
        // xml attribute names
        private const string      c_xml_attrName_minigame_type    = @"Type";
        private const string      c_xml_attrName_strength         = @"Strength";
        private const string      c_xml_attrName_stamina          = @"Stamina";
        private const string      c_xml_attrName_charm            = @"Charm";
        private const string      c_xml_attrName_energy           = @"Energy";
        private const string      c_xml_attrName_hunger           = @"Hunger";
        private const string      c_xml_attrName_thirst           = @"Thirst";
        private const string      c_xml_attrName_dirtiness        = @"Dirtiness";
        private const string      c_xml_attrName_sleepiness       = @"Sleepiness";


        public class LevelData
        {
            public static LevelData     c_brokenLevelData   = new LevelData();
        
            //- constructors
            public LevelData()
            {
                m_xpCostForNextLevel = uint.MaxValue;
                m_name               = @"BROKEN LEVEL DATA!";
            }

            //- level data
            [XmlAttributeAttribute("XPToNext")]   public  uint      m_xpCostForNextLevel;     // amount of xp to get to this level from the previous one
            [XmlAttributeAttribute("StatCap")]    public  uint      m_statLimit;              // a stat limit for a cub at this level. Stats over this amount give less xp to level up compared to those under this value.
            [XmlAttributeAttribute("CoinRate")]   public  uint      m_coinRate;               // The base level response for a coin drop, before new cats and bonuses are applied.
            [XmlAttributeAttribute("Name")]       public  string    m_name;                   // title of rank

            public LevelData(UIntPtr dummy) { }
        }


        //- per-level static data
        private static List<LevelData>  s_levelData;

        //- constructor
        public PlayerStats()
        {
            Level   = 1;
            TotalXP = 0;

            //- Calculate the length of level 1.
            XPUntilNextLevel = GetLevelData(Level).m_xpCostForNextLevel;
        }

        public void SetVisitedLocation(int nLocationID)
        {
            nLocationID -= (int)IDs.FirstEnvironment;

            //- ignore negative, or globe/"defined by shape"
            if (nLocationID < 0 || nLocationID > 18)
            {
                return;
            }

            m_visitedLocations[nLocationID] = true;


            //- handle achievements. 
            AchievementManager.Get().TestAward(AchievementID.DogsLife); // the achievements are optimised not to spam the user
            AchievementManager.Get().TestAward(AchievementID.PussyfootingAround);
            AchievementManager.Get().TestAward(AchievementID.BearWithMe);
        }

        public bool GetIsVisited(int nLocationID)
        {
            nLocationID -= (int)IDs.FirstEnvironment;

            //- ignore negative, or globe/"defined by shape"
            if (nLocationID < 0 || nLocationID > 18)
            {
                return false;
            }

            return m_visitedLocations[nLocationID];
        }

        public uint Temp_LevelsGained { get; set; }

        public uint Level { get; private set; }
        public uint TotalXP { get; private set; }
        public uint XPUntilNextLevel { get; private set; }

        public uint GetXPRequiredForLevel()
        {
            return GetXPRequiredForLevel(Level);
        }

        public uint GetXPRequiredForLevel(uint _level)
        {
            return GetLevelData(_level).m_xpCostForNextLevel;
        }

        public string GetLevelName()
        {
            return GetLevelName(Level);
        }

        public string GetLevelName(uint _level)
        {
            return GetLevelData(_level).m_name;
        }

        public uint GetCoinRate()
        {
            return GetCoinRate(Level);
        }

        public uint GetCoinRate(uint _level)
        {
            return GetLevelData(_level).m_coinRate;
        }

        public float GetProgressTowardsNextLevel()
        {
            return 1.0f - (float)XPUntilNextLevel / (float)GetLevelData(Level).m_xpCostForNextLevel;
        }

        public uint GetMaxLevel()
        {
            return (uint)s_levelData.Count;
        }

        public void AddXP(uint _addition)
        {
            TotalXP += _addition;
            GameState.LeaderboardPostFlags[(int)LeaderboardType.XP] = true;
            if (Level == GetMaxLevel()) return; // no more levels
            if (XPUntilNextLevel <= _addition)
            {
                // work out how many levels got gained.
                uint levelsGained = 0;
                uint remainingLudons = _addition;
                do
                {
                    remainingLudons -= XPUntilNextLevel;
                    ++levelsGained;

                    ++Level;
                    XPUntilNextLevel = GetLevelData(Level).m_xpCostForNextLevel;
                }
                while (XPUntilNextLevel < remainingLudons && Level < GetMaxLevel());

                if (Level != GetMaxLevel())
                {
                    XPUntilNextLevel -= remainingLudons;
                }

                UnlockManager.Update();
                DoLevelUpEvent(levelsGained);
            }
            else
            {
                XPUntilNextLevel -= _addition;
            }
        }


        public bool GetMiniGameStatWeighting(MiniGameID _minigame, out uint[] _weighting)
        {
            return s_minigameStatWeighting.TryGetValue(_minigame, out _weighting);
        }

        public uint GetStatLimit()
        {
            return GetLevelData(Level).m_statLimit;
        }

        public void ReceiveMinigameLudons(LudonEvent _event)
        {
            float oldProgress = GetProgressTowardsNextLevel() + (float)Level;  // do this before the bar has been incremented

            AddXP(GetXPPerLudon(_event));

            LevelProgressManager.Enqueue(oldProgress, (float)Level + GetProgressTowardsNextLevel());
        }

        public uint GetXPPerLudon(LudonEvent _event)
        {
            // setup bonus multiplier
            Int32 bonusType = (Int32)_event.MiniGame;
            float multiplier = 1.0f;
            multiplier += GameState.Cat.GetTotalBonus(Bonus.BonusType.XP_Minigame, bonusType);
            multiplier += Bonus.GetItemBonus(GameController.LoadedEnvironment, Bonus.BonusType.XP_Minigame, bonusType);
            multiplier += Bonus.GetItemBonus(_event.PlayItem, Bonus.BonusType.XP_Minigame, bonusType);

			//--XP Regain Code With Whistle & Stopwatch
            if (_event.PlayItem == UnlockableItemID.Trick_Whistle || _event.PlayItem == UnlockableItemID.Stopwatch)
            {
                multiplier += Level / 20;
            }

            if (Tutorial.IsIndexValid() == false)
            {
                multiplier *= GameState.Tuning.m_xpMultiplier;
            }

            return (uint)Mathf.Max(0, GetGameXPPerLudon(_event.MiniGame) * _event.Ludons * multiplier + 0.5f);
        }

        public void Read(BinaryReader reader)
        {
            for(int i = 0; i < m_visitedLocations.Length; i++)
            {
                m_visitedLocations[i] = reader.ReadBoolean();
            }
            DailyChallengeAttemptDate       = DateTime.FromBinary(reader.ReadInt64());
            DailyChallengeAttemptScore      = reader.ReadUInt32();
            DailyChallengeAttemptLevel      = reader.ReadUInt32();
            Level                           = reader.ReadUInt32();
            TotalXP                         = reader.ReadUInt32();
            XPUntilNextLevel                = reader.ReadUInt32();
        }

        public void Write(BinaryWriter writer)
        {
            for (int i = 0; i < m_visitedLocations.Length; i++)
            {
                writer.Write(m_visitedLocations[i]);
            }
            writer.Write(DailyChallengeAttemptDate.ToBinary());
            writer.Write(DailyChallengeAttemptScore);
            writer.Write(DailyChallengeAttemptLevel);
            writer.Write(Level);
            writer.Write(TotalXP);
            writer.Write(XPUntilNextLevel);
        }

        public DateTime DailyChallengeAttemptDate               { get; set; }

        public uint DailyChallengeAttemptScore                  { get; set; }

        public uint DailyChallengeAttemptLevel                  { get; set; }

        private bool[] m_visitedLocations                       = new bool[(int)Location_Section.COUNT]; // index as (nLocationID - 9021).

        private uint GetGameXPPerLudon(MiniGameID _minigame)
        {
            uint[] statWeighting;
            if (GetMiniGameStatWeighting(_minigame, out statWeighting))
            {
                uint xpPerLudonForGame = 0;
                for (int i = 0; i < (int)NeedsAndStats.COUNT; ++i)
                {
                    if (GameState.Cat.Needs.GetNeed((NeedsAndStats)i) < 1.0f)
                    {
                        xpPerLudonForGame += statWeighting[i] * (uint)GameState.Cat.Stats.Get((NeedsAndStats)i);
                    }
                }
                return xpPerLudonForGame;
            }
            else
            {
                return 0;
            }
        }

        private void DoLevelUpEvent(uint _levelsGained)
        {
            Temp_LevelsGained += _levelsGained;

            MoneyManager.AwardGems(_levelsGained, true);

            // setup fireworks to play next time the game is visible to the player (all toys and objects are hidden when leveling up, so this avoids that)
            FireWorksHelper.launchOnMainInteraction = true;

            if (Tutorial.Type == TutorialType.Levelup && GameObject.Find("Cub") != null)
            {
                FrontEnd.GUI.LoadingScreen.Go(() => LevelLoader.LoadLevel("MainInteraction"), FrontEnd.GUI.FreePlayOverlayScreen, true);
            }

            AchievementManager.Get().TestAward(AchievementID.HuntingSuccess);
            Networking.Online.SetUserProfileDirt(); // level ups also need to post to windows leaderboards by playing in minigames.

            if (Tutorial.IsIndexValid() == false)
            {
                GameState.ForceSave();
            }
        }


        public static LevelData GetLevelData(uint _level)
        {
            if (_level == 0 || _level > s_levelData.Count)
            {
                Dbg.Log("ERROR: requesting data for a level which doesn't exist!");
                return LevelData.c_brokenLevelData;
            }

            return s_levelData[(int)_level - 1];
        }

        //- static init
        public static void StaticInit()
        {
        	//- ensure single initialisation
            if (s_levelData != null)
            {
                Dbg.Log("ERROR: Calling PlayerStats.StaticInit() more than once!");
                return;
            }

            IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();

            if (iso.FileExists("progression.xml") == true)
            {
                Stream configFile = iso.OpenFile("progression.xml", FileMode.Open);
                using (XmlReader xmlReader = XmlReader.Create(configFile, XmlFileUtils.GetXmlReaderSettings(c_validateXML)))
                {
                    Debug.LogWarning("Reading progression from isolatedstorage");
                    PlayerStats.InitFromXml(xmlReader);
                    configFile.Close();
                }
            }
            else
            {
                using (XmlReader xmlReader = XmlFileUtils.OpenFileAsXmlReader(c_progressionDataFilename, c_validateXML))
                {
                    Debug.LogWarning("Reading progression from resources");
                    PlayerStats.InitFromXml(xmlReader);
                }
            }
        }

        public static void InitFromXml(XmlReader reader)
        {
            if (reader.ReadToDescendant(c_xml_elemName_root) == false)
            {
                Dbg.Log("ERROR: 'ProgressionData' element not found correctly");
                return;
            }

            if (reader.IsEmptyElement == true)
            {
                Dbg.Log("ERROR: 'ProgressionData' is empty");
                return;
            }

            // do a first pass of the progression xml and deserialize the classes which have got serializers
            bool alreadyReadLevelData                   = false;
            bool alreadyReadBaseNeedRates               = false;
            bool alreadyReadBaseStatGains               = false;
            bool alreadyReadCoinDropSystem              = false;

            reader.Read();
            while (reader.EOF == false)
            {
                if (reader.IsStartElement() == false)
                {
                    reader.Read();
                    continue;
                }

                switch (reader.Name)
                {
                    case c_xml_elemName_levelData:
                    {
                        if (alreadyReadLevelData == true)
                        {
                            Dbg.Log("ERROR: 'ArrayOfLevelData' appears more than once");
                            break;
                        }

                        XmlSerializer serialiser = new XmlSerializer(typeof(List<LevelData>));
                        s_levelData = (List<LevelData>)serialiser.Deserialize(reader.ReadSubtree());

                        if (s_levelData == null)
                        {
                            Dbg.Log("ERROR: 'ArrayOfLevelData' is empty or malformed");
                            s_levelData = new List<LevelData>(0);
                        }
                        else
                        {
                            alreadyReadLevelData = true;
                            Dbg.Log("Read " + s_levelData.Count + " levels");
                        }

                        break;
                    }
                    case c_xml_elemName_minigame:
                    {
                        try
                        {
                            MiniGameID  game        = (MiniGameID)Enum.Parse(typeof(MiniGameID), reader.GetAttribute(c_xml_attrName_minigame_type), true);

                            uint[]      stats       = new uint[(int)NeedsAndStats.COUNT];
                            stats[(int)NeedsAndStats.Strength]  = UInt32.Parse(reader.GetAttribute(c_xml_attrName_strength));
                            stats[(int)NeedsAndStats.Stamina]   = UInt32.Parse(reader.GetAttribute(c_xml_attrName_stamina));
                            stats[(int)NeedsAndStats.Charm]     = UInt32.Parse(reader.GetAttribute(c_xml_attrName_charm));
                            stats[(int)NeedsAndStats.Energy]    = UInt32.Parse(reader.GetAttribute(c_xml_attrName_energy));

                            s_minigameStatWeighting.Add(game, stats);
                        }
                        catch (Exception)
                        {
                            Dbg.Log("ERROR: 'Minigame' is malformed");
                        }

                        break;
                    }
                    case c_xml_elemName_baseStatGains:
                    {
                        if (alreadyReadBaseStatGains == true)
                        {
                            Dbg.Log("ERROR: 'BaseStatGains' appears more than once");
                            break;
                        }

                        try
                        {
                            CubData.BaseStatGains           = new CubStats();
                            CubData.BaseStatGains.Strength  = float.Parse(reader.GetAttribute(c_xml_attrName_strength), CultureInfo.InvariantCulture);
                            CubData.BaseStatGains.Stamina   = float.Parse(reader.GetAttribute(c_xml_attrName_stamina),  CultureInfo.InvariantCulture);
                            CubData.BaseStatGains.Charm     = float.Parse(reader.GetAttribute(c_xml_attrName_charm),    CultureInfo.InvariantCulture);
                            CubData.BaseStatGains.Energy    = float.Parse(reader.GetAttribute(c_xml_attrName_energy),   CultureInfo.InvariantCulture);

                            alreadyReadBaseStatGains = true;
                        }
                        catch (Exception)
                        {
                            Dbg.Log("ERROR: 'BaseStatGains' is malformed");
                            alreadyReadBaseStatGains = false;
                        }

                        break;
                    }
                    case c_xml_elemName_baseNeedRates:
                    {
                        if (alreadyReadBaseNeedRates == true)
                        {
                            Dbg.Log("ERROR: 'BaseNeedRates' appears more than once");
                            break;
                        }

                        try
                        {
                            float[]      baseNeedRates   = new float[(int)NeedsAndStats.COUNT];
                            baseNeedRates[(int)NeedsAndStats.Hunger]     = float.Parse(reader.GetAttribute(c_xml_attrName_hunger),       CultureInfo.InvariantCulture);
                            baseNeedRates[(int)NeedsAndStats.Thirst]     = float.Parse(reader.GetAttribute(c_xml_attrName_thirst),       CultureInfo.InvariantCulture);
                            baseNeedRates[(int)NeedsAndStats.Dirtiness]  = float.Parse(reader.GetAttribute(c_xml_attrName_dirtiness),    CultureInfo.InvariantCulture);
                            baseNeedRates[(int)NeedsAndStats.Sleepiness] = float.Parse(reader.GetAttribute(c_xml_attrName_sleepiness),   CultureInfo.InvariantCulture);

                            CubNeeds.StaticInit(baseNeedRates);

                            alreadyReadBaseNeedRates = true;
                        }
                        catch (System.Exception ex)
                        {
                            Dbg.Log("ERROR: 'BaseNeedRates' is malformed. " + ex.ToString());
                        }

                        break;
                    }
                    case c_xml_elemName_coinDropSystem:
                    {
                        if (alreadyReadCoinDropSystem == true)
                        {
                            Dbg.Log("ERROR: 'CoinDropSystem' appears more than once");
                            break;
                        }
                        CoinEvent.ReadCoinPrototypeXML(reader.ReadSubtree());
                        alreadyReadCoinDropSystem = true;

                        break;
                    }
                    default:
                    {
                        break; // ignore unrecognised stuff
                    }
                }

                //- skip to next element, ignore unrecognised stuff
                reader.Skip();
            }

            // mop up missing bits
            if (alreadyReadLevelData == false)
            {
                Dbg.Log("ERROR: 'ArrayOfLevelData' not present");
            }

            if (alreadyReadBaseNeedRates == false)
            {
                Dbg.Log("ERROR: 'BaseNeedRates' not present");
            }

            if (alreadyReadBaseStatGains == false)
            {
                Dbg.Log("ERROR: 'BaseStatGains' not present");
            }

            if (alreadyReadCoinDropSystem == false)
            {
                Dbg.Log("ERROR: 'CoinDropSystem' not present");
            }
        }
        //- static per-minigame data
        private static Dictionary<MiniGameID, uint[]> s_minigameStatWeighting   = new Dictionary<MiniGameID, uint[]>((int)MiniGameID.COUNT);

        public PlayerStats(UIntPtr dummy) { }
    }
}
