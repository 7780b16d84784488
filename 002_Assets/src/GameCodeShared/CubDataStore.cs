/*
 * Keeps one CubData per breed, loaded at construction from the GameLogic/CubSetupList.xml list and
 * keyed by Breed. GetCubData returns a breed's record with its needs and stats filled in on
 * demand, and the other helpers answer ownership queries. Save data is a count followed by
 * breed-tagged CubData records. Pet names go in a separate stream that covers only owned cubs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Utils;
using System.Collections;

namespace GameCodeShared {
	public class CubDataStore : IBinarySerializable {
		private Dictionary<CatID, CubData> m_cubDataList;

		#region Constructor
		public CubDataStore() {
			m_cubDataList = new Dictionary<CatID, CubData>();

			try {
				using (XmlReader reader = XmlFileUtils.OpenFileAsXmlReader("GameLogic/CubSetupList.xml", true)) {
					XmlSerializer serializer = new XmlSerializer(typeof(List<CubData>));

					List<CubData> cubData = (List<CubData>) serializer.Deserialize(reader);
					if(cubData != null) {
						foreach (CubData cd in cubData) {
							// A repeated breed in the XML replaces the earlier entry.
							m_cubDataList[cd.Breed] = cd;
						}
						Dbg.Log ("Read " + cubData.Count + " cubs' data");
					}
				}
			}
			catch (Exception e) {
				// Load failures are only logged, leaving the store without the breeds that were
				// not added.
				UnityEngine.Debug.LogError(e.Message);
			}
		}
		#endregion
		#region Public Functions
		public CubData GetCubData(CatID _cubType) {
			// Throws KeyNotFoundException for a breed missing from the list; if any of the three
			// objects is null, all three are rebuilt, so callers get them non-null.
			CubData bonus = m_cubDataList[_cubType];
			if(bonus.Stats == null || bonus.Needs == null || bonus.StatGains == null) {
				bonus.Needs = new CubNeeds(bonus.Breed);
				bonus.Stats = new CubStats(bonus.StartingStats);
				bonus.StatGains = new CubStats();
			}
			
			return bonus;
		}

		public void OnCubPurchased(CatID _breed) {
			GetCubData (_breed).OnPurchase();
		}

		public IEnumerable<CubData> AllOwnedCubs() {
			foreach (CubData cub in m_cubDataList.Values) {
				if(cub.IsOwned) yield return cub;
			}
		}

		public bool OwnsCub(CatID id) {
			if(m_cubDataList.ContainsKey(id)) {
				return m_cubDataList[id].IsOwned;
			} 

			return false;
		}


		public int NumberOfOwnedCubs() {
			int count = 0;
			foreach (CubData cub in m_cubDataList.Values) {
				if(cub.IsOwned) count++;
			}
			return count;
		} 
		#endregion

		// IBinarySerializable interface
		public void Read(BinaryReader reader)
		{
			int cnt = reader.ReadInt32();
			for (int i = 0; i < cnt; i++) {
				CatID cubType = (CatID) reader.ReadInt32();
				// A saved breed missing from the setup list gets a blank CubData so the rest of
				// the stream still lines up.
				if(!m_cubDataList.ContainsKey(cubType) || m_cubDataList[cubType] == null) {
					UnityEngine.Debug.LogError("Reading in an uninitialized cubdata for breed " + cubType.ToString());	
					m_cubDataList[cubType] = new CubData();
				}
				m_cubDataList[cubType].Read(reader);
			}
		}

		public void Write(BinaryWriter writer)
		{
			writer.Write(m_cubDataList.Count);
			foreach (CubData cub in m_cubDataList.Values) {
				// The breed is written here and again inside CubData.Write, and Read consumes
				// both.
				writer.Write((int) cub.Breed);
				cub.Write (writer);
			}
		}

		public void WriteNames(BinaryWriter writer)
		{
			// Names are written for owned cubs only, in dictionary order, so ReadNames must run
			// after ownership is loaded to walk the same cubs in the same order.
			foreach (CubData cub in m_cubDataList.Values) {
				if(cub.IsOwned) {
					writer.Write(cub.GetPetName());
				}				
			}
		}

		public void ReadNames(bool _read, BinaryReader reader)
		{
			foreach (CubData cub in m_cubDataList.Values) {
				// With _read false nothing is consumed and the names stay as they are.
				if(cub.IsOwned && _read) {
					cub.PetName = reader.ReadString();
				}				
			}
		}
		public void Reset() {
			foreach (CubData cub in m_cubDataList.Values) {
				cub.Reset();
			}
		}
	};
}
