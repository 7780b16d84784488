/*
 * Records which item satisfied which need and hands the event to the current cat's CubNeeds.
 * Private constructors make the two static Create methods the only way to build one. A
 * consumable's need comes from its ID range, an unlockable's need is always Dirtiness, and each
 * handled event also sets the overlay's RecentNeedEvent.
 */
using Utils;
using FrontEnd;

namespace GameCodeShared {
	public class PetCareEvent {
		private PetCareEvent (StackableItemID _consumableItem, NeedsAndStats _need) {
            NeedSatisfied = _need;
            ConsumableUsed = _consumableItem;
		}
		
		private PetCareEvent (UnlockableItemID _unlockableItem, NeedsAndStats _need)
		{
			NeedSatisfied = _need;
            UnlockableUsed = _unlockableItem;
		}
		
		public UnlockableItemID UnlockableUsed { get; private set; }

        public StackableItemID ConsumableUsed { get; private set; }

        public NeedsAndStats NeedSatisfied { get; private set; }
		
		public static void Create (StackableItemID _consumableItem) {
            // A consumable outside the food, drink and energy ranges does nothing.
            if(_consumableItem >= IDs.FirstFoodItem && _consumableItem <= IDs.LastFoodItem ) {
				NeedsAndStats newNeed = NeedsAndStats.Hunger;
				PetCareEvent careEvent = new PetCareEvent (_consumableItem, newNeed);
				GameState.Cat.Needs.ReceivePetCareEvent (careEvent);

				GUI.FreePlayOverlayScreen.RecentNeedEvent = newNeed;
            } else if (_consumableItem >= IDs.FirstDrinkItem && _consumableItem <= IDs.LastDrinkItem) {
				NeedsAndStats newNeed = NeedsAndStats.Thirst;
				PetCareEvent careEvent = new PetCareEvent (_consumableItem, newNeed);
				GameState.Cat.Needs.ReceivePetCareEvent (careEvent);

				GUI.FreePlayOverlayScreen.RecentNeedEvent = newNeed;
            } else if (_consumableItem >= IDs.FirstEnergyItem && _consumableItem <= IDs.LastEnergyItem) { 
				NeedsAndStats newNeed = NeedsAndStats.Sleepiness;
				PetCareEvent careEvent = new PetCareEvent (_consumableItem, newNeed);
				GameState.Cat.Needs.ReceivePetCareEvent (careEvent);

				GUI.FreePlayOverlayScreen.RecentNeedEvent = newNeed;

			

				// Energy items also wake the cat, after the need has been updated.
				GameState.Cat.IsSleeping = false;
			}
		}

		public static void Create (UnlockableItemID _consumableItem, int positionsComplete) {
			NeedsAndStats newNeed = NeedsAndStats.Dirtiness;
			PetCareEvent careEvent = new PetCareEvent (_consumableItem, newNeed);
			// positionsComplete is passed through and selects the multi-step handling in CubNeeds.
			GameState.Cat.Needs.ReceivePetCareEvent (_consumableItem, NeedsAndStats.Dirtiness, careEvent, positionsComplete);
			
			GUI.FreePlayOverlayScreen.RecentNeedEvent = newNeed;
		}
	};
}
