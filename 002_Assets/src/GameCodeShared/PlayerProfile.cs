/*
 * Holds a snapshot of a player's progress and turns it into a fixed binary record and back. The
 * snapshot covers rank, XP, animal count, coins, gems, medal counts and a 128-bit cub ownership
 * set. WriteProfileToByteArray fills a new instance from GameState through InitMyProfile, then
 * calls Write. ReadFromByteArray feeds a byte array through Read into a new instance. Read and
 * Write share one field order behind a leading version tag. When the tag does not match, Read logs
 * a warning and resets the profile to zeros with Clear. HasPet answers ownership queries from the
 * bit words.
 */
using System.IO;
using Utils;

namespace GameCodeShared
{
    public class PlayerProfile : IBinarySerializable
    {
        /// <summary>
        /// Written first by Write and compared by Read. Any other leading value makes Read discard
        /// the data and zero the profile, so a change to the field layout needs a new value here.
        /// </summary>
        private const uint ProfileVersion = 20130329;

        private uint m_rank;
        private uint m_xp;
        private uint m_animals;
        private uint m_coins;
        private uint m_gems;

        private uint m_numBronze;
        private uint m_numSilver;
        private uint m_numGold;

        /// <summary>
        /// Ownership bitset of four 32-bit words, one bit per cat, 128 bits in all. HasPet, Clear,
        /// InitMyProfile, Read and Write all index exactly four words.
        /// </summary>
        private uint[] m_cubs;
        
        public PlayerProfile()
        {
            // The array must exist before Clear runs, because Clear writes all four words.
            m_cubs = new uint[4];
            Clear();
        }

        public uint Rank
        {
            get { return m_rank; }
        }

        public uint XP
        {
            get { return m_xp; }
        }

        public uint Animals
        {
            get { return m_animals; }
        }

        public uint Coins
        {
            get { return m_coins; }
        }

        public uint Gems
        {
            get { return m_gems; }
        }

        public uint Bronze
        {
            get { return m_numBronze; }
        }

        public uint Silver
        {
            get { return m_numSilver; }
        }

        public uint Gold
        {
            get { return m_numGold; }
        }

        public bool HasPet(CatID id)
        {
            uint uId = (uint)id;
            // Selects the word with id/32 and the bit with id%32. For example, id 37 gives word 1
            // and bit 5, so the mask is 32. Only IDs 0 to 127 fall inside the four words.
            uint ledger = uId / 32;
            int shift = (int)(uId % 32);
            return ((m_cubs[ledger] & (1 << shift)) != 0);
        }

        void Clear()
        {
            m_rank = 0u;
            m_xp = 0u;
            m_animals = 0u;
            m_coins = 0u;
            m_gems = 0u;
            
            m_numBronze = 0u;
            m_numSilver = 0u;
            m_numGold = 0u;
            
            for (int i = 0; i < 4; ++i)
            {
                m_cubs[i] = 0u;
            }
        }

        /// <summary>
        /// Reads the version, then eight counters, then four cub words, in the same order Write
        /// emits them. On a version mismatch it clears the profile, so the caller gets an all-zero
        /// profile rather than a mix of old and new values.
        /// </summary>
        public void Read(BinaryReader reader)
        {
            uint version = reader.ReadUInt32();
            if (version == ProfileVersion)
            {
                m_rank = reader.ReadUInt32();
                m_xp = reader.ReadUInt32();
                m_animals = reader.ReadUInt32();
                m_coins = reader.ReadUInt32();
                m_gems = reader.ReadUInt32();

                m_numBronze = reader.ReadUInt32();
                m_numSilver = reader.ReadUInt32();
                m_numGold = reader.ReadUInt32();
                
                for (uint i = 0; i < 4; ++i)
                {
                    m_cubs[i] = reader.ReadUInt32();
                }
            } 
            else
            {
                Dbg.LogWarning(string.Format("received invalid profile data"));
                Clear();
            }
        }

        /// <summary>
        /// Emits 13 uint values, 52 bytes in all: the version, eight counters and four cub words.
        /// Read must consume them in this exact order.
        /// </summary>
        public void Write(BinaryWriter writer)
        {
            writer.Write(ProfileVersion);
            writer.Write(m_rank);
            writer.Write(m_xp);
            writer.Write(m_animals);
            writer.Write(m_coins);
            writer.Write(m_gems);

            writer.Write(m_numBronze);
            writer.Write(m_numSilver);
            writer.Write(m_numGold);
            
            for (uint i = 0; i < 4; ++i)
            {
                writer.Write(m_cubs[i]);
            }
        }

        /// <summary>
        /// Copies live GameState values into this instance. Clear runs first, so cub bits are ORed
        /// into zeroed words and no stale ownership survives.
        /// </summary>
        private void InitMyProfile()
        {
            Clear();
            m_rank = GameState.PlayerStats.Level;
            m_xp = GameState.PlayerStats.GetXPRequiredForLevel();
            m_animals = (uint) GameState.CubDataStore.NumberOfOwnedCubs();
            m_coins = GameState.Money;
            m_gems = GameState.Gems;

            m_numBronze = (uint) GameState.OldBronzeMedalCount;
            m_numSilver = (uint) GameState.OldSilverMedalCount;
            m_numGold = (uint) GameState.OldGoldMedalCount;

            // cur is the bit within the current word and ledger is the word index. The bit
            // position comes from the loop count starting at Cheetah, so the 33rd ID visited wraps
            // to word 1, bit 0.
            int cur = 0;
            int ledger = 0;
            for (CatID id = CatID.Cheetah; id <= CatID.NotSet; ++id)
            {
                if (cur >= 32)
                {
                    cur = 0;
                    ++ledger;
                }

                if (GameState.CubDataStore.OwnsCub(id))
                {
                    m_cubs[ledger] |= (1u << (cur & 31));
                }
                ++cur;
            }
        }

        /// <summary>
        /// Builds a profile from the current game state and serializes it. MemoryStream.ToArray
        /// returns every written byte whatever the stream position, so no rewind is needed.
        /// </summary>
        static public byte[] WriteProfileToByteArray()
        {
            PlayerProfile profile = new PlayerProfile();
            profile.InitMyProfile();

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            profile.Write(writer);
            stream.Flush();
            return stream.ToArray();
        }

        /// <summary>
        /// Parses into a fresh instance, so data with a wrong version tag yields a zeroed profile
        /// and a logged warning.
        /// </summary>
        static public PlayerProfile ReadFromByteArray(byte[] array)
        {
            MemoryStream stream = new MemoryStream(array);
            BinaryReader reader = new BinaryReader(stream);
            PlayerProfile ret = new PlayerProfile();
            ret.Read(reader);
            return ret;
        }

        /// <summary>
        /// Sets only the five scalar fields. Medal counts and cub bits keep whatever values they
        /// already hold.
        /// </summary>
        public void InitDefault()
        {
            m_rank = 3;
            m_xp = 1000;
            m_animals = 1;
            m_coins = 1000;
            m_gems = 0;
        }

        /// <summary>
        /// Fills every field, including all four cub words, with fixed sample values without
        /// reading GameState.
        /// </summary>
        public void GenerateFakeProfileData()
        {
            m_rank = 3;
            m_xp = 1000;
            m_animals = 2;
            m_coins = 1000;
            m_gems = 15;
            m_numBronze = 1;
            m_numSilver = 2;
            m_numGold = 3;
            m_cubs[0] = 1365u;
            m_cubs[1] = 1365u;
            m_cubs[2] = 1365u;
            m_cubs[3] = 1365u;
        }
    }
} // namespace GameCodeShared
