/*
 * Wraps the game's server calls in one static facade: each public method checks the online and
 * signed-in state, issues a RestApi request, and sends the reply to GameState, DailyChallenge, the
 * notification manager or a popup. Sign-in is a chain of steps. If no server time is known,
 * GetTime records the server's tuning version first. Login follows, and on success gifts are
 * applied, tuning is downloaded when the local copy is older, stats are sent and the stored
 * success callback fires. The callbacks given to SignIn are kept in static fields, so the
 * asynchronous steps and a re-login after registration can reach them. Periodic actions are
 * throttled by pairs of last-time and wait-time fields.
 */
using FrontEnd;
using GameCodeShared;
using GUIEngine;
using Networking.Rest;
using SocialNetworking;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XboxLiveWrapper;

namespace Networking
{
    public static class Online
    {
        /// <summary>
        /// Supplied from outside; IsOnline invokes it, so it must be assigned before any online
        /// check runs while ForceOffline has not been called, because the &amp;&amp; short-circuits
        /// and skips the delegate once the flag is set.
        /// </summary>
        public static System.Func<bool> IsOnlineWin8;

        /// <summary>
        /// Nothing in this class clears the flag, so after this call IsOnline stays false and every
        /// method gated on it takes its offline branch.
        /// </summary>
        public static void ForceOffline()
        {
            s_forceOffline = true;
        }

        /// <summary>
        /// bool IsOnline so that when redering the UI we know that we can't do any of the online stuff.
        /// </summary>
        public static bool IsOnline
        {
            get { return s_forceOffline == false && IsOnlineWin8(); }
        }

        /// <summary>
        /// Several methods below pair this with IsOnline and fall back to TrySignIn when it is
        /// false.
        /// </summary>
        public static bool IsSignedIn
        {
            get { return RestApi.Instance.IsLoggedIn; }
        }

        public static DateTime ServerDateTime
        {
            get { return RestApi.Instance.ServerDateTime; }
        }

        public static bool IsTuningUpdated
        {
            // Integer division drops the last two digits of the local version before comparing
            // with the version from GetTime. For example, local 1203 gives 12, which counts as
            // updated when the server reported 12 or less. While sTuningVersion is still 0, any
            // loaded tuning passes.
            get { return GameState.Tuning != null && ( GameState.Tuning.m_tuningVersion / 100 >= sTuningVersion ); }
        }

        static uint GetCurrentTuningVersion()
        {
            // Reports 0 when no tuning is loaded, and UpdateTuning sends that to the server as the
            // current version.
            return (GameState.Tuning != null) ? GameState.Tuning.m_tuningVersion : 0u;
        }

        static uint GetClientVersion()
        {
            return 2u;
        }

        /// <summary>
        /// Uses the identity from Config instead of a platform user and does nothing offline.
        /// Unlike SignIn it does not set sLoginSuccess or sLoginFailure, so whatever callbacks an
        /// earlier SignIn stored are the ones the chain will invoke.
        /// </summary>
        public static void Startup()
        {
            Debug.Log("Online.StartupFlow()");

            if (IsOnline)
            { 
                RestApi.Instance.GetTime(response =>
                    {
                        OnGetTimeForLogInSuccess(response, Config.Instance.FakeUserId, Config.Instance.FakeUserName);
                    },
                    error =>
                    {
                        OnLogInFailure(error, Config.Instance.FakeUserId, Config.Instance.FakeUserName);
                    });
            }
        }

        /// <summary>
        /// The callbacks are stored before any request is made, so a later call replaces them even
        /// while an earlier request is in flight. _first reaches Login only on the direct path; the
        /// GetTime path always logs in with false.
        /// </summary>
        public static void SignIn(ulong userId, string userName, bool _first, Action success, Action failure)
        {
            string log = String.Format("Online.SignIn({0},{1},{2})", userId, userName, _first);
            Telemetry.TManager.Instance.SaveToLogFile(log);

            Debug.Log(log);

            sLoginSuccess = success;
            sLoginFailure = failure;

            if (RestApi.Instance.HasServerTime)
            {
                // Kept for ReceiveGifts, which later logs in again with this id to poll for gifts.
                sUserId = userId;

                RestApi.Instance.Login(userId, _first, OnLogInSuccess,
                    error =>
                    {
                        OnLogInFailure(error, userId, userName);
                    });
            }
            else
            {
                RestApi.Instance.GetTime(response =>
                    {
                        OnGetTimeForLogInSuccess(response, userId, userName);
                    },
                    error =>
                    {
                        OnLogInFailure(error, userId, userName);
                    });
            }
        }

