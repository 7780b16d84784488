/*
 * Classifies stackable consumables; item IDs are grouped by type in blocks starting at 1000, 2000
 * and 3000.
 */
namespace GameCodeShared
{
    public enum StackableItemType
    {
        Food,
        Drink,
        Treat,
        None
    }

    public enum StackableItemID
    {
        /// <summary>
        /// Zero marks no item and lies outside every type block.
        /// </summary>
        Stackable_None = 0,

        Food_Roots = 1000,
        Food_Nuts,
        Food_FruitBowl,
        Food_Honeycomb,
        Food_Salmon,
        Food_Steak,

        Drink_Water = 2000,
        Drink_MineralWater,
        Drink_Juice_Beetroot,
        Drink_Juice_Carrot,
        Drink_Milk,
        Drink_HoneyAndLemon,

        Treats_Zingy = 3000,
        Treats_Super,
    }
}
