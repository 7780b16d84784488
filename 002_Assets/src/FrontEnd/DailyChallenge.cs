/*
 * Shows a challenge that changes once a day. The challenge is fetched from the server as XML,
 * turned into one of several challenge setup types, and displayed with its goal, its rewards, the
 * player's result and a countdown to the next challenge. Static fields hold the challenge state
 * across screen visits. OnInboundBegin decides whether to request fresh data and then calls
 * StartBuildScreen. SetChallengeData stores the server's XML, and Update fills in the details once
 * both waitingForData and dataReceived are true. GetDailyChallenge parses the XML lazily and
 * caches the result, and friend counts arrive through a one-shot callback event.
 */
using GUIEngine;
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using GameCodeShared;
using FrontEnd;
using Networking;

using Vector2 = UnityEngine.Vector2;
using Debug = UnityEngine.Debug;
using Application = UnityEngine.Application;

namespace FrontEnd
{
	/// <summary>
	/// Instance fields hold widgets that are rebuilt on every visit and nulled in OnOutboundEnd.
	/// Static fields carry the challenge, the score and the flags, and they survive between visits.
	/// </summary>
	public class DailyChallenge : FrontEndScreen
    {
        protected GUIScrollingTextBox challengeDescription;
        protected GUIText scoreNeeded;
        protected GUIDialog rewardDescriptionCoins;
        protected GUIDialog rewardDescriptionGems;
        protected GUIText outcome;
        protected GUIText scoreAchievedText;
        protected GUIText friendCount;
        protected GUIDialog loadingText;
        protected StandardButton attemptButton;
        protected StandardButton prevResultsButton;
        /// <summary>
        /// AddAttemptDetails creates only one of resultsDisplay and instantRewardDisplay, depending
        /// on dailyChallengeCompleted. FadeInElements decides which one to fade by testing
        /// resultsDisplay for null.
        /// </summary>
        protected GUIContainer detailsDisplay;
        protected GUIContainer resultsDisplay;
        protected GUIContainer instantRewardDisplay;
        protected GUIContainer contentContainer;
        protected GUIPage pageContainer;
        /// <summary>
        /// The tick or cross image. Every path that creates it first checks that it is null, so a
        /// screen gets at most one; OnOutboundEnd must reset it for the next visit.
        /// </summary>
        protected GUIImage check;
        protected GUIContainer scrollBoxHolder;
        protected GUIText timerText;
        protected GUIImage stopwatchIcon;

        /// <summary>
        /// The date part of the server time at which SetChallengeData last ran. A default DateTime
        /// means no data has been retrieved. It drives HasAttemptedToday, the countdown, the gem
        /// award and challengeId.
        /// </summary>
        public static DateTime dateRetrieved;
		/// <summary>
		/// Becomes true when the saved attempt date matches today's retrieved date, or when
		/// AttemptDailyChallenge launches the game.
		/// </summary>
		private static bool		dailyChallengeCompleted = false;
        /// <summary>
        /// Written only by SetFriendCompleteCount. It feeds the friend bonus in
        /// RefreshChallengeDetails and the friend count text in SetResults.
        /// </summary>
        public static uint      dailyChallengeFriendCount = 0;
        /// <summary>
        /// A copy of PlayerStats.DailyChallengeAttemptScore, taken whenever HasAttemptedToday is
        /// true.
        /// </summary>
        public static uint      scoreAchieved;
        // this is set to true when we have told the server to load the data
        public static bool      waitingForData = false;
        // this is set when the data has been written to our variables.
        public static bool      dataReceived = false;

        // Note: this is unused in the daily challenge, only used in the conversion of the daily challenge to normal challenge in the challenge leaderboard screen.
        public static int challengeId;

        /// <summary>
        /// Cached result of parsing data. It stays null until GetDailyChallenge succeeds, and
        /// OnInboundBegin resets it to null before each new request.
        /// </summary>
        private static IChallengeSetup dailyChallenge;

        public static int s_challengeOverride = 0; // Non-zero to use a specified challenge instead of the daily based on the date.
        /// <summary>
        /// The override value last acted on. OnInboundBegin compares it with s_challengeOverride to
        /// detect a change and force a refetch.
        /// </summary>
        private static int s_lastOverride = 0;

        /// <summary>
        /// The constructor only passes the name on; widgets are created later, from
        /// StartBuildScreen.
        /// </summary>
        public DailyChallenge(string _name) : base(_name)
		{

		}

        // xml data received from the server.
        private static string data = String.Empty;

        /// <summary>
        /// Callbacks waiting for the friend count. A non-null value means a request is still
        /// pending. SetFriendCompleteCount invokes every subscriber once and then clears the event.
        /// </summary>
        private static event System.Action onFriendCountReceived;

        /// <summary>
        /// Builds the header, the content and the footer. The content shows the details panels if
        /// data has already arrived, otherwise a waiting dialog. The attempt button and the timer
        /// get alpha 0 when no parsed challenge is cached at build time.
        /// </summary>
        private void BuildScreen()
        {
            Root.Background = new GUIImage(Rendering.ResTexture2D.Get("GUI_bg_backing_red"));
            // The returned array is used in the order header, content, footer.
            GUIContainer[] containers = CommonMenuItems.AddHeaderFooterToContainer(ref Root, false);
            GUIContainer contentHeader = containers[0];
            GUIContainer content = containers[1];
            GUIContainer footer = containers[2];

            //Add Title
            GUIText title = new GUIText(GUIFonts.VeryLarge, GUI.Local("PackChallengeTitle"));
            title.Colour = GUIColour.YellowGreen;

            contentHeader.Layout.Add(title, GUILocation.Centre);

            // Add back button
            BackButton = CommonMenuItems.CreateBackButton(StandardButton.DefaultSize);

            contentHeader.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0.0f));


            //Add See Scores button
            prevResultsButton = new StandardButton(new Vector2(GUI.Bounds.Width * 0.125f, contentHeader.Size.y * 0.5f),
                                                    new GUIImage(Rendering.ResTexture2D.Get("GUI_button_non_select")),
                                                    new GUIImage(Rendering.ResTexture2D.Get("GUI_button_selected")),
                                                    null);
            prevResultsButton.Name = "ResultsButton";
            prevResultsButton.Legend = new GUIText(GUIFonts.Medium, GUI.Local("GUI_Challenge_Result"));
            prevResultsButton.Legend.Colour = GUIColour.YellowGreen;
            prevResultsButton.BackgroundImg.Scale = new Vector2(2f, 1.5f);
            prevResultsButton.HighlightImg.Scale = new Vector2(2f, 1.5f);

