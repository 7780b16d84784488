/*
 * Describes one reward attached to a cub or shop item and reports how much of it applies to a
 * requested bonus kind. GetValue checks the query against the stored Type, and for some kinds
 * against the need, stat or minigame target. The static GetItemBonus overloads look up a ShopItem
 * by ID and defer to its GetBonus, returning 0 when there is no item. GetBonusIcon picks a texture
 * resource name for the bonus.
 */
using Rendering;
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace GameCodeShared {
	public class Bonus {
		public enum BonusType
		{
			ERROR,
			XP_Minigame,
			XP_AllMinigames,
			Gold,
			Need_IncreaseRate,
			Stat_IncreaseMultiplier,
			Need_ReplenishType
		}

		[XmlAttribute]
		public BonusType Type;

		[XmlAttribute]
		public MiniGameID Minigame;

		[XmlAttribute]
		public float Value;

		[XmlAttribute]
		public NeedsAndStats NeedOrStat = NeedsAndStats.COUNT;


		public Texture2D GetBonusIcon ()
		{
			// Default resource name, e.g. Type Gold gives "Bonus_Gold"; the switches below replace
			// it only for stat and need bonuses with a recognised NeedOrStat.
			string resString = "Bonus_" + Type.ToString();
			
			if (Type == BonusType.Stat_IncreaseMultiplier) {
				switch (NeedOrStat) {
					case NeedsAndStats.Thirst:
						resString = "Bonus_Stamina";
						break;
					case NeedsAndStats.Hunger:
						resString = "Bonus_Strength";
						break;
					case NeedsAndStats.Sleepiness:
						resString = "Bonus_Energy";
						break;
					case NeedsAndStats.Dirtiness:
						resString = "Bonus_Charm";
						break;
					case NeedsAndStats.COUNT:
					default:
						break;
				}
				
			} else if (Type == BonusType.Need_ReplenishType || Type == BonusType.Need_IncreaseRate) {
				switch (NeedOrStat) {
					case NeedsAndStats.Hunger:
						resString = "GUI_Food_Icon";
						break;
					case NeedsAndStats.Thirst:
						resString = "GUI_Drink_Icon";
						break;
					case NeedsAndStats.Sleepiness:
						resString = "GUI_Sleep_Icon";
						break;
					case NeedsAndStats.Dirtiness:
						resString = "GUI_Cleaning_Icon";
						break;
					case NeedsAndStats.COUNT:
					default:
						break;
				}
			}

			Texture2D tex = null;
			// If loading the named texture throws, the GUI_Empty texture is returned instead.
			try
			{
			tex = ResTexture2D.Get(resString);
			} catch { tex = ResTexture2D.Get("GUI_Empty"); }

		
			return tex;
		}

		public bool IsNeedStatBonus (BonusType bonusType)
		{
			return bonusType == BonusType.Stat_IncreaseMultiplier || bonusType == BonusType.Need_IncreaseRate;
		}

		public float GetValue (BonusType bonusType, int checkValue)
		{
			if (Type == bonusType) {
				// Need and stat bonuses count only for their own target, e.g. a
				// Stat_IncreaseMultiplier bonus on Hunger queried with (int)Thirst yields 0.
				if (IsNeedStatBonus (bonusType) &&  (int) NeedOrStat != checkValue) {
					return 0;
				} 
				 
				if (bonusType == BonusType.XP_Minigame && (int) Minigame != checkValue) {
					return 0;
				}
					 
				return Value;
			}
			 
			// An XP_AllMinigames bonus answers every XP_Minigame query whatever the minigame, e.g.
			// Value 0.2 is returned for any checkValue.
			if (bonusType == BonusType.XP_Minigame && Type == BonusType.XP_AllMinigames) {
				return Value;
			}			
			 
			return 0;
		}

		public static float GetItemBonus (UnlockableItemID _item, BonusType _bonusType, int checkValue = 0)
		{
			ShopItem item = ShopItem.Get(_item);
			if (item != null) {
				return item.GetBonus(_bonusType, checkValue);
			}  

			return 0f;
		}

		public static float GetItemBonus (StackableItemID _item, BonusType _bonusType, int checkValue)
		{
			ShopItem item = ShopItem.Get(_item);
			if (item != null) {
				return item.GetBonus(_bonusType, checkValue);
			}  

			return 0f;
		}
	}
}
