/*
 * Holds game tuning values and small per-item progress records that are saved to and loaded from
 * binary streams. TuningParameters is a plain set of fields that InitDefaults fills, and its Parts
 * enum numbers them. Each history class writes its fields with a BinaryWriter and reads them back
 * with a BinaryReader in the same order, so Read must consume exactly what Write emitted.
 * StackableState and ChallengeHistory each own an ItemPlayHistory and write it after their own
 * fields, so its play count ends their records.
 */
using UnityEngine;
using System;
using System.IO;
using Networking;

namespace GameCodeShared
{	
	public class TuningParameters
	{
		public uint m_tuningVersion;
		public uint m_startingCoins;
		public uint m_startingGems;
		public int m_lastTutorial;
		
		public float m_moneyMultiplier;
		public float m_xpMultiplier;
		public float m_telemetryUpload;
		public float m_saleCoins;
		public float m_saleGems;
		public float m_needsRate;
		public float m_tiredRate;
		public float m_recoverRate;
		
		// Number of hours for cat recover from exhaustion to no longer 
		// being tired and unable to play gane modes and cat feels alright.
		public float RecoveryHours { get { return m_recoverRate * 1.0f; } } 
		
		/// <summary>
		/// Assigns all twelve fields, overwriting any values already loaded, so calling it after
		/// loading would discard them.
		/// </summary>
		public void InitDefaults()
		{
			m_tuningVersion = 0;
			
			m_startingCoins = 0;
			m_startingGems = 0;
			
			m_lastTutorial = 100;
			
			m_moneyMultiplier = 1.0f;
			m_xpMultiplier = 1.2f;
			m_telemetryUpload = 1.0f;
			m_saleCoins = 0.8f;
			m_saleGems = 0.8f;
			
			m_needsRate = 1.0f;
			m_tiredRate = 1.0f;
			m_recoverRate = 1.0f;
		}
		
		/// <summary>
		/// Values run TuningVersion 0 through SaleGems 8, which makes MIN_SIZE 9. NeedsRate reuses
		/// index 9, so TiredRate is 10, RecoverRate is 11 and MAX_SIZE is 12.
		/// </summary>
		public enum Parts
		{
			//Parts exported from XML
			TuningVersion = 0,
			StartingCoins,
			StartingGems,
			LastTutorial,
			MoneyMultiplier,
			XPMultiplier,
			TelemetryUpload,
			SaleCoins,
			SaleGems,
			
			MIN_SIZE,
			
			//Parts asset free
			NeedsRate = MIN_SIZE,
			TiredRate,
			RecoverRate,
			
			MAX_SIZE
		}
	}
	
	public class ItemPlayHistory : Utils.IBinarySerializable
	{
		private uint m_playCount;		

		public uint PlayCount { get { return m_playCount; } }
		
		public void Touch()
		{
			++m_playCount;
		}

		/// <summary>
		/// The check keeps the unsigned count from wrapping below zero.
		/// </summary>
		public void Untouch()
		{
			if (m_playCount > 0)
				--m_playCount;
		}
		
		/// <summary>
		/// Only a first viewing counts: it raises 0 to 1 and leaves any higher count unchanged,
		/// unlike Touch, which always adds one.
		/// </summary>
		public void View()
		{
			if (m_playCount == 0)
			{
				++m_playCount;
			}
		}
		
		//////////////////////////////////////////////////////////////////////////
		// ser/unser
		
		public void Read(BinaryReader reader)
		{
			m_playCount = reader.ReadUInt32();
		}
		
		public void Write(BinaryWriter writer)
		{
			writer.Write(m_playCount);
		}
	}
	
	public class StackableState : Utils.IBinarySerializable
	{
		private uint m_itemCount = 0;
		private ItemPlayHistory m_history = new ItemPlayHistory();
		
		
		public uint ItemCount { get { return m_itemCount; } }
		public ItemPlayHistory History { get { return m_history; } }
		
		public void AddOne()
		{
			++m_itemCount;
		}
		
		/// <summary>
		/// Each use also records a play in the embedded history, so the history counts uses rather
		/// than items held.
		/// </summary>
		public void UseOneAndTouch()
		{
			--m_itemCount;
			m_history.Touch();
		}
		
		//////////////////////////////////////////////////////////////////////////
		// ser/unser
		
		public void Read(BinaryReader reader)
		{
			m_itemCount = reader.ReadUInt32();
			// The history is read after the item count because Write emits them in that order.
			m_history.Read(reader);
		}
		