        public static void TrySignIn(Action success, Action failure)
        {
            // Allows one attempt per sLoginWaitTime (two minutes); the field starts two minutes in
            // the past so the first call passes. The timestamp is taken before the user check, so
            // an attempt with no platform user still uses up the window, and calls inside it fail
            // at once.
            if (DateTime.UtcNow - sLoginLastTime > sLoginWaitTime)
            {
                sLoginLastTime = DateTime.UtcNow;  

                // The platform user supplies the id and gamertag for SignIn.
                IUser user = XboxLiveManager.Get().GetUser();
                if (user != null)
                {
                    Debug.Log(string.Format("Online.TrySignIn()"));

                    ulong userId = user.Identity.Xuid;
                    string userName = user.Identity.Gamertag;
                           
                    SignIn(userId, userName, false, success, failure);
                }
                else
                {
                    if (failure != null)
                        failure();
                }
            }
            else
            {
                if( failure != null)
                    failure();
            }
        }

        /// <summary>
        /// Fetches tuning without signing in; with null callbacks, the result only lands through
        /// GameState.SaveDownloadedTuning. When GetTime is needed first, its tuning version is
        /// recorded, and a GetTime error is ignored, so no tuning request is made.
        /// </summary>
        public static void GetAnonTuning()
        {
            if (RestApi.Instance.HasServerTime)
            {
                UpdateTuning(null, null);
            }
            else
            {
                RestApi.Instance.GetTime(response =>
                    {
                        sTuningVersion = response.TuningVersion;
                        UpdateTuning(null, null);
                    },
                        error =>
                    {
                    });
            }
 
        }

        /// <summary>
        /// Serves both the anonymous fetch and the login chain; the downloaded data is saved into
        /// GameState before success runs.
        /// </summary>
        public static void UpdateTuning(Action success, Action failure)
        {
            RestApi.Instance.GetTuningFile(GetClientVersion(), GetCurrentTuningVersion(),
                response =>
                {
                    GameState.SaveDownloadedTuning(response.data);

                    if (success != null)
                        success();
                },
                error =>
                {
                    if (failure != null)
                        failure();
                });
        }

        /// <summary>
        /// Polling reuses Login with the stored user id, and OnReceiveGifts compares the returned
        /// totals with the recorded ones. It runs at most once every six minutes and has no failure
        /// handler.
        /// </summary>
        public static void ReceiveGifts()
        {
            if (IsOnline && IsSignedIn)
            {
                if (DateTime.UtcNow - sGiftLastTime > sGiftWaitTime)
                {
                    sGiftLastTime = DateTime.UtcNow;
                    RestApi.Instance.Login(sUserId, false, OnReceiveGifts, null);
                }
            }
        }

        /// <summary>
        /// Both outcomes are reported to GameState: the response data on success, "Failed" on a
        /// request error, and "Not logged in" when offline or signed out.
        /// </summary>
        public static void UploadSaveFile(byte[] saveFile)
        {
            if (IsOnline && IsSignedIn)
            {
                if (IsSignedIn)
                {
                    RestApi.Instance.PutSaveFile(saveFile,
                        response =>
                        {
                            GameState.OnUploadSaveSuccess(response.Data);
                        },
                        error =>
                        {
                            GameState.OnUploadSaveFailed("Failed");
                        });
                }
                else
                {
                    TrySignIn(() => { UploadSaveFile(saveFile); }, () => { GameState.OnUploadSaveFailed("Not logged in"); });
                }
            }
            else
            {
                GameState.OnUploadSaveFailed("Not logged in");
            }
        }

