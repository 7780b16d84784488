/*
 * Checks that signing in without a network fails: after Initialize, SignIn must call only the
 * failure callback, with an error code and the localised no-internet message, and leave no user
 * signed in.
 */
using Xunit;

namespace Game.Tests
{
    // 007's plug-in joined to the game's hooks as the phone's start did, with no network.
    public class XboxLivePluginTests
    {
        [Fact]
        public void SignInFailsOfflineWithTheNoInternetText()
        {
            // Set so the expected message below is looked up in the English table.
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
            // Called with no request pending; the test passes only if this does not throw.
            SocialNetworking.XboxLivePlugin.CancelLeaderboardRequest();
        }
    }
}