		public void Write(BinaryWriter writer)
		{
			writer.Write(m_itemCount);
			m_history.Write(writer);
		}
	}
	
	public class ChallengeHistory : Utils.IBinarySerializable
	{
		public enum Medal
		{
			None = 0,
			Bronze,
			Silver,
			Gold,
			Completed,
			/// <summary>
			/// GoldTutorial shares Completed's value of 4, so both rank as the highest medal in
			/// FinishGame's comparison.
			/// </summary>
			GoldTutorial = Completed,
		}

		UInt32 m_highScore = 0;
		Medal m_medal = Medal.None;
		UnlockableItemID m_environment;
		private ItemPlayHistory m_history = new ItemPlayHistory();
		
		public UInt32 HighScore { get { return m_highScore; } }
		public Medal BestMedal { get { return m_medal; } }
		public ItemPlayHistory History { get { return m_history; } }
		public UnlockableItemID Environment { get { return m_environment; } }


		//	Keeps the best medal and the highest score rather than
		//	the ones passed in each time.
		public void FinishGame(UInt32 _score, Medal _medal, UnlockableItemID _environment)
		{
			// The comparison uses the enum's numeric order. For example, a stored Silver (2)
			// against a passed Bronze (1) keeps Silver. The environment, unlike the medal and
			// score, is replaced on every call.
			m_medal = (Medal)Math.Max((uint)m_medal, (uint)_medal);
			m_highScore = Math.Max(m_highScore, _score);
			m_environment = _environment;
		}
		
		
		//////////////////////////////////////////////////////////////////////////
		// ser/unser
		
		public void Read(BinaryReader reader)
		{
			m_highScore = reader.ReadUInt32();
			m_medal = (Medal)reader.ReadInt32();
			m_environment = (UnlockableItemID)reader.ReadInt32();
			m_history.Read(reader);
		}
				
		public void Write( BinaryWriter writer )
		{
			writer.Write(m_highScore);
			// The medal and environment are stored as 32-bit integers, and Read casts them back
			// from ReadInt32.
			writer.Write((Int32)m_medal);
			writer.Write((Int32)m_environment);
			m_history.Write(writer);
		}
	}
	
	public class MiniGameHistory : Utils.IBinarySerializable
	{
		UInt32 m_highScore = 0;
		UInt32 m_numHighScoresWon = 0;
		
		public UInt32 HighScore { get { return m_highScore; } }
		public UInt32 NumHighScoresWon { get { return m_numHighScoresWon; } }
		
		// returns true if new high-score
		public bool FinishGame(UInt32 _score)
		{
			// The comparison is strict, so a tie is not a new high score. With a high score of
			// 500, a score of 500 returns false and does not increment the win count.
			if( _score > m_highScore )
			{
				m_highScore = _score;
				m_numHighScoresWon++;
				return true;
			}
			
			return false;
		}
		
		
		//////////////////////////////////////////////////////////////////////////
		// ser/unser
		
		public void Read(BinaryReader reader)
		{
			m_highScore = reader.ReadUInt32();
			m_numHighScoresWon = reader.ReadUInt32();
		}
				
		public void Write( BinaryWriter writer )
		{
			writer.Write(m_highScore);
			writer.Write(m_numHighScoresWon);
		}
	}
	
	public class PackChallengeHistory : Utils.IBinarySerializable
	{
		public PackChallengeHistory()
		{
			// This constructor does not set m_xp, so it keeps the uint default of zero.
			m_datetime = new System.DateTime(2012, 1, 1); // default
			m_money = 0;
		}
		
		public PackChallengeHistory(System.DateTime dateTime, uint money, uint xp)
		{
			m_datetime = dateTime;
			m_money = money;
			m_xp = xp;
		}
		
		System.DateTime m_datetime;
		uint m_money;
		uint m_xp;
		
		public System.DateTime DateTime {get {return m_datetime;}}
		public uint Money {get {return m_money;}}
		public uint Xp {get {return m_xp;}}
		
		public void Read(BinaryReader reader)
		{
			// FromBinary reverses ToBinary's 64-bit encoding, so the value's DateTimeKind survives
			// the round trip.
			m_datetime = System.DateTime.FromBinary(reader.ReadInt64());
			m_money = reader.ReadUInt32();
			m_xp = reader.ReadUInt32();
		}
				
		public void Write( BinaryWriter writer )
		{
			writer.Write(m_datetime.ToBinary());
			writer.Write(m_money);
			writer.Write(m_xp);
		}
	}
}