        /// <summary>
        /// When online but signed out, tries to sign in and calls itself again on success. Because
        /// TrySignIn is throttled, a second attempt within two minutes shows the offline popup
        /// instead. The popup text key depends on UseIOSGameCenter.
        /// </summary>
        public static void DownloadSaveFile()
        {
            if (IsOnline)
            {
                if (IsSignedIn)
                {
                    RestApi.Instance.GetSaveFile(
                        response =>
                        {                          
                            GameState.OnSaveDownloaded(response.SaveFile);
                        },
                        error =>
                        {
                            OnFailDownload(error);
                        });
                }
                else
                {
                    TrySignIn(() => { DownloadSaveFile(); }, () => 
                        {
                            Popup.ShowPopup(() => FrontEnd.GUI.BuildPopup(FrontEnd.GUI.Local(SocialNetworking.XboxLiveManager.UseIOSGameCenter ? "SYSTEM_OFFLINE_GC" : "SYSTEM_OFFLINE"), null, false));
                        });
                }
            }
            else
            {
                Popup.ShowPopup(() => FrontEnd.GUI.BuildPopup(FrontEnd.GUI.Local(SocialNetworking.XboxLiveManager.UseIOSGameCenter ? "SYSTEM_OFFLINE_GC" : "SYSTEM_OFFLINE"), null, false));
                
            }
        }

        /// <summary>
        /// The connect-failure text is the default, and only the exact code string "424" selects
        /// the no-save message.
        /// </summary>
        static void OnFailDownload(WWWError error)
        {
            string message = "SYSTEM_SERVER_CONNECT_FAILED";

            if (error.Code == "424") // User hasn't uploaded a save file
            {
                message = "GUI_Download_Save_Fail_Message";
            }
            
            Popup.ShowPopup(() => FrontEnd.GUI.BuildPopup(FrontEnd.GUI.Local(message), null, false));
        }

        public static void UploadStageFile()
        {

        }

        /// <summary>
        /// The timestamp and dirty flag are reset as soon as the request is issued, not in its
        /// callbacks. A failed send therefore only logs an error, and the profile is not sent again
        /// until it is marked dirty.
        /// </summary>
        public static void UpdateProfile()
        {
            if (IsOnline && IsSignedIn)
            {
                RestApi.Instance.SetProfile(
                     success =>
                     {
                         Debug.Log("Sent Profile OK");
                     },
                     failure =>
                     {
                         Debug.LogError("Error when sending profile data:" + failure.Message);
                     });

                sUserProfileUpdatedLastTime = DateTime.UtcNow;
                sUserProfileDirty = false;
            }
        }

        public static void UpdateProfileByTime()
        {
            // Sends only when the profile is dirty and more than two minutes have passed since the
            // last send. For example, marked dirty at 10:00:30 after a send at 10:00:00, it waits
            // until a call after 10:02:00.
            if (sUserProfileDirty && DateTime.UtcNow - sUserProfileUpdatedLastTime > sUserUpdateWaitTime)
            {
                UpdateProfile();
            }
        }

        /// <summary>
        /// Marks the profile as pending for UpdateProfileByTime; it sends nothing by itself.
        /// </summary>
        public static void SetUserProfileDirt()
        {
            sUserProfileDirty = true;
        }

        public static bool IsUserProfileDirty()
        {
            return sUserProfileDirty;
        }

        public static void GetDailyChallenge(int _override)
        {
            // Set before any check; the branches below report back through SetChallengeData or
            // OnServerConnectionError. _override is passed unchanged to GetChallengePack.
            DailyChallenge.waitingForData = true;

            if (Online.IsOnline)
            {
                if (Online.IsSignedIn)
                {
                    RestApi.Instance.GetChallengePack(_override,
                            response =>
                            {
                                DailyChallenge.SetChallengeData(response.Xml);
                            },
                            error =>
                            {
                                DailyChallenge.OnServerConnectionError(error.Message);
                            });
                }
                else
                {
                    TrySignIn(() => { GetDailyChallenge(_override); }, 
                            () => 
                            {
                                DailyChallenge.OnServerConnectionError("Not signed in.");
                            });
                }
            }
            else
            {
                DailyChallenge.OnServerConnectionError("Not signed in.");
            }
        }

