using System;
using System.Collections.Generic;
using Microsoft.Xbox.Marketplace;
using Xunit;

namespace Game.Tests
{
    // 007's plug-in joined to the game's hooks as the phone's start did, with no network and an unpaid store.
    public class XboxLivePluginTests
    {
        [Fact]
        public void SignInFailsOfflineWithTheNoInternetText()
        {
            DeviceSettings.GetWin8Language = () => "en-GB";
            WindowsRTXboxLivePlugin.XboxLivePlugin.Initialize();

            int code = 0;
            string text = null;
            bool signedIn = false;
            SocialNetworking.XboxLivePlugin.SignIn(() => signedIn = true, (c, t) => { code = c; text = t; });

            Assert.False(signedIn);
            Assert.Equal(-2138701821, code);
            Assert.Equal(LocalisedText.Lookup("UI_SignIn_NoInternet_Message"), text);
            Assert.False(SocialNetworking.XboxLivePlugin.IsSignedIn());
            Assert.Null(SocialNetworking.XboxLivePlugin.GetUser());
            SocialNetworking.XboxLivePlugin.CancelLeaderboardRequest();
        }

        [Fact]
        public void StoreAnswersUnpaidAndConsumesOnlyWhatIsOwned()
        {
            WindowsRTXboxLivePlugin.XboxLivePlugin.Initialize();
            SocialNetworking.FacebookManager.KidsCorner = false;
            Assert.True(InAppPurchase.InAppPurchaseWindowsPlugin.CanMakePayments());

            InAppPurchase.OfferDetails[] offers = null;
            InAppPurchase.InAppPurchaseWindowsPlugin.RequestProductData(o => offers = o, e => Assert.Fail(e));
            Assert.Empty(offers);
            bool oem = true;
            SocialNetworking.XboxLivePlugin.ActivateOem(() => { }, () => oem = false);
            Assert.False(oem);

            MarketplaceService.OwnedAssets.Add(new AssetBalance { Id = 1001, Quantity = 50, Json = "{\"receipt\":1}" });
            Dictionary<uint, uint> consumed = null;
            Dictionary<uint, string> receipts = null;
            Action consume = () => InAppPurchase.InAppPurchaseWindowsPlugin.ConsumeAssets((c, r) => { consumed = c; receipts = r; }, e => Assert.Fail(e));
            consume();
            Assert.Equal(50u, consumed[1001]);
            Assert.Equal("{\"receipt\":1}", receipts[1001]);
            consume();
            Assert.Empty(consumed);
        }
    }
}
