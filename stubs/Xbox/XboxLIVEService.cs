// Stand-in for the Xbox Live sign-in service (Microsoft.Xbox.XboxLIVEService) that 007's XboxLiveInterface calls.
// There is no network here: sign-in and sign-out fail offline, so nobody is ever signed in and SignedOut never fires.
// Showing the Xbox Games app is recorded (LastLaunch) and does nothing.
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
        public static LaunchAction? LastLaunch { get; private set; }

        public static event EventHandler<SignedOutEventArgs> SignedOut { add { } remove { } }

        public static IAsyncAction SignInAsync() { return Offline.Action(); }

        public static IAsyncAction SignOutAsync() { return Offline.Action(); }

        public static void InvalidateCacheGroup(CacheGroup group) { }

        public static IAsyncAction ShowGamesApplicationAsync(LaunchAction action)
        {
            LastLaunch = action;
            return Offline.Done();
        }
    }
}