        public static void GetDailyChallengeFriendCount(int challengeId)
        {
            if (Online.IsOnline && Online.IsSignedIn)
            {
                // Only the number of friends in the response is used; with no failure handler, an
                // error leaves DailyChallenge without a count.
                RestApi.Instance.GetChallengeResults(challengeId, FriendManager.Get().GetFriendIds(),
                        response =>
                        {
                            DailyChallenge.SetFriendCompleteCount((uint)response.Friends.Count);
                        },
                        null);
            }
        }

        static void OnGetDailyChallengeFriendRewards(GetChallengeResultsResponse response)
        {
            // Takes the front pending entry to be the one whose results were requested. Awards are
            // computed from the friend count and that entry's money and xp, and a notification is
            // added only when at least one award is non-zero.
            PackChallengeHistory history = GameState.PackChallengePending[0];
            int completeCount = response.Friends.Count;

            int awardGems = DailyChallenge.CalculateFriendsGems(completeCount);
            int awardMoney = DailyChallenge.CalculateFriendsGold((int)history.Money, completeCount);
            int awardXp = DailyChallenge.CalculateFriendsXp((int)history.Xp, completeCount);

            if (awardGems != 0 || awardMoney != 0 || awardXp != 0)
            {
                // Add notification
                NotificationData data = new NotificationData();
                data.Date = DateTime.UtcNow.Date;
                data.Data.Type = "PackChallengeAward";
                data.Data.TitleString = "Social9_Title";
                data.Data.Message.Text = "Social9";
                data.Data.Message.Param.Add(awardGems.ToString());
                data.Data.Message.Param.Add(awardMoney.ToString());
                data.Data.Message.Param.Add(awardXp.ToString());
                data.Data.ImageName = "GUI_DailyNews_PackChallenges";
                data.Data.TypeParamList.Add(awardGems.ToString());
                data.Data.TypeParamList.Add(awardMoney.ToString());
                data.Data.TypeParamList.Add(awardXp.ToString());
                GameState.Notifications.Add(data);
                NotificationManager.Instance.ShowNewNotificationInNotifier = true;
                NotificationManager.Instance.CheckForReadNotifications();
            }

            // The entry is removed before the next call, so each reply moves the chain on.
            // Requests then go one at a time until the list empties or the front entry is not yet
            // due.
            GameState.PackChallengePending.RemoveRange(0, 1);
            GetDailyChallengeFriendRewards();
        }

        // bulk chek of friends rewards
        public static void GetDailyChallengeFriendRewards()
        {
            GetDailyChallengeFriendRewards(DateTime.UtcNow);
        }

        /// <summary>
        /// Entries older than 29 days are dropped only from the front of the list, and the scan
        /// stops at the first recent entry. Passing now explicitly lets the cutoff and the due
        /// check use one fixed time.
        /// </summary>
        public static void GetDailyChallengeFriendRewards(DateTime now)
        {
            if (Online.IsOnline && Online.IsSignedIn)
            {
                PackChallengeHistory next = null;
                while (GameState.PackChallengePending.Count > 0)
                {
                    PackChallengeHistory history = GameState.PackChallengePending[0];

                    // Cutoff of 29 days from today.
                    if (history.DateTime < now.AddDays(-29))
                    {
                        GameState.PackChallengePending.RemoveRange(0, 1);
                    }
                    else
                    {
                        next = history;
                        break;
                    }
                }

                // If the next day is passed then go and get the result.
                if (next != null && next.DateTime < now.Date)
                {
                    // The challenge id is the day of month of the entry's date; for example, an
                    // entry from the 14th asks for challenge 14. Only entries dated before today's
                    // midnight are requested, so today's entry waits.
                    int challengeId = next.DateTime.Day;
                    // With no failure handler, an error leaves the entry pending and the chain
                    // stops until this method is called again.
                    RestApi.Instance.GetChallengeResults(challengeId, FriendManager.Get().GetFriendIds(), OnGetDailyChallengeFriendRewards, null);
                }
            }
        }

