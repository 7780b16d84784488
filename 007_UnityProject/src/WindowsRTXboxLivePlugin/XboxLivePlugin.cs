/*
 * Binds the Xbox Live and marketplace implementations to shared static delegate slots, so game
 * code calling SocialNetworking.XboxLivePlugin or InAppPurchase.InAppPurchaseWindowsPlugin reaches
 * these instances. Initialize must run before IsProcessingPurchase or SetProcessingPurchase,
 * because both read the marketplace instance that Initialize creates.
 */
using GameCodeShared;

namespace WindowsRTXboxLivePlugin
{
    public sealed class XboxLivePlugin
    {
#region File member fields and properties
        /// <summary>
        /// Assigned only by Initialize and null until then.
        /// </summary>
        private static XboxLiveInterface xboxLiveInterface;
        private static MarketplaceInterface marketplaceInterface;
#endregion

#region Public interface
        /// <summary>
        /// A second call creates new instances and rebinds every delegate to them.
        /// </summary>
        public static void Initialize()
        {
            xboxLiveInterface = new XboxLiveInterface();

            SocialNetworking.XboxLivePlugin.SignIn = xboxLiveInterface.SignIn;
            SocialNetworking.XboxLivePlugin.SignOut = xboxLiveInterface.SignOut;
            SocialNetworking.XboxLivePlugin.IsSignedIn = xboxLiveInterface.IsSignedIn;
            SocialNetworking.XboxLivePlugin.GetUser = xboxLiveInterface.GetUser;
            SocialNetworking.XboxLivePlugin.GetLeaderboards = xboxLiveInterface.GetLeaderboards;
            SocialNetworking.XboxLivePlugin.UpdateLeaderboardScore = xboxLiveInterface.UpdateLeaderboardScore;
            SocialNetworking.XboxLivePlugin.ActivateOem = xboxLiveInterface.ActivateOem;
            SocialNetworking.XboxLivePlugin.ShowXboxGamesApp = xboxLiveInterface.ShowXboxGamesApp;
            SocialNetworking.XboxLivePlugin.ShowAppInStore = xboxLiveInterface.ShowAppInStore;
            // The shared slot name differs from the bound method, CancelXboxLiveAsyncOperations.
            SocialNetworking.XboxLivePlugin.CancelLeaderboardRequest = xboxLiveInterface.CancelXboxLiveAsyncOperations;

            marketplaceInterface = new MarketplaceInterface();

            InAppPurchase.InAppPurchaseWindowsPlugin.RequestProductData = marketplaceInterface.RequestProductData;
            InAppPurchase.InAppPurchaseWindowsPlugin.CanMakePayments = marketplaceInterface.CanMakePayments;
            InAppPurchase.InAppPurchaseWindowsPlugin.PurchaseProduct = marketplaceInterface.PurchaseProduct;
            InAppPurchase.InAppPurchaseWindowsPlugin.ConsumeAssets = marketplaceInterface.ConsumeAssets;
        }

        /// <summary>
        /// Throws NullReferenceException if Initialize has not run, since marketplaceInterface is
        /// still null.
        /// </summary>
        public static bool IsProcessingPurchase()
        {
            return marketplaceInterface.ProcessingPurchase;
        }

        /// <summary>
        /// Writes straight through to the marketplace instance's ProcessingPurchase.
        /// </summary>
        public static void SetProcessingPurchase(bool processing)
        {
            marketplaceInterface.ProcessingPurchase = processing;
        }
#endregion
    }
}
