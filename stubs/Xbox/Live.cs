// Stand-in for the Xbox Live service's side when this machine plays online: one plain local user, the game's
// achievements (the title's configuration) with what was awarded, and the scores posted to each leaderboard, kept in
// memory. The start sets Connected from its online setting (offline, every call fails as Offline says) and AppThread,
// through which each answer is given on the game's loop, as the phone's plug-in answers reached Unity's app thread.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Microsoft.Xbox
{
    public static class Live
    {
        public static bool Connected;
        // A sign-in error code that only a test sets (as the phone's service would answer it); 0: sign-in succeeds.
        public static int SignInError;
        public static Action<Action> AppThread = _work => _work();

        public const ulong LocalXuid = 2533274790395904;
        public const string LocalGamertag = "LocalPlayer";

        // The title's achievements: id, name, description, gamerscore.
        internal static readonly object[][] TitleAchievements =
        {
            new object[] { 1u, "Lots of Pets", "Own lots of pets.", 20 },
            new object[] { 2u, "Happy Puppy", "Make a puppy happy.", 10 },
            new object[] { 3u, "Going for Gold", "Win a gold medal.", 10 },
            new object[] { 4u, "Dog's Life", "Play with a dog.", 10 },
            new object[] { 5u, "Pussyfooting Around", "Play with a cat.", 10 },
            new object[] { 6u, "Bear With Me", "Play with a bear.", 10 },
            new object[] { 7u, "All Kinds of Fun", "Play every kind of game.", 20 },
            new object[] { 8u, "Reigning Cats and Dogs", "Own a cat and a dog.", 20 },
            new object[] { 9u, "Hunting Success", "Win every gold medal.", 30 },
            new object[] { 10u, "Impeccable Pedigree", "Own every breed.", 30 },
        };

        public static readonly Dictionary<uint, DateTimeOffset> Awarded = new Dictionary<uint, DateTimeOffset>();
        // Leaderboard id -> xuid -> best score posted.
        public static readonly Dictionary<uint, Dictionary<ulong, long>> Scores = new Dictionary<uint, Dictionary<ulong, long>>();
        // Other users known to the service (xuid -> gamertag), the local user's friends.
        public static readonly Dictionary<ulong, string> Friends = new Dictionary<ulong, string>();

        internal static IAsyncOperation<T> Answer<T>(Func<T> _work)
        {
            if (!Connected)
                return Offline.Operation<T>();
            TaskCompletionSource<T> answer = new TaskCompletionSource<T>();
            AppThread(() =>
            {
                try { answer.SetResult(_work()); }
                catch (Exception e) { answer.SetException(e); }
            });
            return new AsyncOperation<T>(answer.Task);
        }

        internal static IAsyncAction Answer(Action _work)
        {
            IAsyncOperation<bool> done = Answer(() => { _work(); return true; });
            return new AsyncAction(done.AsTask());
        }

        internal static string Gamertag(ulong _xuid)
        {
            return _xuid == LocalXuid ? LocalGamertag : Friends.ContainsKey(_xuid) ? Friends[_xuid] : _xuid.ToString();
        }
    }
}
