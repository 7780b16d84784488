// Stand-in for the Xbox Live sign-in service (Microsoft.Xbox.XboxLIVEService) that 007's XboxLiveInterface calls.
// Offline, sign-in and sign-out fail, so nobody is ever signed in; online (Live.Connected) the local user signs in and
// out on the game's loop; signing out raises SignedOut.
// Showing the Xbox Games app does nothing.
using System;
using Windows.Foundation;

namespace Microsoft.Xbox
{
    public enum CacheGroup { General, Profile, Store }

    public enum LaunchAction { Gallery }

    public sealed class SignedOutEventArgs : EventArgs
    {
    }

    public static class XboxLIVEService
    {
        public static event EventHandler<SignedOutEventArgs> SignedOut;

        public static IAsyncAction SignInAsync()
        {
            return Live.Answer(() => { if (Live.SignInError != 0) throw new System.Runtime.InteropServices.COMException("Sign-in failed", Live.SignInError); });
        }

        public static IAsyncAction SignOutAsync()
        {
            return Live.Answer(() => { if (SignedOut != null) SignedOut(null, new SignedOutEventArgs()); });
        }

        public static void InvalidateCacheGroup(CacheGroup group) { }

        public static IAsyncAction ShowGamesApplicationAsync(LaunchAction action)
        {
            return Offline.Done();
        }
    }
}
