// Stand-in for the Xbox Live service's side when this machine plays online: the local user (a gamertag, whose user id
// is derived from it) and their friends by gamertag, as the start names them, the game's achievements (the title's
// configuration) with what each user was awarded, and the scores posted to each leaderboard, kept in one file for the
// service (read at start, written at each award and post, so each gamertag sees the others' scores). The start sets
// Connected from its online setting (offline, every call fails as Offline says) and AppThread, through which each
// answer is given on the game's loop, as the phone's plug-in answers reached Unity's app thread.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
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

        public static string LocalGamertag = "LocalPlayer";
        public static ulong LocalXuid = Xuid(LocalGamertag);
        // The service's file (null: nothing kept).
        static string s_file;

        // The title's achievements: id, name, description, gamerscore.
        internal static readonly object[][] TitleAchievements =
        {
            new object[] { 1u, "Lots of Pets", "Own half of all the pets.", 20 },
            new object[] { 2u, "Happy Puppy", "Own 82 toys: balls, large balls, flying discs, skipping ropes and agility courses.", 10 },
            new object[] { 3u, "Going for Gold", "Win gold medals in 165 challenges.", 10 },
            new object[] { 4u, "Dog's Life", "Play a game at each of the six dog places: Suburbs, Dog City, Basketball Court, Docks, Rooftop and Fairground.", 10 },
            new object[] { 5u, "Pussyfooting Around", "Play a game at each of the six cat places: Beach, Cherry Blossom, Glacier, Glade, Jungle and Mountain Lake.", 10 },
            new object[] { 6u, "Bear With Me", "Play a game at each of the six bear places: Bear Beach, Bear Trees, Bear Cave, Bear Fort, Bear Forest and Bear Lake.", 10 },
            new object[] { 7u, "All Kinds of Fun", "Set a high score in agility, batting, flying discs, skipping, ball throwing and tricks.", 20 },
            new object[] { 8u, "Reigning Cats and Dogs", "Play the Daily Event with a cat and with a dog.", 20 },
            new object[] { 9u, "Hunting Success", "Reach level 25.", 30 },
            new object[] { 10u, "Impeccable Pedigree", "Reach the top level with a pet that has a stat at its limit.", 30 },
        };

        // Xuid -> achievement id -> when it was awarded; Awarded: the local user's.
        static readonly Dictionary<ulong, Dictionary<uint, DateTimeOffset>> s_awarded = new Dictionary<ulong, Dictionary<uint, DateTimeOffset>>();
        public static Dictionary<uint, DateTimeOffset> Awarded
        {
            get
            {
                if (!s_awarded.ContainsKey(LocalXuid))
                    s_awarded[LocalXuid] = new Dictionary<uint, DateTimeOffset>();
                return s_awarded[LocalXuid];
            }
        }
        // Leaderboard id -> xuid -> best score posted.
        public static readonly Dictionary<uint, Dictionary<ulong, long>> Scores = new Dictionary<uint, Dictionary<ulong, long>>();
        // The gamertags of the users who signed in (xuid -> gamertag).
        static readonly Dictionary<ulong, string> s_gamertags = new Dictionary<ulong, string>();
        // Other users known to the service (xuid -> gamertag), the local user's friends.
        public static readonly Dictionary<ulong, string> Friends = new Dictionary<ulong, string>();

        // A gamertag's user id: the FNV-1a hash of its letters over Xbox Live's user id range, the same on every start.
        public static ulong Xuid(string _gamertag)
        {
            uint hash = 2166136261;
            foreach (char c in _gamertag)
                hash = (hash ^ c) * 16777619;
            return 2533274790395904UL + hash;
        }

        // The start's settings: the gamertag that signs in (LocalPlayer when none), their friends' gamertags (comma
        // separated) and the service's file, read now.
        public static void Start(string _gamertag, string _friends, string _file)
        {
            LocalGamertag = string.IsNullOrEmpty(_gamertag) ? "LocalPlayer" : _gamertag;
            LocalXuid = Xuid(LocalGamertag);
            Friends.Clear();
            foreach (string friend in (_friends ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                Friends[Xuid(friend.Trim())] = friend.Trim();
            s_file = _file;
            Read();
        }

        // The file, a line each: "gamertag XUID NAME", "achievement XUID ID TICKS", "score BOARD XUID VALUE".
        static void Read()
        {
            s_awarded.Clear();
            Scores.Clear();
            s_gamertags.Clear();
            if (s_file != null && File.Exists(s_file))
                foreach (string line in File.ReadAllLines(s_file))
                {
                    string[] w = line.Split(' ');
                    if (w[0] == "gamertag")
                        s_gamertags[ulong.Parse(w[1], CultureInfo.InvariantCulture)] = string.Join(" ", w, 2, w.Length - 2);
                    else if (w[0] == "achievement")
                    {
                        ulong xuid = ulong.Parse(w[1], CultureInfo.InvariantCulture);
                        if (!s_awarded.ContainsKey(xuid))
                            s_awarded[xuid] = new Dictionary<uint, DateTimeOffset>();
                        s_awarded[xuid][uint.Parse(w[2], CultureInfo.InvariantCulture)] = new DateTimeOffset(long.Parse(w[3], CultureInfo.InvariantCulture), TimeSpan.Zero);
                    }
                    else if (w[0] == "score")
                    {
                        uint board = uint.Parse(w[1], CultureInfo.InvariantCulture);
                        if (!Scores.ContainsKey(board))
                            Scores[board] = new Dictionary<ulong, long>();
                        Scores[board][ulong.Parse(w[2], CultureInfo.InvariantCulture)] = long.Parse(w[3], CultureInfo.InvariantCulture);
                    }
                }
            s_gamertags[LocalXuid] = LocalGamertag;
        }

        // Reads what other starts wrote, makes the change, writes it all back.
        internal static void Change(Action _change)
        {
            if (s_file == null)
            {
                _change();
                return;
            }
            Read();
            _change();
            List<string> lines = new List<string>();
            foreach (KeyValuePair<ulong, string> user in s_gamertags)
                lines.Add(string.Format(CultureInfo.InvariantCulture, "gamertag {0} {1}", user.Key, user.Value));
            foreach (KeyValuePair<ulong, Dictionary<uint, DateTimeOffset>> user in s_awarded)
                foreach (KeyValuePair<uint, DateTimeOffset> award in user.Value)
                    lines.Add(string.Format(CultureInfo.InvariantCulture, "achievement {0} {1} {2}", user.Key, award.Key, award.Value.UtcTicks));
            foreach (KeyValuePair<uint, Dictionary<ulong, long>> board in Scores)
                foreach (KeyValuePair<ulong, long> score in board.Value)
                    lines.Add(string.Format(CultureInfo.InvariantCulture, "score {0} {1} {2}", board.Key, score.Key, score.Value));
            Directory.CreateDirectory(Path.GetDirectoryName(s_file));
            File.WriteAllLines(s_file, lines);
        }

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
            return _xuid == LocalXuid ? LocalGamertag : Friends.ContainsKey(_xuid) ? Friends[_xuid] : s_gamertags.ContainsKey(_xuid) ? s_gamertags[_xuid] : _xuid.ToString();
        }
    }
}
