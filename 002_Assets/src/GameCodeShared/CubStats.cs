/*
 * Holds a cub's four stats and maps each need to the stat it feeds: Hunger to Strength, Thirst to
 * Stamina, Dirtiness to Charm and Sleepiness to Energy. Get, Drain and Increase all use this
 * mapping, and Read and Write share one fixed field order.
 */
using System.Xml.Serialization;
using Utils;

namespace GameCodeShared {
    public class CubStats : IBinarySerializable {
        [XmlAttribute]
        public float Strength;
        [XmlAttribute]
        public float Stamina;
        [XmlAttribute]
        public float Charm;
        [XmlAttribute]
        public float Energy;

        public CubStats() {
            Strength = Stamina = Charm = Energy = 0;
        }

        public CubStats(CubData.InitialStats startStats)
		{
			Strength = startStats.Strength;
			Stamina = startStats.Stamina;
			Charm = startStats.Charm;
			Energy = startStats.Energy;
		}


        public float Get (NeedsAndStats _needType) {
            switch(_needType) {
                case NeedsAndStats.Hunger: return Strength;
                case NeedsAndStats.Thirst: return Stamina;
                case NeedsAndStats.Dirtiness: return Charm;
                case NeedsAndStats.Sleepiness: return Energy;
            }

            // Any other value, such as COUNT, reads as 0.
            return 0;
		}

		/// <summary>
		/// Returns the stat's value and sets the stat to zero; an unmatched type drains 0 and
		/// changes nothing.
		/// </summary>
		public float Drain(NeedsAndStats _statType) {
			float valueDrained = 0;
			switch (_statType) {
			case NeedsAndStats.Hunger : {
				valueDrained = Strength;
				Strength = 0f;
				break;
			}
			case NeedsAndStats.Thirst : {
				valueDrained = Stamina;
				Stamina = 0f;
				break;
			}
			case NeedsAndStats.Dirtiness : {
				valueDrained = Charm;
				Charm = 0f;
				break;
			}
			case NeedsAndStats.Sleepiness : {
				valueDrained = Energy;
				Energy = 0f;
				break;
			}
			}
			return valueDrained;
		}
        public void Read(System.IO.BinaryReader reader) {
            // Order Strength, Stamina, Charm, Energy must match Write.
            Strength = reader.ReadSingle();
            Stamina = reader.ReadSingle();
            Charm = reader.ReadSingle();
            Energy = reader.ReadSingle();
        }

        public void Write(System.IO.BinaryWriter writer) {
            writer.Write(Strength);
            writer.Write(Stamina);
            writer.Write(Charm);
            writer.Write(Energy);
		}
		
		/// <summary>
		/// No cap is applied here; limiting is left to callers.
		/// </summary>
		public void Increase(NeedsAndStats _needType, float _increment) {
			switch (_needType) {
			case NeedsAndStats.Hunger:
				Strength += _increment;
				break;
			case NeedsAndStats.Thirst:
				Stamina += _increment;
				break;
			case NeedsAndStats.Dirtiness:
				Charm += _increment;
				break;
			case NeedsAndStats.Sleepiness:
				Energy += _increment;
				break;
			}
		}

        public bool IsStatAtLevelLimit (NeedsAndStats _needOrStat) {
            // A stat counts as at its limit once it reaches GameState.PlayerStats.GetStatLimit(),
            // e.g. 10 against a limit of 10.
            return Get(_needOrStat) >= GameState.PlayerStats.GetStatLimit();
        }
    };
}
