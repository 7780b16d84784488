/*
 * Loads per-ID breed data from an XML file into a static dictionary on first use and answers
 * questions about a CatID from it. Every query goes through EnsureInit, so the file is read once,
 * and an ID missing from the file falls back to the default BreedData or to Cat. The collar,
 * pendant and audio lookups map the collar type or body type to fixed asset name strings.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace GameCodeShared
{
	public class BreedDatabase
	{
		public const string c_filePath = "GameLogic/BreedDatabase.xml";

		public struct BreedData
		{
			[XmlAttribute] public CatID ID;
			[XmlAttribute] public CubType Type;
			[XmlAttribute] public CubType CollarType;
			[XmlAttribute] public uint Dirt;
		}

		public enum CubType
		{
			Cat,
			SmallBear,
			LargeBear,
			TeddyBear,
			DogSmall,
			DogMedium,
			DogLarge
		}

		
		static Dictionary<CatID, BreedData> s_dict;
		/// <summary>
		/// default(BreedData) has ID and Dirt set to zero and Type and CollarType set to Cat,
		/// because Cat is the first enum value.
		/// </summary>
		static BreedData s_defaultBreed = default (BreedData);

		public static void EnsureInit()
		{
			// s_dict is assigned only after deserialization succeeds, so if Deserialize throws,
			// the next query tries the load again.
			if(s_dict == null)
			{
				using (XmlReader reader = XmlFileUtils.OpenFileAsXmlReader(c_filePath, false)) {
					XmlSerializer serializer = new XmlSerializer(typeof (BreedData[]));
					BreedData[] breedDatas = (BreedData[]) serializer.Deserialize(reader);

					s_dict = new Dictionary<CatID, BreedData>();
					foreach (BreedData breedData in breedDatas)
					{
						// Indexer assignment means a repeated ID keeps the last entry read instead
						// of throwing.
						s_dict[breedData.ID] = breedData;
					}
				}
			}
		}

		public static BreedData GetBreedData(CatID _id)
		{
			EnsureInit();
			return s_dict.ContainsKey(_id) ? s_dict[_id] : s_defaultBreed;
		}

		public static CubType GetType(CatID _id)
		{
			EnsureInit();
			return s_dict.ContainsKey(_id) ? s_dict[_id].Type : CubType.Cat;
		}

		public static CubType GetCollarType(CatID _id)
		{
			EnsureInit();
			return s_dict.ContainsKey(_id) ? s_dict[_id].CollarType : CubType.Cat;

		}

		public static bool IsCat(CatID _id)
		{
			return GetType(_id) == CubType.Cat;
		}

		public static bool IsBear(CatID _id)
		{
			// Anything that is neither cat nor dog counts as a bear, TeddyBear included.
			return !IsCat(_id) && !IsDog(_id);
		}

		public static bool IsDog(CatID _id)
		{
			// Relies on the enum order, so every value from DogSmall onward counts as a dog and
			// new dog types must go after it.
			return GetType(_id) >= CubType.DogSmall;
		}

		public static bool IsLarge(CatID _id)
		{
			// Only LargeBear counts here, and TeddyBear does not, even though it shares the large
			// collar models.
			return GetType(_id) == CubType.LargeBear;
		}

		public static uint GetDirtMapIdx(CatID _id)
		{
			return GetBreedData(_id).Dirt;
		}

		public static string GetCollarModelSuffix(CatID _id)
		{
			switch(GetCollarType (_id))
			{
				case CubType.SmallBear:
					return "_Bear";
				case CubType.LargeBear:
					return "_Large";
				case CubType.TeddyBear:
					return "_Large";
				case CubType.DogSmall:
					return "_Dog";
				case CubType.DogMedium:
					return "";
				case CubType.DogLarge:
					return "_Chow";
				default:
					return "";
			}
		}

		public static string GetCollarModelName(CatID _id)
		{
			switch(GetCollarType (_id))
			{
				case CubType.SmallBear:
					return "CollarModel_Bear";
				case CubType.LargeBear:
					return "CollarModel_Large";
				case CubType.TeddyBear:
					return "CollarModel_Large";
				case CubType.DogSmall:
					return "CollarModel_DogSmall";
				case CubType.DogMedium:
					return "CollarModel_DogMedium";
				case CubType.DogLarge:
					return "CollarModel_DogLarge";
				default:
					return "CollarModel";
			}
		}

		public static string GetPendantModelName(CatID _id)
		{
			switch(GetCollarType (_id))
			{
				case CubType.DogSmall:
					return "PendantModel_Small";
				case CubType.DogLarge:
					return "PendantModel_Chow";
				case CubType.SmallBear:
					return "PendantModel_Bear";
				case CubType.LargeBear:
					return "PendantModel_Large";
				case CubType.TeddyBear:
					return "PendantModel_Large";
				default:
					return "PendantModel";
			}
		}

		public static string GetAudioGroupName(CatID _id)
		{
			switch(GetType (_id))
			{
				case CubType.SmallBear:
					return "BearAudio";
				case CubType.LargeBear:
					return "BearAudio";
				case CubType.TeddyBear:
					return "TeddyAudio";
				case CubType.DogSmall:
					return "SmallDogAudio";
				case CubType.DogMedium:
					return "MediumDogAudio";
				case CubType.DogLarge:
					return "LargeDogAudio";
				default:
					return "CatAudio";
			}
		}
	}
}