        /// <summary>
        /// Fire-and-forget: null callbacks, and if signing in fails nothing is reported. Offline,
        /// nothing is sent.
        /// </summary>
        public static void PutDailyChallengeResults(int challengeId, uint score)
        {
            if (Online.IsOnline)
            {
                if (Online.IsSignedIn)
                {
                    RestApi.Instance.PutChallengeResults(challengeId, score, null, null);
                }
                else
                {
                    TrySignIn(() => { PutDailyChallengeResults(challengeId, score); }, null);
                }
            }
            
        }

        // Gets the daily challenge results for comparison with a specific friend/user.
        public static void GetDailyChallengeResults(int challengeId, ulong[] friendIds)
        {
            if (Online.IsOnline && Online.IsSignedIn)
            {
                // Replies go straight to LeaderboardManager. When offline or signed out, its
                // failure handler is called with null, so that handler has to accept a null error.
                RestApi.Instance.GetChallengeResults(challengeId, friendIds, 
                        GameCodeShared.LeaderboardManager.Get().OnGetDailyChallengeResultsSuccess, 
                        GameCodeShared.LeaderboardManager.Get().OnGetDailyChallengeResultsFailed);
            }
            else
            {
                GameCodeShared.LeaderboardManager.Get().OnGetDailyChallengeResultsFailed(null);
            }
        }

        /////////////////////////////////////////////////
        //                Comms               //
        /////////////////////////////////////////////////
        public static void GetNews()
        {
            if (Online.IsOnline && Online.IsSignedIn)
            {
                // The notice request waits for the country code. The literal reply "No notice
                // found" is dropped, while a request error passes an empty string to
                // NewsfeedReceived.
                Geolocation.Request(countryCode =>
                {
                    RestApi.Instance.GetNotice(countryCode,
                            response =>
                            {
                                if (response.Xml != "No notice found")
                                    NotificationManager.Instance.NewsfeedReceived(response.Xml);
                            },
                            error =>
                            {
                                NotificationManager.Instance.NewsfeedReceived(string.Empty);
                            });
                });
            }
        }

        public static void SendStats()
        {
            if (Online.IsOnline && Online.IsSignedIn)
            {
                IUser user = XboxLiveManager.Get().GetUser();
                if (user != null)
                {
                    // The request is built inside the geolocation callback, so every value is read
                    // when the country code arrives, not when SendStats was called.
                    Geolocation.Request(countryCode =>
                        {
                            Request<StatsCollect, StatsCollectRequest, StatsCollectResponse>.Send(
                                new StatsCollectRequest
                                {
                                    UserId = RestApi.ConvertUserID(user.Identity.Xuid),
                                    Os = "WinPhone",
                                    OsVersion = "8",
                                    Device = SystemInfo.deviceModel,
                                    Country = countryCode,
                                    Language = Application.systemLanguage.ToString(),
                                    Friends = (uint)FriendManager.Get().GetFriends().Count,
                                    Xp = GameState.GetXPTotal(),
                                    AnimalTotal = (uint)GameState.CubDataStore.NumberOfOwnedCubs(),
                                    GemsBought = GameState.TotalGemsBought,
                                    MoneyBought = GameState.TotalCoinsBought,
                                    GemsSpent = GameState.TotalGemsSpent,
                                    MoneySpent = GameState.TotalCoinsSpent,
                                    tune = GameState.Tuning.m_tuningVersion,
                                    rev = 100
                                },
                                null, null);

                            // Updated once the send is issued, whatever its outcome, which
                            // restarts the six-hour wait in SendStatsByTime.
                            sSendStatsLastTime = DateTime.UtcNow;
                        });
                }
            }
        }

        public static void SendStatsByTime()
        {
            // Sends at most once per 360 minutes. The timestamp only advances inside SendStats'
            // geolocation callback, so while offline or signed out each call tries again.
            if (DateTime.UtcNow - sSendStatsLastTime > sSendStatsWaitTime)
            {
                SendStats();
            }
        }

