/*
 * Wraps Xbox Live sign-in, sign-out, leaderboard reads and score posts, plus store and games-app
 * launches, and reports outcomes through caller-supplied callbacks rather than return values.
 * Sign-in state lives in the signedIn flag, which SignIn sets and the SignedOut handler subscribed
 * in the constructor clears. A successful SignIn creates a new user wrapper and drops the cached
 * leaderboard service, boards and metadata so that the next fetch rebuilds them. GetLeaderboards
 * stores its failure callback in a field and then goes through LoadLeaderboards into
 * RequestLeaderboards, which fetches metadata and then each board in turn on a cancellable task.
 * The completion callback then pairs each board with its metadata name and rating column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Xbox;
using Microsoft.Xbox.Foundation;
using Microsoft.Xbox.Leaderboards;

using ILeaderboard = XboxLiveWrapper.ILeaderboard;
using Leaderboard = XboxLiveWrapper.Leaderboard;
using IUser = XboxLiveWrapper.IUser;
using User = XboxLiveWrapper.User;
using LeaderboardManager = GameCodeShared.LeaderboardManager;

namespace WindowsRTXboxLivePlugin
{
    /// <summary>
    /// Low-level wrapper for Microsoft Xbox API
    /// </summary>
    class XboxLiveInterface
    {
        /// <summary>
        /// Subscribes so that signedIn clears when the service raises SignedOut; this class never
        /// unsubscribes, so the handler stays attached for the object's lifetime.
        /// </summary>
        public XboxLiveInterface ()
        {
            XboxLIVEService.SignedOut += OnSignedOut;
        }

        // Each leaderboard query can have up to 30 results
        // http://developer.xboxlive.com/en-us/live/leaderboard/Pages/overview.aspx
        private const uint MAX_LEADERBOARD_RESULTS_RETURNED = 30;

        #region SignIn Error Codes
        /// <summary>
        /// HResult values that SignIn's switch matches against the caught exception;
        /// XboxLive_DuplicateUser has no case there, so it falls into the default branch and is
        /// rewritten after the switch.
        /// </summary>
        private const int SignIn_Cancelled = -2147023673;
        private const int SignIn_Offline = -2138701821;
        private const int SignIn_CanceledByUser = -2101608447;
        private const int SignIn_Required = -2101608446;
        private const int SignIn_ServiceUnavailable = -2101608445;
        private const int SignIn_InProgress = -2101608444;
        private const int SignIn_RetrievingPreview = -2101608443;
        private const int SignIn_InvalidProfile = -2101608442;
        private const int SignIn_Unabled = -2101608441;
        private const int SignIn_RequiredAuthentication = -2101608440;
        private const int SignIn_Timeout = -2101608439;
        private const int SignIn_InsufficientPrivilege = -2101608438;
        private const int SignIn_Suspended = -2101608437;
        private const int SignIn_CountryInvalid = -2101608436;
        private const int SignIn_Banned = -2101608435;
        private const int XboxLive_DuplicateUser = -2101608434;
        #endregion

        #region SignIn

        /// <summary>
        /// Returns with no callback at all if a sign in is already running. If already signed in,
        /// it clears the Store and Profile cache groups and reports success without contacting the
        /// service. Otherwise it awaits the service and maps any failure's HResult to a localized
        /// message.
        /// </summary>
        public async void SignIn (Action successCallback, Action<int, string> failureCallback)
        {
            if (signInInProgress)
            {
                return;
            }

            if (signedIn)
            {
                XboxLIVEService.InvalidateCacheGroup(CacheGroup.Store);
                XboxLIVEService.InvalidateCacheGroup(CacheGroup.Profile);

                successCallback();
                return;
            }

            // Set before the await so that overlapping calls hit the early return above; it is
            // cleared only after the success or failure callback has returned.
            signInInProgress = true;

            int resultCode = 0;
            string resultText = string.Empty;

            try
            {
                await XboxLIVEService.SignInAsync();
                user = new User(new Microsoft.Xbox.User());
                // Dropping these forces a rebuild for the new user: LoadLeaderboards and
                // UpdateLeaderboardScore create a new service when it is null.
                leaderboardService = null;
                titleLeaderboards = null;
                leaderboardMetadata = null;
                signedIn = true;
            }
            catch (Exception ex)
            {
                resultText = string.Empty;

                // For example, an exception whose HResult equals SignIn_Offline yields the
                // no-internet message, while an unmatched code yields the generic error message.
                resultCode = ex.HResult;
                switch (resultCode)
                {
                    case SignIn_Cancelled:
                        resultText = null;
                        break;
                    case SignIn_CanceledByUser:
                        // A cancelled sign in reports a null text so that callers can tell it apart from a failure.
                        resultText = null;
                        break;
                    case SignIn_Offline:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_NoInternet_Message);
                        break;
                    case SignIn_Required:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_NoInternet_Message);
                        break;
                    case SignIn_ServiceUnavailable:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_ServiceUnavailable_Message);
                        break;
                    case SignIn_InProgress:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_NoInternet_Message);
                        break;
                    case SignIn_RetrievingPreview:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_NoInternet_Message);
                        break;
                    case SignIn_InvalidProfile:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_InvalidProfile_Message);
                        break;
                    case SignIn_Unabled:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_ServiceUnavailable_Message);
                        break;
                    case SignIn_RequiredAuthentication:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_NoInternet_Message);
                        break;
                    case SignIn_Timeout:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_NoInternet_Message);
                        break;
                    case SignIn_InsufficientPrivilege:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_InsufficientPrivilege_Message);
                        break;
                    case SignIn_Suspended:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_Suspended_Message);
                        break;
                    case SignIn_CountryInvalid:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_InsufficientPrivilege_Message);
                        break;
                    case SignIn_Banned:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_Suspended_Message);
                        break;
                    default:
                        resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_GenericError_Message);
                        break;
                }
            }

            // Both paths meet here after the try/catch, so cache invalidation and the callback run
            // outside the exception handler.
            if (signedIn)
            {
                XboxLIVEService.InvalidateCacheGroup(CacheGroup.Store);
                XboxLIVEService.InvalidateCacheGroup(CacheGroup.Profile);

                successCallback();
            }
            else
            {
                // Change the result text on a DuplicateUser error to be more meaningful 
                //   (Microsoft has their own multiple User Handling system which can get confused).
                if (resultCode == XboxLive_DuplicateUser)
                {
                    resultText = ResourceLoader.GetStringById(StringId.UI_SignIn_DuplicateUser_Message);
                }

                // Receives the raw HResult plus the text, which is null for the two cancellation
                // codes.
                failureCallback(resultCode, resultText);
            }

            signInInProgress = false;
        }
        #endregion

        #region SignOut
        /// <summary>
        /// Does nothing and calls no callback when not signed in. Any exception from cache
        /// invalidation or SignOutAsync becomes a failure. signedIn is not changed here; only
        /// OnSignedOut clears it.
        /// </summary>
        public async void SignOut (Action onSuccess, Action onFailure)
        {
            if (!signedIn)
            {
                return;
            }

            var wasSuccessful = false;
            try
            {
                XboxLIVEService.InvalidateCacheGroup(CacheGroup.General);
                await XboxLIVEService.SignOutAsync();

                wasSuccessful = true;
            }
            catch (Exception)
            {
            }

            if (wasSuccessful && onSuccess != null)
            {
                onSuccess();
            }
            else if (onFailure != null)
            {
                onFailure();
            }
        }
        #endregion

        #region SignedIn State

        public bool IsSignedIn ()
        {
            return signedIn;
        }

        /// <summary>
        /// Clears only the flag; the user and leaderboard fields are kept, but GetUser hides the
        /// user while the flag is false.
        /// </summary>
        public void OnSignedOut (object sender, SignedOutEventArgs e)
        {
            signedIn = false;
        }

        public IUser GetUser ()
        {
            if (signedIn)
            {
                return user;
            }
            return null;
        }
        #endregion

        #region Leaderboards

        /// <summary>
        /// Reuses an existing service but always starts a fresh, empty board list, then requests
        /// boards with a single attribute value. Exceptions reaching this catch are swallowed, so
        /// the completion callback does not run and GetLeaderboards' catch never sees them.
        /// </summary>
        async Task LoadLeaderboards(Action _onComplete)
        {
            if (!signedIn)
            {
                return;
            }

            try
            {
                if (leaderboardService == null)
                {
                    leaderboardService = new LeaderboardService();
                }
                titleLeaderboards = new List<Microsoft.Xbox.Leaderboards.Leaderboard>();

                List<uint> attributes = new List<uint>();

                attributes.Add(1);

                await RequestLeaderboards(attributes, _onComplete);
            }
            catch (Exception)
            {
                // Eat any exceptions that Xbox Live throws - this just means Live currently has an error
                // and we'll try again later
            }
        }

        /// <summary>
        /// Each call replaces the token source without cancelling the previous one. StartNew with
        /// an async lambda yields a nested task, and Unwrap makes the returned task finish only
        /// when the whole fetch is done. It relies on leaderboardService and titleLeaderboards
        /// already being set, which LoadLeaderboards does.
        /// </summary>
        public Task RequestLeaderboards(List<uint> _attributes, Action _onComplete)
        {
            cancelationTokenSource = new CancellationTokenSource();
            var token = cancelationTokenSource.Token;
            return Task.Factory.StartNew(async () =>
            {
                try
                {
                    // Boards are requested in this order, so titleLeaderboards follows it, minus
                    // any board that failed.
                    uint[] leaderboardIds = new uint[] 
                    { 
                        (uint)LeaderboardManager.ID.XP,
                        (uint)LeaderboardManager.ID.Skipping,
                        (uint)LeaderboardManager.ID.Disc,
                        (uint)LeaderboardManager.ID.LargeBall,
                        (uint)LeaderboardManager.ID.Agility,
                        (uint)LeaderboardManager.ID.SmallBall
                    };

                    // Fetched once per request; GetLeaderboards' completion callback looks up each
                    // board's name and rating column here.
                    leaderboardMetadata = await leaderboardService.GetLeaderboardsAsync();

                    foreach (uint id in leaderboardIds)
                    {
                        // Checked before each request, so cancellation stops after the current
                        // request finishes, and neither the completion nor the failure callback
                        // runs.
                        if (token.IsCancellationRequested)
                        {
                            return;
                        }
                        try
                        {
                            // Each request starts at index 0 and asks for at most
                            // MAX_LEADERBOARD_RESULTS_RETURNED entries.
                            titleLeaderboards.Add(await leaderboardService.GetLeaderboardAsync(0, MAX_LEADERBOARD_RESULTS_RETURNED, id, true, _attributes, null));
                        }
                        catch (Exception)
                        {
                            // If we're unable to retrieve a leaderboard, then report the failure
                            onLeaderboardFetchFailure();
                        }
                    }

                    if (token.IsCancellationRequested)
                    {
                        return;
                    }
                    _onComplete();
                }
                catch (Exception)
                {
                    // Also catches exceptions thrown by _onComplete. If First in GetLeaderboards
                    // finds no metadata with a matching id, the failure callback runs instead of
                    // onSuccess.
                    onLeaderboardFetchFailure();
                }
            }, token).Unwrap();
        }

        public void CancelXboxLiveAsyncOperations()
        {
            // Does nothing before the first request. It only signals the most recent request's
            // token.
            cancelationTokenSource?.Cancel();
        }

        /// <summary>
        /// Stores onFailure in a shared field before the signed-in check. A later call replaces it,
        /// so a fetch that is still running reports failures to the newest caller's callback.
        /// </summary>
        public async void GetLeaderboards(Action<List<ILeaderboard>> onSuccess, Action onFailure)
        {
            onLeaderboardFetchFailure = onFailure;

            if (!signedIn)
            {
                onFailure();
                return;
            }

            try
            {
                await LoadLeaderboards(() =>
                {
                    List<ILeaderboard> leaderboards = new List<ILeaderboard>();

                    // Wrappers follow titleLeaderboards order. Each one takes its display name and
                    // rating column from the metadata entry with the same LeaderboardId.
                    for (int i = 0, count = titleLeaderboards.Count; i < count; ++i)
                    {
                        var boardValue = new Leaderboard(titleLeaderboards[i]);
                        var metadata = leaderboardMetadata.Items.First(item => item.LeaderboardId == titleLeaderboards[i].Metadata.LeaderboardId);

                        boardValue.InternalMetadata.LeaderboardName = metadata.LeaderboardName;
                        boardValue.InternalMetadata.RatingColumnName = metadata.RatingColumnName;

                        leaderboards.Add(boardValue);
                    }

                    onSuccess(leaderboards);
                });
            }
            catch (Exception)
            {
                onFailure();
            }
        }

        /// <summary>
        /// Fire-and-forget post using BestResultAlways aggregation. It returns silently when signed
        /// out and swallows service errors, so the caller never learns whether the score was
        /// recorded.
        /// </summary>
        public async void UpdateLeaderboardScore(LeaderboardManager.ID leaderboardId, long score)
        {
            if (!signedIn)
            {
                return;
            }

            if (leaderboardService == null)
            {
                leaderboardService = new LeaderboardService();
            }

            try
            {
                await leaderboardService.PostResultAsync((uint)leaderboardId, LeaderboardAggregation.BestResultAlways, score);
            }
            catch (Exception)
            {
                // Eat any exceptions that Xbox Live throws - this just means Live currently has an error
                // and we'll try again later if/when necessary.
            }
        }
        #endregion

        #region OEMPurchase
        /// <summary>
        /// Requests the "OEMFreePurchase" product with the receipt flag set. Any exception,
        /// whatever its cause, goes to onFailure, and the sign-in state is not checked.
        /// </summary>
        public async void ActivateOem(Action onSuccess, Action onFailure)
        {
            try
            {
                await Windows.ApplicationModel.Store.CurrentApp.RequestProductPurchaseAsync("OEMFreePurchase", true);
                onSuccess();
            }
            catch (Exception)
            {
                onFailure();
            }
        }
        #endregion

        #region Game Clip

        public async void ShowXboxGamesApp()
        {
            // Opens the Xbox games app at its Gallery view.
            await XboxLIVEService.ShowGamesApplicationAsync(LaunchAction.Gallery);
        }
        #endregion

        #region Winstore Redirect
        public void ShowAppInStore()
        {
            Microsoft.Phone.Tasks.MarketplaceDetailTask detailsTask = new Microsoft.Phone.Tasks.MarketplaceDetailTask();
            // Reads the ProductID attribute of the App element in WMAppManifest.xml and opens that
            // app's details page in the store.
            string productId = System.Xml.Linq.XElement.Load("WMAppManifest.xml").Descendants("App").Select(manifest => manifest).SingleOrDefault().Attribute("ProductID").Value;
            detailsTask.ContentIdentifier = productId;
            detailsTask.ContentType = Microsoft.Phone.Tasks.MarketplaceContentType.Applications;
            detailsTask.Show();
        }
        #endregion

        #region Signin Variables
        /// <summary>
        /// Is the user signed in or not.
        /// </summary>
        bool signedIn = false;
        /// <summary>
        /// Is a sign in operation in progress or not.
        /// </summary>
        bool signInInProgress = false;

        /// <summary>
        /// Replaced on each successful sign in; GetUser returns it only while signedIn is true.
        /// </summary>
        User user;
        #endregion

        #region Leaderboard Variables
        LeaderboardService leaderboardService;
        /// <summary>
        /// Set to a fresh list by LoadLeaderboards, filled by RequestLeaderboards, and set to null
        /// on sign in.
        /// </summary>
        List<Microsoft.Xbox.Leaderboards.Leaderboard> titleLeaderboards;
        LeaderboardMetadataCollection leaderboardMetadata;
        CancellationTokenSource cancelationTokenSource;
        /// <summary>
        /// Set by GetLeaderboards and invoked from inside RequestLeaderboards' task on any fetch
        /// error.
        /// </summary>
        Action onLeaderboardFetchFailure;
        #endregion
    }
}
