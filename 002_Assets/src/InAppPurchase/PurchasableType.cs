namespace InAppPurchase
{
    /// <summary>
    /// Determines the type of purchasable item
    /// </summary>
    public enum PurchasableType
    {
        Gems = 1001,
        Coins = 2002
    }
}