        /// <summary>
        /// Each of the three calls has its own throttle or guard, so this can be called often.
        /// </summary>
        public static void SendAllTimeBase()
        {
            UpdateProfileByTime();
            SendStatsByTime();
            ReceiveGifts();
        }

        static void OnLogInSuccess(LoginResponse response)
        {
            Debug.Log("Online.OnLogInSuccess()");

            // Gifts are applied from the login response before anything else.
            OnReceiveGifts(response);

            // If the local tuning is current, stats are sent and success fires at once. Otherwise
            // tuning is downloaded first, and a tuning failure reports the whole sign-in as failed
            // even though Login succeeded.
            if (IsTuningUpdated)
            {
                SendStats();

                if (sLoginSuccess != null)
                    sLoginSuccess();
            }
            else
            {
                UpdateTuning(
                    () =>
                    {
                        SendStats();

                        if (sLoginSuccess != null)
                            sLoginSuccess();
                    },
                    () =>
                    {
                        if (sLoginFailure != null)
                            sLoginFailure();
                    });
            }
        }

        static void OnGetTimeForLogInSuccess(GetTimeResponse response, ulong userId, string userName)
        {
            Debug.Log("Online.OnGetTimeForLogInSuccess()");

            // Recorded for IsTuningUpdated, which OnLogInSuccess checks after the login below.
            sTuningVersion = response.TuningVersion;

            sUserId = userId;

            RestApi.Instance.Login(userId, false, OnLogInSuccess,
                error =>
                {
                    OnLogInFailure(error, userId, userName);
                });
        }

        /// <summary>
        /// On code 423, sTryToRegister alternates between calls. The first 423 registers the user,
        /// and registration success signs in again with _first true. If that login also gets 423,
        /// the flag is now true, so failure is reported and the flag goes back to false. A
        /// registration error is only logged and sLoginFailure is not called. Codes 500 and 450
        /// show the banned popup before failure is reported.
        /// </summary>
        static void OnLogInFailure(WWWError error, ulong userId, string userName)
        {
            Debug.LogWarning("Online.OnLogInFailure()");
 
            string message = "'" + error.Code + "'\n" + error.Message;

            Debug.LogWarning(message);

            Telemetry.TManager.Instance.SaveToLogFile(message);

            if (error.Code.Trim() == "423") // Not Found
            {
                if (sTryToRegister == false)
                {
                    string log = string.Format("Online.OnLogInFailure(): Trying to register user {0},{1}", userId, userName);

                    Telemetry.TManager.Instance.SaveToLogFile(log);

                    Debug.Log(log);

                    RestApi.Instance.RegisterUser(userId, userName,
                        response =>
                        {
                            OnRegisterUserSuccess(response, userId, userName);
                        },
                        error2 =>
                        {
                            string message2 = "RegisterUser failure: '" + error2.Code + "'\n" + error2.Message;

                            Debug.LogWarning(message2);

                            Telemetry.TManager.Instance.SaveToLogFile(message2);
                        });
                }
                else
                {
                    if( sLoginFailure != null)
                        sLoginFailure();
                }

                // The toggle runs on both branches, so successive 423 replies alternate between
                // registering and reporting failure.
                sTryToRegister = !sTryToRegister;
            }
            else
            {
                if (error.Code.Trim() == "500" || error.Code.Trim() == "450") // Banned
                {
                    Popup.ShowPopup(() => FrontEnd.GUI.BuildPopup(FrontEnd.GUI.Local("NOTICE_USER_BANNED"), null, false));
                }

                if (sLoginFailure != null)
                    sLoginFailure();

            }
        }

        static void OnRegisterUserSuccess(RegisterUserResponse response, ulong userId, string userName)
        {
            Debug.Log("Online.OnRegisterUserSuccess()");

            Telemetry.TManager.Instance.SaveToLogFile(String.Format("Online.OnRegisterUserSuccess({0},{1})", userId, userName));
            // Passes the stored callbacks back into SignIn, which stores them again, with _first
            // true. The new login takes the direct path when RestApi reports server time.
            SignIn(userId, userName, true, sLoginSuccess, sLoginFailure);
        }

