/*
 * Holds one cub breed's reference data read from XML, together with per-player state: ownership,
 * collar, pendant, sleep deadline, needs, stats and stat gains. OnPurchase or Read creates the
 * needs and stats objects, and Reset drops them again. NeedFulfilled turns a satisfied need into
 * stat growth. GetTotalBonus adds the cub's own bonus to those of its collar and pendant. Write
 * and Read share a fixed field order and store needs and stats only for owned cubs.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Utils;
using FrontEnd;

namespace GameCodeShared {
	public class CubData : IBinarySerializable {
		// reference data
		[XmlAttribute] public CatID       Breed;
		[XmlAttribute] public string      Name;
		[XmlAttribute] public string      Bio;
		[XmlElement("InitialStats")]
	    public  InitialStats StartingStats;

		public Bonus Bonus;

		[XmlIgnore] public bool IsOwned;
		[XmlIgnore] private string m_petName;
		/// <summary>
		/// Caches the localized default name on first read; a stored name with non-displayable
		/// characters is not shown, and the localized default is returned while the stored value is
		/// kept.
		/// </summary>
		[XmlIgnore] public string PetName {
			get {
				if(m_petName == null) {
					m_petName = GUI.Local(Name);
				}
				if(m_petName.HasNonDisplayableCharacters()) {
					return GUI.Local(Name);
				} 
				return m_petName;
			} set {
				m_petName = value;
			}
		}
		[XmlIgnore] public CubNeeds Needs;

		[XmlIgnore] public CubStats Stats;
		/// <summary>
		/// Running total of increases from NeedFulfilled; Write does not save it, so it starts at
		/// zero after Read or purchase.
		/// </summary>
		[XmlIgnore] public CubStats StatGains;
		[XmlIgnore] public static CubStats BaseStatGains;

		[XmlIgnore] public UnlockableItemID  Collar = UnlockableItemID.Collar_None;
		[XmlIgnore] public UnlockableItemID  Pendant = UnlockableItemID.Pendant_None;
		[XmlIgnore] public DateTime SleepUntil = DateTime.Now;
		
        public struct InitialStats
        {
            [XmlAttribute]
            public float Strength;
            [XmlAttribute]
            public float Stamina;
            [XmlAttribute]
            public float Energy;
            [XmlAttribute]
            public float Charm;
        };

		public string GetPetName() {
			if(m_petName == null) {
				m_petName = GUI.Local(Name);
			}
			return m_petName; 
		}

		public int SleepTimeMinutes() {
            // Sleep length scales with current sleepiness and is at least 10 minutes, e.g.
            // RecoveryHours 8 and sleepiness 0.5 give 240, while sleepiness 0.01 gives 4.8, raised
            // to 10.
            return (int)UnityEngine.Mathf.Max(GameState.Tuning.RecoveryHours * 60f * Needs.GetNeed(NeedsAndStats.Sleepiness), 10f);
		}

		public bool IsSleeping {
			get { return SleepUntil > DateTime.Now;}
			// Assigning false ends any sleep by setting the deadline to now; assigning true starts
			// a new sleep of SleepTimeMinutes from now.
			set {
				SleepUntil = DateTime.Now;
				if(value) {
					int sleepLength = SleepTimeMinutes();
					SleepUntil += new TimeSpan(sleepLength*TimeSpan.TicksPerMinute);
				}
			}
		}
		
		public TimeSpan SleepTimeRemaining {
			get { return SleepUntil - DateTime.Now; }
		}

		public void OnPurchase() {
			// Only the first purchase initialises state, so buying an owned cub again keeps its
			// needs and stats.
			if(!IsOwned) {
				Collar      = UnlockableItemID.Collar_None;
				Pendant     = UnlockableItemID.Pendant_None;
				SleepUntil  = DateTime.Now;
				Needs       = new CubNeeds(Breed);

				Stats       = new CubStats(StartingStats);
				StatGains   = new CubStats();

				
				IsOwned     = true;
			}
		}

		public void NeedFulfilled (float _needValue, PetCareEvent _event)
		{
			// No growth when the stat has reached the player's limit or the need was at least
			// NEED_XP_CUTOFF; a super treat bypasses both checks.
			if (Stats.IsStatAtLevelLimit(_event.NeedSatisfied) || _needValue >= CubNeeds.NEED_XP_CUTOFF) {
				if (_event.ConsumableUsed != StackableItemID.Treats_Super) {
					return;
				}
			}

			int needOrStat = (int) _event.NeedSatisfied;

			float value = Bonus.GetItemBonus(_event.ConsumableUsed, Bonus.BonusType.Stat_IncreaseMultiplier, needOrStat);
			value += Bonus.GetItemBonus(_event.UnlockableUsed, Bonus.BonusType.Stat_IncreaseMultiplier, needOrStat);
			
			float currentStat = Stats.Get(_event.NeedSatisfied);
			// Clamps so the stat lands on the limit, e.g. limit 10, stat 9.5 and bonus 1 give an
			// increase of 0.5.
			if(currentStat+value >= GameState.PlayerStats.GetStatLimit()) {
				value = GameState.PlayerStats.GetStatLimit()-currentStat;
			}
			// For sleepiness the increase is taken from the consumable's Need_IncreaseRate bonus
			// instead.
			if(_event.NeedSatisfied == NeedsAndStats.Sleepiness) {
				value = Bonus.GetItemBonus(_event.ConsumableUsed, Bonus.BonusType.Need_IncreaseRate, needOrStat);
			}
			Stats.Increase(_event.NeedSatisfied, value);
			
			StatGains.Increase(_event.NeedSatisfied, value);
		}

		public float GetBonus(Bonus.BonusType bonusType, int checkValue = 0) {
			if(Bonus != null) return Bonus.GetValue(bonusType, checkValue);
			return 0; 
		}
		
		public float GetTotalBonus(Bonus.BonusType bonusType, int checkValue = 0) {
			float total = 0;
			
			// all these bonuses only apply on the main menu screen, and if the cubs are owned
			if(IsOwned) {
				// add up the bonuses from owner's cub, collar and pendant
	            total += GetBonus(bonusType, checkValue);
	            total += Bonus.GetItemBonus(Collar, bonusType, checkValue);
	            total += Bonus.GetItemBonus(Pendant, bonusType, checkValue);
	        };
			
            return total;
		}

		// IBinarySerializable interface
        public void Write(BinaryWriter writer)
        {
            // Read must consume fields in this order; it uses the IsOwned it has just read to
            // decide whether needs and stats follow.
            writer.Write(IsOwned);
			writer.Write((int)Breed);
            writer.Write((int)Collar);
            writer.Write((int)Pendant);
            writer.Write(SleepUntil.ToBinary());

            if(IsOwned) {
                Needs.Write(writer);
                Stats.Write(writer);
			}
		}

		public void Read(BinaryReader reader)
		{
            IsOwned = reader.ReadBoolean();
			Breed = (CatID)reader.ReadInt32();
            Collar = (UnlockableItemID) reader.ReadInt32();
            Pendant = (UnlockableItemID)reader.ReadInt32();
            SleepUntil = DateTime.FromBinary(reader.ReadInt64());

            if(IsOwned) {
				// Needs and stats are built fresh and then overwritten from the stream.
				Needs = new CubNeeds(Breed);
                Needs.Read(reader);
                Stats = new CubStats(StartingStats);
                Stats.Read(reader);
				StatGains = new CubStats();
			}
		}

		public void Reset() {
			IsOwned     = false;
			Collar      = UnlockableItemID.Collar_None;
			Pendant     = UnlockableItemID.Pendant_None;
			SleepUntil  = DateTime.Now;
			Needs       = null;
			Stats       = null;
			StatGains   = null;
			PetName     = null;
		}
	};
}
