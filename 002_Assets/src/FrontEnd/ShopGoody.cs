/*
 * Holds one shop item's prices, kind and unlock data, and turns its id into the keys for its texts
 * and icon. The id is read as a CatID for pets, as a StackableItemID for the three stackable kinds
 * and as an UnlockableItemID otherwise, and that enum name drives every text and icon lookup.
 * Compare orders goodies for sorting. The area description gives the first challenge's name and
 * map location, or else the item's island.
 */
using System.Collections.Generic;
using GameCodeShared;
using UnityEngine;

namespace FrontEnd
{
	public class ShopGoody
	{
		public enum GoodyType
		{
			Unlockable,
			Pets,
			FoodStackable,
			WaterStackable,
			TreatStackable,
			Costumes,
			Other
		}

		public int id;
		public GoodyType type;
		public uint coinPrice;
		public uint gemPrice;
		public uint level;
		public bool isNew;
		public bool isSold;
		public Shop.MainCategory category = Shop.MainCategory.NONE;
		public UnlockableItemID unlockableLocationID;
		public List<ChallengeID> challengeIDs;

		/// <summary>
		/// This form leaves isNew and isSold false, level 0, challengeIDs null and category NONE.
		/// </summary>
		public ShopGoody(int _id, uint _coinPrice, uint _gemPrice, GoodyType _type)
		{
			id = _id;
			coinPrice = _coinPrice;
			gemPrice = _gemPrice;
			type = _type;
		}

		public ShopGoody(int _id, uint _coinPrice, uint _gemPrice, bool _isNew, bool _isSold, GoodyType _type, Shop.MainCategory _category, List<ChallengeID> _challengeIDs)
			: this(_id, _coinPrice, _gemPrice, _type)
		{
			isNew = _isNew;
			isSold = _isSold;
			category = _category;
			challengeIDs = _challengeIDs;
		}

		// Cheapest level first, then by id
		public static int Compare(ShopGoody _a, ShopGoody _b)
		{
			int result = _a.GetLevel().CompareTo(_b.GetLevel());
			return result != 0 ? result : _a.id.CompareTo(_b.id);
		}

		public uint GetLevel()
		{
			// The ShopItem.INVALID_VALUE marker reads as 0, so a goody with no level sorts among
			// the level 0 goodies.
			return level == ShopItem.INVALID_VALUE ? 0 : level;
		}

		public bool IsLocationUnlocked()
		{
			// An item with no unlock location counts as unlocked; otherwise its location must be a
			// key in GameState.UnlockedItems.
			return unlockableLocationID == UnlockableItemID.Unlockable_None || GameState.UnlockedItems.ContainsKey(unlockableLocationID);
		}

		// The localisation key the item's texts and its icon are named after
		private string GetKey()
		{
			switch (type)
			{
				case GoodyType.Pets:
					return ((CatID)id).ToString();
				case GoodyType.FoodStackable:
				case GoodyType.WaterStackable:
				case GoodyType.TreatStackable:
					return ((StackableItemID)id).ToString();
				default:
					return ((UnlockableItemID)id).ToString();
			}
		}

		public string GetItemName()
		{
			if (type == GoodyType.Pets)
			{
				// Pet keys are lowercased inside the Animal_ prefix and _Name suffix, so a pet
				// whose CatID name is Abc looks up Animal_abc_Name.
				return GUI.Local("Animal_" + GetKey().ToLower() + "_Name");
			}
			return GUI.Local(GetKey());
		}

		public string GetPetBreed()
		{
			return GUI.Local("Animal_" + GetKey().ToLower() + "_Breed");
		}

		public string GetItemDescription()
		{
			if (type == GoodyType.Pets)
			{
				return GUI.Local("Animal_" + GetKey().ToLower() + "_Description");
			}
			return GUI.Local(GetKey() + "_Description");
		}

		// The challenge that wins the item and where it is played, or the island it belongs to
		public void GetItemAreaDescription(ref bool _isIsland, ref string _challenge, ref string _location)
		{
			// Only the first challenge id counts. If no setup is found for it, the island branch
			// below runs instead; _location stays unchanged when no map location lists the
			// challenge.
			if (challengeIDs != null && challengeIDs.Count > 0)
			{
				IChallengeSetup challenge = GameController.GetChallenge(challengeIDs[0]);
				if (challenge != null)
				{
					_isIsland = false;
					_challenge = GUI.Local(challenge.Name);
					if (MapLogic.MapLocations != null)
					{
						foreach (MapLocation location in MapLogic.MapLocations.Values)
						{
							if (location.LocationActivities != null &&
								System.Array.Exists(location.LocationActivities, a => a != null && a.Challenges != null && System.Array.IndexOf(a.Challenges, challengeIDs[0]) >= 0))
							{
								_location = GUI.Local(location.LocString);
								break;
							}
						}
					}
					return;
				}
			}

			// With neither a challenge nor an unlock location, all three ref values keep what the
			// caller passed in.
			if (unlockableLocationID != UnlockableItemID.Unlockable_None)
			{
				_isIsland = true;
				_location = GUI.Local(unlockableLocationID.ToString());
			}
		}

		public Texture2D GetIconImage()
		{
			return Rendering.ResTexture2D.Get("GUI_" + GetKey());
		}

		public Texture2D GetDescriptionBacking()
		{
			return Rendering.ResTexture2D.Get("GUI_card_backing");
		}
	}
}