        static void OnReceiveGifts(LoginResponse response)
        {
            // The server's GemsIn and MoneyIn are cumulative totals, and the new gift is their
            // excess over the recorded totals. For example, server 15 against recorded 10 gives 5
            // gems and message "Social1"; "Social1a" is used only for exactly one gem. Gems are
            // announced in a notification whose parameter carries the amount, while coins go
            // straight to ReceiveUnearnedCoins.
            if (response.User.GemsIn > (long)GameState.TotalGemsReceived)
            {
                int awaredGems = response.User.GemsIn - (int)GameState.TotalGemsReceived;

                NotificationData data = new NotificationData();
                data.Date = DateTime.UtcNow.Date;
                data.Data.Type = "Award";
                data.Data.TitleString = "Social1_Title";
                data.Data.Message.Text = ( awaredGems == 1 ) ? "Social1a" : "Social1";
                data.Data.Message.Param.Add(awaredGems.ToString());
                data.Data.ImageName = "GUI_DailyNews_NewStageGem";
                data.Data.TypeParamList.Add(string.Format("Gem:{0}", awaredGems));
                GameState.Notifications.Add(data);
                NotificationManager.Instance.ShowNewNotificationInNotifier = true;

                // Storing the server total means the same gift is not counted again on the next
                // poll.
                GameState.TotalGemsReceived = (uint)response.User.GemsIn;
            }

            if (response.User.MoneyIn > (long)GameState.TotalCoinsReceived)
            {
                uint awardedCoins = (uint)response.User.MoneyIn - GameState.TotalCoinsReceived;
                GameState.ReceiveUnearnedCoins(awardedCoins);
                GameState.TotalCoinsReceived = (uint)response.User.MoneyIn;
            }
        }

        ////////////////////////////////////////////////////////////////
        // Check for lost server connection
        ////////////////////////////////////////////////////////////////

        public static IEnumerator TestForNetworkLost(Func<bool> _shouldExit, Action _networkLostCallback)
        {
            // Coroutine that checks once per frame while online. The first time IsOnline is false
            // it calls the callback once and ends; if _shouldExit returns true first, it ends
            // without calling the callback.
            while (!_shouldExit())
            {
                if (IsOnline)
                {
                    yield return null;
                }
                else
                {
                    _networkLostCallback();
                    break;
                }
            }
        }

        ////////////////////////////////////////////////////////////////
        //                Member Variables                            //
        ////////////////////////////////////////////////////////////////
        static bool s_forceOffline = false;

        /// <summary>
        /// Tuning version from the last GetTime reply; 0 until one arrives.
        /// </summary>
        static uint sTuningVersion = 0;

        static TimeSpan sUserUpdateWaitTime = TimeSpan.FromMinutes(2);
        /// <summary>
        /// Each last-time field starts one wait period in the past, so the first throttled check
        /// passes immediately.
        /// </summary>
        static DateTime sUserProfileUpdatedLastTime = DateTime.UtcNow - sUserUpdateWaitTime;
        static bool sUserProfileDirty = false;

        static TimeSpan sSendStatsWaitTime = TimeSpan.FromMinutes(360);
        static DateTime sSendStatsLastTime = DateTime.UtcNow - sSendStatsWaitTime;

        static TimeSpan sGiftWaitTime = TimeSpan.FromMinutes(6);
        static DateTime sGiftLastTime = DateTime.UtcNow - sGiftWaitTime;

        /// <summary>
        /// User id for gift polling; 0 until a sign-in sets it.
        /// </summary>
        static ulong sUserId = 0;

        static bool sTryToRegister = false;

        /// <summary>
        /// Shared by every asynchronous step of the sign-in chain, including the re-login after
        /// registration.
        /// </summary>
        static Action sLoginSuccess = null;
        static Action sLoginFailure = null;

        static TimeSpan sLoginWaitTime = TimeSpan.FromMinutes(2);
        static DateTime sLoginLastTime = DateTime.UtcNow - sLoginWaitTime;
    }
}