            // Asks FriendManager for fresh friend data, then starts a coroutine that waits for
            // that update to finish before choosing the next screen.
            prevResultsButton.ButtonReleased += (_s, _args) =>
            {
                FriendManager.Get().UpdateFriendData();

                CoroutineWrapper.StartWrappedCoroutine(delegate(){ return AdvanceOnFriendsLoaded(); });
            };

            contentHeader.Layout.Add(prevResultsButton, GUILocation.TopRight, new Vector2(-0.1f * GUI.Bounds.Width, 0.2f * contentHeader.AHeight));


            // The page spans the whole content area. Content is laid out into the 95% inner
            // container that BuildPageBase returns.
            contentContainer = BuildPageBase(new GUIRectangle(0, 0, content.AWidth, content.AHeight));
            content.Layout.Add(contentContainer, GUILocation.Centre);

            // Without data, only the waiting dialog is shown. Update later calls AddAttemptDetails
            // on the same contentContainer, and AddAttemptDetails removes the dialog.
            if (dataReceived)
            {
                AddAttemptDetails(contentContainer);
            }
            else
            {
                AddWaitingDisplay(contentContainer);
            }

            footer.TextPadding = new Vector2(0f, 0f);
            // Add a stopwatch countdown until a new challenge is available
            stopwatchIcon = new GUIImage(Rendering.ResTexture2D.Get("GUI_Stopwatch"));
            float stopwatchScale = 0.4f;
            stopwatchIcon.Scale = new Vector2(stopwatchScale, stopwatchScale);
            footer.Layout.Add(stopwatchIcon, GUILocation.CentreLeft, new Vector2(0.05f * footer.Size.x - stopwatchIcon.Size.x * stopwatchScale, 0.05f * footer.Size.y));

            timerText = new GUIText(GUIFonts.Small, string.Empty);
            timerText.Colour = GUIColour.YellowGreen;
            footer.Layout.Add(timerText, GUILocation.CentreLeft, new Vector2(0.05f * footer.Size.x + stopwatchIcon.Size.x * stopwatchScale, 0.05f * footer.Size.y));


            // Add "Play Now" Button
            float height = footer.AHeight;
            attemptButton = new StandardButton(new Vector2(GUI.Bounds.Width * 0.125f, height * 0.5f),
                                                    new GUIImage(Rendering.ResTexture2D.Get("GUI_button_non_select")),
                                                    new GUIImage(Rendering.ResTexture2D.Get("GUI_button_selected")),
                                                    null);
            attemptButton.Name = "AttemptButton";
            attemptButton.Legend = new GUIText(GUIFonts.Medium, GUI.Local("PackChallengePlayButton"));
            attemptButton.Legend.Colour = GUIColour.YellowGreen;
            attemptButton.BackgroundImg.Scale = new Vector2(2f, 1.5f);
            attemptButton.HighlightImg.Scale = new Vector2(2f, 1.5f);

            attemptButton.ButtonReleased += AttemptDailyChallenge;

            footer.Layout.Add(attemptButton, GUILocation.BottomRight, new Vector2(-0.1f * GUI.Bounds.Width, -0.2f * height));

