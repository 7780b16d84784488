// The start: what the phone app's page and the Unity player did. It sets the hooks that the phone plug-ins set,
// registers for each level the objects that its scene held (the scenes themselves are not written), loads
// "BootScene" and runs the loop. It is the device too: it reads commands on standard input
//   tap X Y | swipe X1 Y1 X2 Y2 [X3 Y3 ...] | back | wait N | type TEXT | look | quit
// (X, Y in screen pixels from the top left of the 800 x 480 screen, as `look` prints them).
// Offline by default; PETGAME_SERVER (the game server's address, e.g. http://127.0.0.1:8080/) takes the game online.
// PETGAME_GAMERTAG names the Xbox Live user that signs in (LocalPlayer when unset), PETGAME_FRIENDS their friends'
// gamertags, comma separated.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        // The phone's keyboard while it is open: its text and what takes the typed text.
        static string s_keyboardText;
        static Action<string> s_keyboardEntered;

        public static int Main(string[] _args)
        {
            if (Environment.GetEnvironmentVariable("PETGAME_LOG") == null) Debug.Writer = null;
            Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (!Command(line.Trim(), Console.Out))
                {
                    break;
                }
            }
            return 0;
        }

        // Hooks, levels, then the first level.
        public static void Start()
        {
            DeviceSettings.GetWin8Language = () => CultureInfo.CurrentUICulture.Name.Length > 0 ? CultureInfo.CurrentUICulture.Name : "en-US";
            WindowsRTFileIOPlugin.FileIO.Initialize();
            WindowsRTXboxLivePlugin.XboxLivePlugin.Initialize();
            SetServer(Environment.GetEnvironmentVariable("PETGAME_SERVER"));
            SetGamertag(Environment.GetEnvironmentVariable("PETGAME_GAMERTAG"), Environment.GetEnvironmentVariable("PETGAME_FRIENDS"));
            Microsoft.Xbox.Live.AppThread = s_appThread.Enqueue;
            Utils.MusicPlayer.IsWin8BackgroundMusicPlaying = () => false;
            SocialNetworking.FacebookManager.KidsCorner = false;
            FrontEnd.About.LaunchURL = FrontEnd.XboxKinectimalsHype.LaunchURL = Application.OpenURL;
            MediaUtils.Windows8PhotoPlugin.LaunchPhotoPicker = () => Phone.PhotoLibrary.LaunchPhotoPicker(_valid =>
            {
                MediaUtils.Windows8PhotoPlugin.OperationValid = _valid;
                MediaUtils.Windows8PhotoPlugin.OperationCompleted = true;
            });
            MediaUtils.Windows8PhotoPlugin.ResetCamera = Phone.PhotoLibrary.Clear;
            MediaUtils.Windows8PhotoPlugin.GetPhotoData = Phone.PhotoLibrary.GetPhotoData;
            MediaUtils.Windows8PhotoPlugin.GetPhotoImageWidth = Phone.PhotoLibrary.GetPhotoImageWidth;
            MediaUtils.Windows8PhotoPlugin.GetPhotoImageHeight = Phone.PhotoLibrary.GetPhotoImageHeight;
            MediaUtils.Windows8PhotoPlugin.SaveImage = Phone.PhotoLibrary.SaveImage;
            MediaUtils.Windows8PhotoPlugin.IsCameraAvailable = Phone.PhotoLibrary.IsCameraAvailable;
            SceneCommonScript.notifyXaml = (_note, _data) =>
            {
                Console.Error.WriteLine("xaml: " + _note + (_data is byte[] ? " (picture, " + ((byte[])_data).Length + " bytes)" : ""));
                // The page posted to Facebook or Twitter and answered the game, on its thread, that the post went through.
                if (_note.StartsWith("PostFacebookMessage"))
                    s_appThread.Enqueue(() => SocialNetworking.FacebookManager.OnRequestResult("Success"));
                else if (_note.StartsWith("PostTwitterMessage"))
                    s_appThread.Enqueue(() => SocialNetworking.TwitterManager.OnTweetSheetCompleted("PostSuccessful"));
            };
            FrontEnd.CatNaming.ShowWindowsKeyboard = (_text, _entered, _cancelled) => { s_keyboardText = _text; s_keyboardEntered = _entered; };
            Scenes.Register();
            Application.LoadLevel("BootScene");
            PlayerLoop.Step();
        }

        // Online with the game server at that address (the game's REST requests and country lookup go there, and the
        // Xbox Live service signs the local user in); offline with none.
        public static void SetServer(string _url)
        {
            Networking.Online.IsOnlineWin8 = () => _url != null;
            Networking.Rest.Config.ServerUrl = _url;
            if (_url != null)
                Networking.Geolocation.sServiceUrl = _url + "csv/";
            Microsoft.Xbox.Live.Connected = _url != null;
        }

        // The Xbox Live user that signs in and their friends' gamertags; the service's state is read from its file
        // beside the save.
        public static void SetGamertag(string _gamertag, string _friends)
        {
            Microsoft.Xbox.Live.Start(_gamertag, _friends, System.IO.Path.Combine(Windows.Storage.ApplicationData.LocalFolderPath, "XboxLive.txt"));
        }

        // The store's purchase page has closed and the game comes back: as the phone app did on resume, it tells the
        // store front how the purchase ended (1 bought, 2 not bought).
        static void Resume()
        {
            if (!WindowsRTXboxLivePlugin.XboxLivePlugin.IsProcessingPurchase())
                return;
            WindowsRTXboxLivePlugin.XboxLivePlugin.SetProcessingPurchase(false);
            ((InAppPurchase.InAppPurchaseManager)InAppPurchase.InAppPurchaseManagerBase.Instance).HandlePurchaseCallback(Microsoft.Xbox.Marketplace.MarketplaceService.OwnedAssets.Count > 0 ? 1 : 2);
        }

        // The game leaves: as the phone app did when the phone closed it, the game is told it pauses (it saves), and
        // its frame runs.
        static void Leave()
        {
            SceneCommonScript.OnApplicationPauseWP8(true);
            PlayerLoop.Step();
        }

        // What the phone's services hand back to the game's thread, run before the next frame.
        static readonly ConcurrentQueue<Action> s_appThread = new ConcurrentQueue<Action>();

        // Runs one command; false once the game has quit or on `quit`.
        public static bool Command(string _line, System.IO.TextWriter _out)
        {
            // The game's thread has no synchronization context, as the phone's app thread had none: a host's (a test
            // runner's) would take the game's awaits off its thread and wait on its async void methods.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            string[] words = _line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return true;
            }
            switch (words[0])
            {
                case "tap":
                    Vector2 at = Point(words, 1);
                    Input.QueueFrame(new Touch(0, at, Vector2.zero, TouchPhase.Began));
                    Input.QueueFrame(new Touch(0, at, Vector2.zero, TouchPhase.Ended));
                    return Run(3);
                case "swipe":
                    // The finger drawn through each point in turn, each stroke in eight moves.
                    const int steps = 8;
                    int strokes = (words.Length - 1) / 2 - 1;
                    Input.QueueFrame(new Touch(0, Point(words, 1), Vector2.zero, TouchPhase.Began));
                    for (int i = 1; i <= steps * strokes; ++i)
                    {
                        Vector2 from = Point(words, 1 + (i - 1) / steps * 2), to = Point(words, 3 + (i - 1) / steps * 2);
                        Input.QueueFrame(new Touch(0, Vector2.Lerp(from, to, ((i - 1) % steps + 1) / (float)steps), (to - from) / steps, i == steps * strokes ? TouchPhase.Ended : TouchPhase.Moved));
                    }
                    return Run(steps * strokes + 2);
                case "back":
                    FrontEnd.GUI.BackButtonPressed();
                    return Run(1);
                case "wait":
                    return Run(words.Length > 1 ? int.Parse(words[1], CultureInfo.InvariantCulture) : 1);
                case "type":
                    Action<string> entered = s_keyboardEntered;
                    if (entered == null)
                    {
                        _out.WriteLine("no keyboard is open");
                        return true;
                    }
                    s_keyboardEntered = null;
                    entered(_line.Trim().Length > 5 ? _line.Trim().Substring(5) : "");
                    return Run(1);
                case "look":
                    _out.Write(Look());
                    return true;
                case "quit":
                    Leave();
                    return false;
                default:
                    _out.WriteLine("commands: tap X Y | swipe X1 Y1 X2 Y2 ... | back | wait N | type TEXT | look | quit");
                    return true;
            }
        }

        // A point on the screen as `look` prints it, made a Unity touch position (y up).
        static Vector2 Point(string[] _words, int _first)
        {
            float x = float.Parse(_words[_first], CultureInfo.InvariantCulture);
            float y = float.Parse(_words[_first + 1], CultureInfo.InvariantCulture);
            return new Vector2(x, Screen.height - y);
        }

        static bool Run(int _frames)
        {
            for (int i = 0; i < _frames; ++i)
            {
                Action work;
                while (s_appThread.TryDequeue(out work))
                {
                    try { work(); }
                    catch (Exception e) { PlayerLoop.Exceptions.Add(e); Debug.LogException(e); }
                }
                PlayerLoop.Step();
                Resume();
                if (FrontEnd.GUI.Exit || PlayerLoop.QuitRequested)
                {
                    Console.Out.WriteLine("the game has quit");
                    Leave();
                    return false;
                }
            }
            return true;
        }

        // The active screen's name, then what the last frame drew: texts and images with their rectangles.
        public static string Look()
        {
            StringBuilder text = new StringBuilder();
            GUIEngine.GUIScreen screen = FrontEnd.GUI.ScreenManager.ActiveScreen;
            text.AppendLine("level " + Application.loadedLevelName + ", screen " + (screen == null ? "(none)" : screen.Name));
            if (s_keyboardEntered != null)
            {
                text.AppendLine("  keyboard \"" + s_keyboardText + "\"");
            }
            foreach (GUIEngine.GUIRenderer.DrawItem item in FrontEnd.GUI.Renderer.DrawItems)
            {
                if (item.Kind == GUIEngine.GUIRenderer.DrawKind.Quad || item.Rect.Width < 1f || item.Rect.Height < 1f)
                {
                    continue;
                }
                int degrees = ((int)Math.Round(item.Rotation * Mathf.Rad2Deg) % 360 + 360) % 360;
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, "  {0,-5} \"{1}\" at {2:0},{3:0} size {4:0}x{5:0}{6}",
                    item.Kind == GUIEngine.GUIRenderer.DrawKind.Text ? "text" : "image", item.Text, item.Rect.X, item.Rect.Y, item.Rect.Width, item.Rect.Height,
                    degrees == 0 ? "" : " rotated " + degrees));
            }
            // On the map's Home screen, the tappable objects on screen with the rectangles the camera projects their colliders to.
            foreach (GameObject place in Camera.main == null || screen != FrontEnd.GUI.HomeScreen ? new GameObject[0] : GameObject.FindGameObjectsWithTag("Tappable"))
            {
                Bounds box = place.collider.bounds;
                Vector3 a = Camera.main.WorldToScreenPoint(box.center - box.extents), b = Camera.main.WorldToScreenPoint(box.center + box.extents);
                float left = Mathf.Min(a.x, b.x), top = Screen.height - Mathf.Max(a.y, b.y), right = Mathf.Max(a.x, b.x), bottom = Screen.height - Mathf.Min(a.y, b.y);
                if (right > 0f && bottom > 0f && left < Screen.width && top < Screen.height)
                    text.AppendLine(string.Format(CultureInfo.InvariantCulture, "  place \"{0}\" at {1:0},{2:0} size {3:0}x{4:0}", place.name, left, top, right - left, bottom - top));
            }
            // Out of the map, what the main camera shows that a user taps or aims at: the cat, the balls and the coins, each
            // with the rectangle the camera projects its renderer's bounds to at their centre (a point where they have no size).
            foreach (GameObject thing in Camera.main == null || Application.loadedLevelName == "Map" ? new GameObject[0] : (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
            {
                Renderer shown = thing.GetComponentInChildren<Renderer>();
                if (thing.tag != "TheCat" && (shown == null || !shown.enabled || thing.tag != "BattingBall" && thing.GetComponent<ThrownObjectParams>() == null && thing.GetComponent<GameCodeShared.CoinEffectComponent>() == null))
                    continue;
                Bounds box = thing.tag == "TheCat" ? new Bounds(thing.transform.position, Vector3.zero) : shown.bounds;
                Transform eye = Camera.main.transform;
                Vector3 centre = Camera.main.WorldToScreenPoint(box.center);
                float width = 2f * Mathf.Abs(Camera.main.WorldToScreenPoint(box.center + eye.right * box.extents.x).x - centre.x);
                float height = 2f * Mathf.Abs(Camera.main.WorldToScreenPoint(box.center + eye.up * box.extents.y).y - centre.y);
                if (centre.z > 0f && centre.x + width * 0.5f > 0f && centre.x - width * 0.5f < Screen.width && centre.y + height * 0.5f > 0f && centre.y - height * 0.5f < Screen.height)
                    text.AppendLine(string.Format(CultureInfo.InvariantCulture, width < 1f ? "  thing \"{0}\" at {1:0},{2:0}" : "  thing \"{0}\" at {1:0},{2:0} size {3:0}x{4:0}",
                        thing.name, centre.x - width * 0.5f, Screen.height - centre.y - height * 0.5f, width, height));
            }
            return text.ToString();
        }
    }
}