            // When no parsed challenge exists there is nothing to play or count down to, so the
            // play button and the timer are made fully transparent.
            if (dailyChallenge == null)
            {
                // no challenge, no content!
                attemptButton.Alpha = 0;
                if (timerText != null) { timerText.Alpha = 0; }
            }
        }

        /// <summary>
        /// Yields once per frame until FriendManager stops updating. Then it opens the leaderboard
        /// if the player has at least one friend, or shows a popup otherwise.
        /// </summary>
        private IEnumerator AdvanceOnFriendsLoaded()
        {
            while(FriendManager.Get().IsUpdating)
                yield return 0;
            
            // load friends leaderboard if they have friends. Otherwise show a dialog reminding them to set up their friends screen.
            if(FriendManager.Get().GetFriends().Count > 0)
            {
                GUI.ScreenManager.ShowScreen(GUI.ChallengeLeaderboardScreen);
            }
            else
            {
                Popup.ShowPopup(()=>
                            {
                                return GUI.BuildPopupConfirmationDialog(GUI.Local("FriendNoFriends"), null);
                            });
            }
        }

        /// <summary>
        /// Decides on entry whether the cached challenge is still valid for the current server day,
        /// then builds the screen.
        /// </summary>
        public override void OnInboundBegin()
        {
            // Data that arrived while the screen was away is already in place, so the waiting flag
            // is dropped and Update does not handle it as a new arrival.
            if (dataReceived && waitingForData)
            {
                waitingForData = false;
            }

            // When the override has changed, a label with the override value is shown.
            // dataReceived, the saved attempt date and dateRetrieved are all reset to defaults, so
            // the branch below refetches and HasAttemptedToday is false.
            if (s_challengeOverride != s_lastOverride)
            {
                GUIText text = new GUIText(GUIFonts.Large, "challenge=" + s_challengeOverride.ToString());
                text.AutoSize = true;
                GUIContainer container = new GUIContainer(new GUIImageFramed(GUI.ButtonBackgroundHighlight), text); Root.Layout.Add(container, GUILocation.Centre);
                dataReceived = false;

                // also clear the date last received so that we get a challenge id for the new one instead of the summary result of yesterday
                GameCodeShared.GameState.PlayerStats.DailyChallengeAttemptDate = new DateTime();
                dateRetrieved = new DateTime();

                s_lastOverride = s_challengeOverride;
            }

            // Refetches when the server date is past the retrieved date, or when there is no data.
            // For example, if data was retrieved on the 14th and the server date is now the 15th,
            // then the 15th is greater than the 14th and the request is sent.
            if (Online.ServerDateTime.Date > dateRetrieved || !dataReceived)
            {
                // Clears all cached challenge state, so nothing from the previous day is shown
                // while the new request is in flight.
                dailyChallenge = null;
                dailyChallengeCompleted = false;
                scoreAchieved = 0;
                dataReceived = false;

                // refresh the challenge data.
                Online.GetDailyChallenge( s_challengeOverride );

                // If this is a new day, check to see if they skipped it.
                if (HasSkippedChallenge())
                {
                    // Reset the consecutive attempts counter
                    GameCodeShared.GameState.ConsecutiveChallenges = 0;
                }

                // update dailyChallengeCompleted & score achieved and redraw the screen.
                StartBuildScreen();
            }
            else
            {
                // Same day with data already present: completion is recomputed from the saved
                // attempt date, so an attempt made since the last visit shows its result.
                if (HasAttemptedToday())
                {
                    dailyChallengeCompleted = true;
                    scoreAchieved = GameState.PlayerStats.DailyChallengeAttemptScore;
                }
                else if (dailyChallengeCompleted)
                {
                    dailyChallengeCompleted = false;
                }

                StartBuildScreen();
            }
            
            base.OnInboundBegin();
        }

        /// <summary>
        /// Builds the screen and then fills it in one of three ways. A completed challenge gets its
        /// details and results. Missing data triggers a server request. Downloaded data that has
        /// not been played gets its details and a fade-in.
        /// </summary>
        public void StartBuildScreen()
        {
            // This must run before BuildScreen, because AddAttemptDetails uses
            // dailyChallengeCompleted to choose between the results panel and the instant-reward
            // panel.
            if (HasAttemptedToday())
            {
                dailyChallengeCompleted = true;
                scoreAchieved = GameState.PlayerStats.DailyChallengeAttemptScore;
            }

            BuildScreen();

            if (dailyChallengeCompleted)
            {
                RefreshChallengeDetails();
                SetResults();
            }
            else if (!dataReceived)
            {
                // Get data from server
                Online.GetDailyChallenge(s_challengeOverride);
            }
            else
            {
                // Details already downloaded, just fade in screen elements
                RefreshChallengeDetails();
                FadeInElements();
            }
            
            //Detect if we are on the map, only add a second listener to go home if we aren't already on the map
            if (Application.loadedLevelName != "Map")
            {
                // BuildScreen creates a new BackButton on every visit, so this extra handler is
                // attached once per button. ExitChallenge also detaches itself when it runs.
                BackButton.ButtonReleased += ExitChallenge;
            }
        }

        /// <summary>
        /// Clears the root and nulls every widget reference. This matters because check is only
        /// created when null, and FadeInElements chooses its panel by whether resultsDisplay is
        /// null.
        /// </summary>
        public override void OnOutboundEnd()
        {
            base.OnOutboundEnd();

            //Clear All Fields
            Root.Clear();
            challengeDescription = null;
            scoreNeeded = null;
            rewardDescriptionCoins = null;
            rewardDescriptionGems = null;
            outcome = null;
            scoreAchievedText = null;
            friendCount = null;
            loadingText = null;
            attemptButton = null;
            prevResultsButton = null;
            BackButton = null;
            detailsDisplay = null;
            resultsDisplay = null;
            instantRewardDisplay = null;
            pageContainer = null;
            check = null;
            scrollBoxHolder = null;
            timerText = null;
            contentContainer = null;
            stopwatchIcon = null;
        }

        /// <summary>
        /// Leaves the challenge and loads the Map scene behind a loading screen. The handler then
        /// unsubscribes itself from the button.
        /// </summary>
        private void ExitChallenge(object _sender, GUIButton.ButtonEventArgs _args)
        {
            GameController.ExitChallenge();
            GUI.LoadingScreen.Go(() => LevelLoader.LoadLevel("Map"), "Home", true);

            BackButton.ButtonReleased -= ExitChallenge;
        }

        public override void Update(GUIUpdateContext _context)
        {
            base.Update(_context);

            //See if data has been received yet
            if (waitingForData && dataReceived)
            {
                waitingForData = false;
                AddAttemptDetails(contentContainer);
                RefreshChallengeDetails();
                if (dailyChallengeCompleted) { SetResults(); }
                FadeInElements();
            }

            //Update the stopwatch timer before you can attempt a new challenge
            if (timerText != null)
            {
                // Time until the next challenge: midnight of the retrieved date plus one day,
                // minus the current server time. For example, if data was retrieved on the 14th
                // and the server time is 21:15:30, the difference is 2:44:30.
                TimeSpan diffTime = DailyChallenge.dateRetrieved.AddDays(1).Subtract(Online.ServerDateTime);
                // Rebuilding the span from hours, minutes and seconds drops the days and fractions
                // of a second. For example, 2:44:30.7 becomes 2:44:30, which the "g" format shows
                // as "2:44:30".
                diffTime = new TimeSpan(diffTime.Hours, diffTime.Minutes, diffTime.Seconds);

                //If we are past the available time, set the text to be an empty string, otherwise display the time remaining
                // TotalSeconds is checked because a timespan can have TotalSeconds > 0 while Seconds == 0.
                if (diffTime.TotalSeconds < 0)
                    timerText.Text = String.Empty;
                else
                    timerText.Text = GUI.Local("PackChallengeTimeRemaining") + String.Format("{0:g} ", diffTime);
            }
        }

        /// <summary>
        /// Needs the widgets from AddAttemptDetails to exist. Effects[0] is taken to be the fade
        /// just added, so that fade must be the first effect on each widget.
        /// </summary>
        public void FadeInElements()
        {
            //Setup Effects for timed fade-ins
            detailsDisplay.AddEffect(new GUIFadeInOutEffect());
            scrollBoxHolder.AddEffect(new GUIFadeInOutEffect());
            attemptButton.AddEffect(new GUIFadeInOutEffect());

            // Fade the elements in
            detailsDisplay.Effects[0].Reshow();
            scrollBoxHolder.Effects[0].Reshow();
            attemptButton.Effects[0].Reshow();

            if (resultsDisplay != null)
            {
                resultsDisplay.AddEffect(new GUIFadeInOutEffect());
                resultsDisplay.Effects[0].Reshow();
            }
            else
            {
                instantRewardDisplay.AddEffect(new GUIFadeInOutEffect());
                instantRewardDisplay.Effects[0].Reshow();
            }

            if (timerText != null)
            {
                timerText.AddEffect(new GUIFadeInOutEffect());
                timerText.Effects[0].Reshow();
            }
        }

        /// <summary>
        /// True only if three conditions all hold: data has been retrieved (the date is not the
        /// default), the saved attempt date equals the retrieved date, and the retrieved date is
        /// today's server date. For example, data retrieved on the 14th, an attempt on the 14th and
        /// a server date of the 14th give true; the next day gives false.
        /// </summary>
        private bool HasAttemptedToday()
        {
            return (DailyChallenge.dateRetrieved.Date != new DateTime().Date && DailyChallenge.dateRetrieved.Date == GameState.PlayerStats.DailyChallengeAttemptDate.Date && DailyChallenge.dateRetrieved.Date == Online.ServerDateTime.Date);
        }

        /// <summary>
        /// True when the last attempt was before yesterday. For example, with a server date of the
        /// 10th, an attempt on the 8th is earlier than the 9th, so the result is true; an attempt
        /// on the 9th gives false. A never-set default date always counts as skipped.
        /// </summary>
        private bool HasSkippedChallenge()
        {
            DateTime parsed = GameState.PlayerStats.DailyChallengeAttemptDate;
            DateTime parsedDate = parsed.Date;
            return (parsedDate.CompareTo(Online.ServerDateTime.Date.AddDays(-1).Date) < 0);
        }

        /// <summary>
        /// The dialog is kept in loadingText so that AddAttemptDetails, RefreshChallengeDetails and
        /// OnServerConnectionError can later remove it, hide it or change its text.
        /// </summary>
        public void AddWaitingDisplay(GUIContainer container)
        {
            loadingText = new GUIDialog();
            loadingText.TextPadding = new Vector2(50f, 30f);
            loadingText.MaxTextWidth = container.Size.x * 0.6f;
            loadingText.Legend = new GUIText(GUIFonts.Small, GUI.Local("PackChallengePleaseWait"));

            container.Layout.Add(loadingText, GUILocation.Centre);

            loadingText.Background = GUI.ButtonBackground;
        }

        /// <summary>
        /// Removes the waiting dialog and lays out two halves. The left half holds the details
        /// panel above a results or instant-reward panel. The right half holds the scrolling
        /// description. Text fields start empty and are filled by RefreshChallengeDetails and
        /// SetResults.
        /// </summary>
        public void AddAttemptDetails(GUIContainer container)
        {
            if (loadingText != null)
            {
                container.Remove(loadingText);
                loadingText = null;
            }

            // if the player has, then set those details.
            if (HasAttemptedToday())
            {
                dailyChallengeCompleted = true;
                scoreAchieved = GameState.PlayerStats.DailyChallengeAttemptScore;
            }

            GUIContainer leftContainer = new GUIContainer();
            leftContainer.RSize = new Vector2(0.5f, 1f);
            container.Layout.Add(leftContainer, GUILocation.CentreLeft);

            GUIContainer rightContainer = new GUIContainer();
            rightContainer.RSize = new Vector2(0.5f, 1f);
            container.Layout.Add(rightContainer, GUILocation.CentreRight);

            GUIImage backingImg = new GUIImage(Rendering.ResTexture2D.Get("GUI_panel_backing_bar"));

            // Create container for relevant information (challenge description, time remaining, etc.)
            detailsDisplay = new GUIContainer();
            detailsDisplay.TextPadding = Vector2.zero;
            detailsDisplay.RSize = new Vector2(0.95f, 0.55f);
            detailsDisplay.Background = new GUIImage(backingImg);
            leftContainer.Layout.Add(detailsDisplay, GUILocation.CentreRight, new Vector2(0.0f, -0.25f * leftContainer.Size.y));

            scoreNeeded = new GUIText(GUIFonts.Small, String.Empty);
            detailsDisplay.Layout.Add(scoreNeeded, GUILocation.TopLeft, new Vector2(detailsDisplay.Size.x * 0.25f, detailsDisplay.Size.y * 0.15f) );

            GUIImage horizontalLine = new GUIImage(Rendering.ResTexture2D.Get("GUI_horizontal_line"));
            horizontalLine.RSize = new Vector2(0.8f, 0.05f);
            detailsDisplay.Layout.Add(horizontalLine, GUILocation.Centre, new Vector2(detailsDisplay.Size.x * 0, detailsDisplay.Size.y * -0.15f));

            GUIImage certificateIcon = new GUIImage(Rendering.ResTexture2D.Get("GUI_CertificateAward_Gold"));
                certificateIcon.AHeight = detailsDisplay.Size.y * 0.80f;
            detailsDisplay.Layout.Add(certificateIcon, GUILocation.CentreLeft, new Vector2(-certificateIcon.Size.x * 0.25f, detailsDisplay.Size.y * -0.0f));

            rewardDescriptionCoins = new GUIDialog();
            rewardDescriptionCoins.TextPadding = Vector2.zero;
            rewardDescriptionCoins.MaxTextWidth = detailsDisplay.Size.x * 0.8f;
            rewardDescriptionCoins.Legend = new GUIText(GUIFonts.Small, String.Empty);
            rewardDescriptionCoins.Legend.Colour = GUIColour.YellowGreen;
            detailsDisplay.Layout.Add(rewardDescriptionCoins, GUILocation.BottomLeft, new Vector2(detailsDisplay.Size.x * 0.25f, detailsDisplay.Size.y * -0.59f));

            rewardDescriptionGems = new GUIDialog();
            rewardDescriptionGems.TextPadding = Vector2.zero;
            rewardDescriptionGems.MaxTextWidth = detailsDisplay.Size.x * 0.8f;
            rewardDescriptionGems.Legend = new GUIText(GUIFonts.Small, String.Empty);
            rewardDescriptionGems.Legend.Colour = GUIColour.YellowGreen;
            detailsDisplay.Layout.Add(rewardDescriptionGems, GUILocation.BottomLeft, new Vector2(detailsDisplay.Size.x * 0.25f, detailsDisplay.Size.y * -0.30f));

            // A finished attempt shows the outcome, the score and the friend count. Otherwise the
            // panel shows the instant reward for completing the challenge.
            if (dailyChallengeCompleted == true)
            {
                // Create container for information regarding how the player did on this challenge
                GUIImage backingImg2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_panel_backing_bar"));
                resultsDisplay = new GUIContainer();
                resultsDisplay.TextPadding = Vector2.zero;
                resultsDisplay.RSize = new Vector2(0.95f, 0.55f);
                resultsDisplay.Background = new GUIImage(backingImg2);
                leftContainer.Layout.Add(resultsDisplay, GUILocation.CentreRight, new Vector2(0.0f, 0.25f * leftContainer.Size.y));
                resultsDisplay.Background.AWidth *= 1.2f;

                outcome = new GUIText(GUIFonts.Small, String.Empty );
                resultsDisplay.Layout.Add(outcome, GUILocation.TopLeft, new Vector2(resultsDisplay.Size.x * 0.25f, resultsDisplay.Size.y * 0.15f));

                GUIImage horizontalLine2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_horizontal_line"));
                horizontalLine2.RSize = new Vector2(0.8f, 0.05f);
                resultsDisplay.Layout.Add(horizontalLine2, GUILocation.Centre, new Vector2(resultsDisplay.Size.x * 0, resultsDisplay.Size.y * -0.15f));

                scoreAchievedText = new GUIText(GUIFonts.Small, String.Empty);
                scoreAchievedText.Colour = GUIColour.YellowGreen;
                resultsDisplay.Layout.Add(scoreAchievedText, GUILocation.BottomLeft, new Vector2(resultsDisplay.Size.x * 0.25f, resultsDisplay.Size.y * -0.4f));

                friendCount = new GUIText(GUIFonts.Small, String.Empty);
                friendCount.Colour = GUIColour.YellowGreen;
                resultsDisplay.Layout.Add(friendCount, GUILocation.BottomLeft, new Vector2(resultsDisplay.Size.x * 0.25f, resultsDisplay.Size.y * -0.20f));
                
                // A green tick when the stored score reaches the gold goal, otherwise a red cross.
                // The icon is added only if the challenge has been parsed and no icon exists yet.
                if (check == null && GetDailyChallenge() != null)
                {
                    
                    if (scoreAchieved >= GetDailyChallenge().GoldReward.PointsNeeded)
                    {
                        check = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_tick_green"));
                    }
                    else
                    {
                        check = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_cross_red"));
                    }
                    check.Layer = GUILayer.OverlayImage;
                    check.AHeight = resultsDisplay.Size.y * 0.6f;

                    resultsDisplay.Layout.Add(check, GUILocation.CentreLeft, new Vector2(-30.0f, detailsDisplay.Size.y * -0.0f));
                }
            }
            else
            {
                // Create container for information regarding instant reward could possibly get for later completing it
                GUIImage backingImg2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_panel_backing_bar"));
                instantRewardDisplay = new GUIContainer();
                instantRewardDisplay.TextPadding = Vector2.zero;
                instantRewardDisplay.RSize = new Vector2(0.95f, 0.55f);
                instantRewardDisplay.Background = new GUIImage(backingImg2);
                leftContainer.Layout.Add(instantRewardDisplay, GUILocation.CentreRight, new Vector2(0.0f, 0.25f * leftContainer.Size.y));
                instantRewardDisplay.Background.AWidth *= 1.2f;

                GUIImage horizontalLine2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_horizontal_line"));
                horizontalLine2.RSize = new Vector2(0.8f, 0.05f);
                instantRewardDisplay.Layout.Add(horizontalLine2, GUILocation.Centre, new Vector2(instantRewardDisplay.Size.x * 0, instantRewardDisplay.Size.y * -0.15f));

                GUIImage certificateIcon2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_CertificateAward_Gold"));
                    certificateIcon2.AHeight = instantRewardDisplay.Size.y * 0.80f;
                instantRewardDisplay.Layout.Add(certificateIcon2, GUILocation.CentreLeft, new Vector2(-certificateIcon2.Size.x * 0.25f, instantRewardDisplay.Size.y * 0.0f));

                GUIText inscribeTxt = new GUIText(GUIFonts.Small, GUI.Local("PackChallengeInstantReward"));
                instantRewardDisplay.Layout.Add(inscribeTxt, GUILocation.TopLeft, new Vector2(instantRewardDisplay.Size.x * 0.25f, instantRewardDisplay.Size.y * 0.15f));

                GUIDialog coinDesc = new GUIDialog();
                coinDesc.TextPadding = Vector2.zero;
                coinDesc.MaxTextWidth = detailsDisplay.Size.x * 0.8f;
                coinDesc.Legend = new GUIText(GUIFonts.Small, GUI.Local("PackChallengeCoinReward"));
                coinDesc.Legend.Colour = GUIColour.YellowGreen;
                instantRewardDisplay.Layout.Add(coinDesc, GUILocation.BottomLeft, new Vector2(instantRewardDisplay.Size.x * 0.25f, instantRewardDisplay.Size.y * -0.455f));

                GUIDialog gemDesc = new GUIDialog();
                gemDesc.TextPadding = Vector2.zero;
                gemDesc.MaxTextWidth = detailsDisplay.Size.x * 0.8f;
                gemDesc.Legend = new GUIText(GUIFonts.Small, GUI.Local("PackChallengeGemReward"));
                gemDesc.Legend.Colour = GUIColour.YellowGreen;
                instantRewardDisplay.Layout.Add(gemDesc, GUILocation.BottomLeft, new Vector2(instantRewardDisplay.Size.x * 0.25f, instantRewardDisplay.Size.y * -0.16f));
            }

            // container for the scrolling text box
            scrollBoxHolder = new GUIContainer();
            scrollBoxHolder.RSize = new Vector2(1.0f, 0.85f);
            rightContainer.Layout.Add(scrollBoxHolder, GUILocation.CentreLeft);

            challengeDescription = new GUIScrollingTextBox(scrollBoxHolder, new GUIText(GUIFonts.Small, String.Empty), null, null, true, GUIScrollingTextBox.Alignment.Centred);
            challengeDescription.ShowBackground();
            scrollBoxHolder.Layout.Add(challengeDescription,
                                        GUILocation.Centre);

            // Without a parsed challenge, the panels are made transparent instead of showing empty
            // text.
            if (DailyChallenge.dailyChallenge == null)
            {
                detailsDisplay.Alpha = 0;
                scrollBoxHolder.Alpha = 0;
                if (resultsDisplay != null) { resultsDisplay.Alpha = 0; }
                else { instantRewardDisplay.Alpha = 0; }
            }

        }

        /// <summary>
        /// Build the page container that holds the screen content
        /// </summary>
        /// <param name="bounds">Size for the container</param>
        public GUIContainer BuildPageBase(GUIRectangle bounds)
        {
            // The page is kept in pageContainer. The 95% inner container is returned because
            // callers lay content out into it.
            pageContainer = new GUIPage(bounds);

            //Create the inner container
            GUIContainer container = new GUIContainer();
            container.RSize = new Vector2(0.95f, 0.95f);
            pageContainer.Layout.Add(container, GUILocation.Centre);

            return container;
        }

        /// <summary>
        /// Scales the base reward by the number of friends, capped at 5, with integer division. For
        /// example, a base of 200 with 3 friends gives 600/5 = 120, and 8 friends count as 5,
        /// giving 200.
        /// </summary>
        public static int CalculateFriendsGold(int baseReward, int numFriends)
        {
            //Cap the number of friends that effect the reward amount
            int clampedFriends = Math.Min(numFriends, 5);

            int gold = baseReward * clampedFriends / 5;

            return gold;
        }

        /// <summary>
        /// One gem per friend, capped at 5. For example, 3 friends give 3 and 9 friends give 5.
        /// </summary>
        public static int CalculateFriendsGems(int numFriends)
        {
            //Cap the number of friends that effect the reward amount
            int clampedFriends = Math.Min(numFriends, 5);

            int gemsBonus = clampedFriends;

            return gemsBonus;
        }

        /// <summary>
        /// Only friends six to ten count: numFriends - 5 is clamped to the range 0 to 5. For
        /// example, a base of 100 with 8 friends gives 3, so 300/20 = 15; 4 friends give 0; 12
        /// friends give 25.
        /// </summary>
        public static int CalculateFriendsXp(int baseReward, int numFriends)
        {
            //Cap the number of friends that effect the reward amount
            int clampedFriends = Math.Max(0, Math.Min(numFriends - 5, 5));

            int xp = baseReward * clampedFriends / 20;

            return xp;
        }


        /// <summary>
        /// Computes c·n² + (base + c)·n with c = -0.025·base, and the cast truncates the result.
        /// For example, a base of 100 with 3 friends gives c = -2.5, so -22.5 + 292.5 = 270. Zero
        /// friends give 0, and the curve rises until about 19 or 20 friends.
        /// </summary>
        public static int CalculateAward(int baseReward, int numFriends)
        {
            //Award calculation is a quadratic curve
            const float coeff = -0.05f * 0.5f;
            float c = baseReward * coeff;
            float sqrCoeff = c * numFriends * numFriends;
            float linearCoeff = (baseReward + c) * numFriends;
            return (int)(sqrCoeff + linearCoeff);
        }

        /// <summary>
        /// Takes the given percent of the instant coin award at the saved attempt level. For
        /// example, level 3 gives 10·9 + 40·3 = 210, and a percent of "50" gives 105.
        /// Convert.ToUInt32 throws on text that is not a non-negative integer.
        /// </summary>
        public static string CalculateDailyCoinAward(string percent)
        {
            uint p = Convert.ToUInt32(percent);
            uint instantCoin = DailyChallenge.CalculateInstantCoinAward(GameState.PlayerStats.DailyChallengeAttemptLevel);

            uint coins = instantCoin * p / 100u;

            return coins.ToString();
        }

        /// <summary>
        /// For example, level 0 gives 0, level 1 gives 50 and level 3 gives 210.
        /// </summary>
        public static uint CalculateInstantCoinAward(uint level)
        {
            // formula is 10*n^2 + 40*n
            uint reward = 10u * (level * level) + 40u * level;

            return reward;
        }

        /// <summary>
        /// Gives XP only when the saved attempt level is above 0 and below the maximum level. In
        /// that case it returns the given percent of GetXPRequiredForLevel; otherwise it returns
        /// "0".
        /// </summary>
        public static string CalculateDailyXPAward(string percent)
        {
            uint xp = 0u;
            if (GameState.PlayerStats.DailyChallengeAttemptLevel > 0u && GameState.PlayerStats.DailyChallengeAttemptLevel < GameState.PlayerStats.GetMaxLevel())
            {
                xp = Convert.ToUInt32(percent) * GameState.PlayerStats.GetXPRequiredForLevel() / 100u;
            }

            return xp.ToString();
        }

        public static uint CalculateInstantGemAward()
        {
            // An even day of the month in the retrieved date gives 1 gem, an odd day gives 2. A
            // default dateRetrieved has day 1, so it gives 2.
            return (uint)((dateRetrieved.Day % 2 == 0) ? 1 : 2);
        }

		// gets data from the daily challenge data and modifies the screen accordingly.
		public virtual void RefreshChallengeDetails()
		{
            // Fills the widgets that AddAttemptDetails created, so that method must have run
            // first. It returns early without data or without a parsable challenge.
            if (!dataReceived)
            {
                Debug.LogWarning("Attempt to refresh daily challenge details without first receiving data.");
                return;
            }


            // remove loading text
            if (loadingText != null)
            {
                loadingText.Visible = false;
            }


            // attempt to get the daily challenge, but in case of failure return.
            IChallengeSetup challenge = GetDailyChallenge();
            if (challenge == null)
            {
				return;
			}

            // set the score desired.
            ChallengeReward reward = challenge.GoldReward;
            // The goal line, built from localised text around the reward's PointsNeededText.
            scoreNeeded.Text = GUI.Local("PackChallengeGoal") + reward.PointsNeededText + GUI.Local("PackChallengePoints");

            // set the description.
            challengeDescription.SetText(GUI.Local(challenge.Name) + "\n\n" + String.Format(GUI.Local(challenge.Description), challenge.GoldReward.PointsNeeded));

            // for some reason the set text turns the colour of all the text to white, so set it back to yellow.
            for (int i = 0; i < challengeDescription.GetNumberOfLines(); i++)
            {
                challengeDescription.SetLineStyle(i, GUIFonts.Small, GUIColour.Yellow);
            }

            //Refresh the reward description
            rewardDescriptionCoins.Legend.Text = GUI.Local("PackChallengeReward");
            rewardDescriptionCoins.RefreshAfterTextChange();
            rewardDescriptionGems.Legend.Text = GUI.Local("PackChallengeBonus");
            rewardDescriptionGems.RefreshAfterTextChange();

            GUIContainer rewardContainer = new GUIContainer();
            rewardContainer.TextPadding = Vector2.zero;
            GUIImage coinIcon = new GUIImage(Rendering.ResTexture2D.Get("GUI_Coins"));
                coinIcon.AHeight = detailsDisplay.Size.y * 0.25f;
            GUIText rewardTxt = new GUIText(GUIFonts.Small, reward.RewardGold.ToString());
            rewardTxt.Colour = GUIColour.Orange;
            rewardContainer.Layout.Begin();                                             // Create a horizontal layout
            rewardContainer.Layout.Add(coinIcon, GUILocation.CentreLeft);               // Coin icon
            rewardContainer.Layout.Add(rewardTxt, GUILocation.CentreRight);             // Reward value
            rewardContainer.Layout.End(); 
            detailsDisplay.Layout.Add(rewardContainer, GUILocation.BottomRight, new Vector2(detailsDisplay.Size.x * -0.08f, detailsDisplay.Size.y * -0.40f));

            GUIContainer friendRewardContainer = new GUIContainer();
            friendRewardContainer.TextPadding = Vector2.zero;
            GUIImage coinIcon2 = new GUIImage(Rendering.ResTexture2D.Get("GUI_Coins"));
                coinIcon2.AHeight = detailsDisplay.Size.y * 0.25f;
            // The friend bonus comes from CalculateAward, using the gold reward and the friend
            // count currently stored. That count may still be 0 if SetFriendCompleteCount has not
            // yet run.
            int bonusReward = DailyChallenge.CalculateAward((int)reward.RewardGold, (int)DailyChallenge.dailyChallengeFriendCount);
            GUIText rewardTxt2 = new GUIText(GUIFonts.Small, bonusReward.ToString());
            rewardTxt2.Colour = GUIColour.Orange;
            friendRewardContainer.Layout.Begin();                                                   // Create a horizontal layout
            friendRewardContainer.Layout.Add(coinIcon2, GUILocation.CentreLeft);                    // Coin icon
            friendRewardContainer.Layout.Add(rewardTxt2, GUILocation.CentreRight);                  // Reward value
            friendRewardContainer.Layout.End(); 
            detailsDisplay.Layout.Add(friendRewardContainer, GUILocation.BottomRight, new Vector2(detailsDisplay.Size.x * -0.08f, detailsDisplay.Size.y * -0.10f));

            // A passed challenge removes the play button from its parent. The tick or cross is
            // added here only when AddAttemptDetails did not already create one.
            if (dailyChallengeCompleted)
            {
                if (scoreAchieved >= GetDailyChallenge().GoldReward.PointsNeeded)
                {
                    if (attemptButton.Parent != null) { attemptButton.Parent.Remove(attemptButton); }
                    if (check == null)
                    {
                        check = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_tick"));
                            check.RSize = new Vector2(0.7f * resultsDisplay.Size.y / resultsDisplay.Size.x, 0.7f);
                        check.Layer = GUILayer.OverlayImage;
                        resultsDisplay.Layout.Add(check, GUILocation.CentreLeft, new Vector2(-40.0f, resultsDisplay.Size.y * -0.10f));
                    }
                }
                else
                {
                    if (check == null)
                    {
                        check = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_cross_red"));
                            check.RSize = new Vector2(0.7f * resultsDisplay.Size.y / resultsDisplay.Size.x, 0.7f);
                        check.Layer = GUILayer.OverlayImage;
                        resultsDisplay.Layout.Add(check, GUILocation.CentreLeft, new Vector2(-40.0f, resultsDisplay.Size.y * -0.10f));
                    }
                }
            }
            else
            {
                // Not yet played: shows coins from the player's current level and gems from
                // CalculateInstantGemAward.
                GUIContainer instantRewardCoinContainer = new GUIContainer();
                instantRewardCoinContainer.TextPadding = Vector2.zero;
                GUIImage instantRewardCoinIcon = new GUIImage(Rendering.ResTexture2D.Get("GUI_Coins"));
                instantRewardCoinIcon.AHeight = instantRewardDisplay.Size.y * 0.25f;
                GUIText instantRewardCoinTxt = new GUIText(GUIFonts.Small, DailyChallenge.CalculateInstantCoinAward(GameState.PlayerStats.Level).ToString());
                instantRewardCoinTxt.Colour = GUIColour.Orange;
                instantRewardCoinContainer.Layout.Begin();                                                          // Create a horizontal layout
                instantRewardCoinContainer.Layout.Add(instantRewardCoinIcon, GUILocation.CentreLeft);               // Coin icon
                instantRewardCoinContainer.Layout.Add(instantRewardCoinTxt, GUILocation.CentreRight);               // Reward value
                instantRewardCoinContainer.Layout.End();

                instantRewardDisplay.Layout.Add(instantRewardCoinContainer, GUILocation.BottomRight, new Vector2(instantRewardDisplay.Size.x * -0.08f, instantRewardDisplay.Size.y * -0.40f));

                GUIContainer instantRewardGemContainer = new GUIContainer();
                instantRewardGemContainer.TextPadding = Vector2.zero;
                GUIImage instantRewardGemIcon = new GUIImage(Rendering.ResTexture2D.Get("GUI_Gem"));
                instantRewardGemIcon.AHeight = instantRewardDisplay.Size.y * 0.25f;
                GUIText instantRewardGemTxt = new GUIText(GUIFonts.Small, DailyChallenge.CalculateInstantGemAward().ToString());
                instantRewardGemTxt.Colour = GUIColour.Orange;
                instantRewardGemContainer.Layout.Begin();                                                       // Create a horizontal layout
                instantRewardGemContainer.Layout.Add(instantRewardGemIcon, GUILocation.CentreLeft);             // Gem icon
                instantRewardGemContainer.Layout.Add(instantRewardGemTxt, GUILocation.CentreRight);             // Reward value
                instantRewardGemContainer.Layout.End(); 

                instantRewardDisplay.Layout.Add(instantRewardGemContainer, GUILocation.BottomRight, new Vector2(detailsDisplay.Size.x * -0.08f, detailsDisplay.Size.y * -0.10f));
            }
        }

        /// <summary>
        /// Writes the outcome and score text. A score below the gold goal, or a missing challenge,
        /// also resets ConsecutiveChallenges to 0. The friend count line is filled when the count
        /// callback fires.
        /// </summary>
        public void SetResults()
        {
            if (GetDailyChallenge() != null && scoreAchieved >= GetDailyChallenge().GoldReward.PointsNeeded)
            {
                outcome.Text = GUI.Local("PackChallengeOutcome") + GUI.Local("PackChallengeSuccess");
            }
            else
            {
                if (outcome != null) outcome.Text = GUI.Local("PackChallengeOutcome") + GUI.Local("PackChallengeFailure");

                // reset consecutive attempts count
                GameCodeShared.GameState.ConsecutiveChallenges = 0;
            }
            if (scoreAchievedText != null)
            {
                scoreAchievedText.Text = GUI.Local("PackChallengeYourScore") + DailyChallenge.scoreAchieved.ToString();
            }

            // do we have a friend count, if so use that, otherwise it will be gotten from the server in an async call.
            GetFriendCompleteCount( () => { if (friendCount != null) friendCount.Text = GUI.Local("PackChallengeFriendCount") + dailyChallengeFriendCount;} );
        }

		/// <summary>
		/// Hands the launch to the loading screen. That action unloads the GUI resource groups,
		/// marks the challenge completed and launches it. The attempt date is set to dateRetrieved,
		/// which is the value HasAttemptedToday compares against.
		/// </summary>
		public static void AttemptDailyChallenge(object _sender, GUIButton.ButtonEventArgs _args)
		{
            GUI.LoadingScreen.Go(()=>
                {
                    GameController.ResManager.UnloadGroup("GUICats");
                    GameController.ResManager.UnloadGroup("GUIDogs");
                    GameController.ResManager.UnloadGroup("GUIBears");
                    GameController.ResManager.UnloadGroup("GUIMapOnly");

                    DailyChallenge.dailyChallengeCompleted = true;

                    GameController.LaunchChallenge(GetDailyChallenge());
                },
                 GUI.MiniGameScreen, true
                );
            GameState.PlayerStats.DailyChallengeAttemptDate = DailyChallenge.dateRetrieved;
		}

		/// <summary>
		/// Returns null without data, and the cached setup if one exists. Otherwise it parses data
		/// by trying each setup type in turn, and the first type whose CanDeserialize accepts the
		/// root element is used.
		/// </summary>
		public static IChallengeSetup GetDailyChallenge()
		{
            if (!dataReceived)
            {
                return null;
            }
            else if (dailyChallenge != null)
            {
                return dailyChallenge;
            }
            
            string xml = data;

            Debug.Log(xml);

			// One stream holds the XML for every attempt. Each helper rewinds it to position 0
			// before checking and again before reading.
			MemoryStream stream = new MemoryStream();
			StreamWriter writer = new StreamWriter(stream);
            writer.Write(xml);
            writer.Flush();

            IChallengeSetup challengeSetup = null;

            // Only InvalidOperationException and XmlException are caught and logged. In those
            // cases challengeSetup stays null and the method returns null, without caching.
            try
            {
                challengeSetup = DeserializeChallenge(stream, typeof(BattingChallengeSetup));
                if (challengeSetup == null)
                    challengeSetup = DeserializeSkipping(stream);

                if (challengeSetup == null)
                    challengeSetup = DeserializeAgility(stream);

                if (challengeSetup == null)
                    challengeSetup = DeserializeChallenge(stream, typeof(ChallengeSetupBallGame));

                if (challengeSetup == null)
                    challengeSetup = DeserializeChallenge(stream, typeof(TricksChallengeSetup));
            }
            catch (InvalidOperationException e)
            {
                Dbg.LogError("Error deserializing server's response for PackChallenge.\n" + e);
            }
            catch (XmlException e)
            {
                Dbg.LogError("Error deserializing server's response for PackChallenge.\n" + e);
            }

            if (challengeSetup != null)
            {
                challengeSetup.IsDailyChallenge = true;
                // An environment that is not a valid environment is replaced by the player's home
                // environment, and Stage is mapped to DogCity. Only after that is the result
                // cached.
                if (!challengeSetup.Environment.IsEnvironment())
                {
                    challengeSetup.Environment = GameCodeShared.GameState.HomeEnvironment;
                }
                // Fix up old Stage definitions.
                if (challengeSetup.Environment == UnlockableItemID.Environment_Stage)
                {
                    challengeSetup.Environment = UnlockableItemID.Environment_DogCity;
                }
                dailyChallenge = challengeSetup;
                return challengeSetup;
            }

            return null;
		}

        /// <summary>
        /// Read-only access to the date part of the server time recorded at the last
        /// SetChallengeData.
        /// </summary>
        public static DateTime DailyChallengeDateTime { get { return dateRetrieved; } }

        /// <summary>
        /// The extra event types let the serializer read the skipping event classes listed with it.
        /// CanDeserialize uses its own reader, which is why the stream is rewound before
        /// Deserialize.
        /// </summary>
        private static IChallengeSetup DeserializeSkipping(MemoryStream stream)
        {
            stream.Position = 0;

            XmlSerializer deserializer = new XmlSerializer(typeof(ChallengeSetupSkippingGame), new Type[]
            {
                typeof(BaseSkippingEvent),
                typeof(SkipEvent),
                typeof(SkipBonusEvent)
            });

            if (!deserializer.CanDeserialize(XmlReader.Create(stream)))
                return null;

            stream.Position = 0;
            return (IChallengeSetup)deserializer.Deserialize(XmlReader.Create(stream));
        }

        /// <summary>
        /// Like DeserializeSkipping, but registers AgilityGame.SegmentRun as the extra type.
        /// </summary>
        private static IChallengeSetup DeserializeAgility(MemoryStream stream)
        {
            stream.Position = 0;

            XmlSerializer deserializer = new XmlSerializer(typeof(ChallengeSetupAgilityGame), new Type[]
            {
                typeof(AgilityGame.SegmentRun)
            });

            if (!deserializer.CanDeserialize(XmlReader.Create(stream)))
                return null;

            stream.Position = 0;
            return (IChallengeSetup)deserializer.Deserialize(XmlReader.Create(stream));
        }

        /// <summary>
        /// Checks the root element against challengeType and deserializes only on a match. A
        /// mismatch returns null, so the caller moves on to the next type.
        /// </summary>
        private static IChallengeSetup DeserializeChallenge(MemoryStream stream, Type challengeType)
        {
            stream.Position = 0;
            XmlSerializer deserializer = new XmlSerializer(challengeType);

            if (!deserializer.CanDeserialize(XmlReader.Create(stream)))
                return null;

            stream.Position = 0;
            return (IChallengeSetup)deserializer.Deserialize(XmlReader.Create(stream));
        }

        // called when a challenge packet is received from online services.
        public static void SetChallengeData(string xmlData)
        {
            // Stores the raw XML and leaves parsing to GetDailyChallenge. dateRetrieved is set to
            // the server date with no time part. challengeId is the day of the month, or the
            // override when one is set; for example, the 14th gives 14.
            Dbg.Log("Setting Challenge Data:\n" + xmlData);
            dataReceived = true;
            data = xmlData;
            dateRetrieved = Online.ServerDateTime.Date;
            challengeId = (s_challengeOverride == 0 ? dateRetrieved.Day : s_challengeOverride);
        }

        // error message from online services
        public static void OnServerConnectionError(string failure)
        {
            // Acts only while the waiting dialog exists. It replaces the dialog's text with the
            // connection error and adds the dialog to the root layout's centre.
            if (GUI.DailyChallengeScreen.loadingText != null)
            {
                GUI.DailyChallengeScreen.loadingText.Legend = new GUIText(GUIFonts.Small, GUI.Local("PackChallengeConnectError"));
                GUI.DailyChallengeScreen.Root.Layout.Add(GUI.DailyChallengeScreen.loadingText, GUILocation.Centre);
            }
        }

        /// <summary>
        /// Stores the count, then runs every pending callback once and clears the event. A later
        /// GetFriendCompleteCount therefore sends a new request.
        /// </summary>
        public static void SetFriendCompleteCount(uint count)
        {
            dailyChallengeFriendCount = count;

            if (onFriendCountReceived != null)
            {
                onFriendCountReceived();
                onFriendCountReceived = null;
            }
        }

        /// <summary>
        /// Sends a request only when none is pending; otherwise the callback joins the existing
        /// wait. Any number of callers are all answered by a single SetFriendCompleteCount.
        /// </summary>
        public static void GetFriendCompleteCount(System.Action callback)
        {
            if (onFriendCountReceived == null)
            {
                // The argument is the UTC day of the month, so it differs from one day to the
                // next.
                int newDirtyKeyToAvoidCacheFromOnlineServices = DateTime.UtcNow.Day;
                Online.GetDailyChallengeFriendCount(newDirtyKeyToAvoidCacheFromOnlineServices);
            }

            onFriendCountReceived += callback;
        }
	}



}
