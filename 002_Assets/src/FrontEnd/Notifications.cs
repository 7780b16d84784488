/*
 * Shows the stored notifications as a paged book: one page per entry in GameState.Notifications,
 * each with an icon and scrolling text. The player can act on a page by tapping its icon, or
 * discard it with the dismiss button. pageList is kept index-aligned with GameState.Notifications,
 * so pageControl.Page indexes both. Acting on or dismissing a page records its index in
 * deletedPage and slides away; DeletePage removes the entry when the slide ends, or at once when
 * only one page is left. disableButtonInput blocks taps during transitions, and dirty makes the
 * game state save when the screen leaves.
 */
using System;
using System.Collections.Generic;
using GUIEngine;
using Rendering;
using UnityEngine;
using GameCodeShared;

namespace FrontEnd
{
	public class Notifications : PagingScreen
	{
		private GUIText titleText = null;
		private GUIText pageCounterText = null;
		private GUIContainer container = null;
		private GUIContainer footer = null;
		private StandardButton dismissButton = null;
		/// <summary>
		/// One entry per notification, in the same order as GameState.Notifications; DeletePage
		/// removes both at the same index to keep them aligned.
		/// </summary>
		private List<PageData> pageList = new List<PageData>();
		/// <summary>
		/// Set only when a notification is removed, so OnOutboundBegin saves the game state only
		/// after a change.
		/// </summary>
		private bool dirty;
		/// <summary>
		/// Index of the page waiting to be removed, or -1 when none; it is set by MarkPageToDelete
		/// and consumed by DeletePage.
		/// </summary>
		private int deletedPage;
		/// <summary>
		/// True from arrival until the inbound transition ends, after every accept or dismiss until
		/// the next slide ends, and from the start of leaving.
		/// </summary>
		private bool disableButtonInput;
        private GemGoldXpContainer m_gemGoldXpBar = null;

        public Notifications(string _name)
            : base(_name)
        {
        }

        public Notifications(UIntPtr dummy)
            : base(dummy)
        {
        }

        public override void Init()
        {
            base.Init();
            // Each finished slide runs SlideNotificationEndEvent, which performs any pending page
            // removal.
            pageControl.SlideEndEvent += new GUIPageControl.SlideChange(SlideNotificationEndEvent);
        }

		public override void OnInboundBegin()
		{
			// The first returned container holds the pages and the second is the footer that takes
			// the currency bar and the dismiss button.
			GUIContainer[] frameBottom = CommonMenuItems.AddFooterToContainer(ref FrameBottom,true);
			container = frameBottom[0];
			footer = frameBottom[1];

            BackButton = new GUIButtonToUnshowScreen();
            Root.Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0)); 

			// These are reset on every arrival because OnOutboundEnd clears the page list and the
			// screen is rebuilt each time it is shown.
			deletedPage = -1;
			dirty = false;

			// title
			titleText = new GUIText(GUIFonts.Large, GUI.Local("TrinityIsland_DailyNews"));
			titleText.Colour = GUIColour.Yellow;
			FrameTop.Layout.Add(titleText, GUILocation.Centre, new Vector2(0, -FrameTop.Size.y * 0.15f));


            //lower bar
            GUIContainer gemRow = new GUIContainer(new GUIRectangle(0, 0, GUI.Bounds.Width, GUI.Bounds.Height * 0.2f));
            this.footer.Layout.Add(gemRow, GUILocation.Bottom); 

            m_gemGoldXpBar = new GemGoldXpContainer(GUI.Bounds.Height*0.1f);
            gemRow.Layout.Add(m_gemGoldXpBar, GUILocation.CentreLeft, new Vector2(GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0));

            m_gemGoldXpBar.SetGold(GameState.Money);
            m_gemGoldXpBar.SetGems(GameState.Gems);
            // XP is shown as level plus progress, so level 4 with progress 0.25 shows 4.25.
            m_gemGoldXpBar.SetXP(GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel());
            
			// lock buttons to prevent premature input
			disableButtonInput = true;

			// add notifications to book
			Populate();

			// show dismiss button if there are notifications
			if (NumPages != 0)
			{
				// The dismiss button exists only while pages exist; DeletePage removes it and sets
				// it to null when the last page goes.
				dismissButton = new StandardButton(new Vector2(Screen.width/4f, Screen.height/8f),
													new GUIImage(ResTexture2D.Get("GUI_button_non_select")),
													new GUIImage(ResTexture2D.Get("GUI_button_selected")),
													null);
				dismissButton.Legend = new GUIText(GUIFonts.Small, GUI.Local("Button_Dismiss"));
				dismissButton.Legend.Colour = GUIColour.Yellow;
				dismissButton.ButtonReleased += new GUIButton.ButtonEventHandler(DismissButtonReleasedEvent);
				footer.Layout.Add(dismissButton, GUILocation.BottomRight, new Vector2(0f, -footer.Size.y * 0.22f));
			}
			else
			{
				// With nothing to show, the notifier flag is cleared and a no-messages text
				// replaces the book.
				NotificationManager.Instance.ShowNewNotificationInNotifier = false;
				FrameTop.Layout.Add(new GUIText(GUIFonts.Small, GUI.Local("No_Messages")), GUILocation.Bottom, new Vector2(0, FrameTop.Size.y * 0.35f));
			}

            UpdateTopBar();
            // UpdateTopBar creates the counter only when notifications exist, so it can still be
            // null here.
            if(pageCounterText != null)
            {
        		FrameTop.Layout.Add(pageCounterText, GUILocation.TopRight);
            }
			base.OnInboundBegin();
		}

		public override void OnInboundEnd()
		{
			// Taps are allowed only once the screen has finished arriving; then the first page's
			// new star starts to fade.
			disableButtonInput = false;
			FadeOutNewIcon();
		}

		public override void OnOutboundBegin()
		{
			disableButtonInput = true;

			// Read notifications are checked before the optional save below.
			NotificationManager.Instance.CheckForReadNotifications();

			// save the current book state
			if (dirty == true)
				GameState.Save();
		}

		public override void OnOutboundEnd()
		{
			Clear();

			base.OnOutboundEnd();
		}

		public override void Clear()
		{
			pageList.Clear();
			base.Clear();
		}

		/// <summary>
		/// Pages are hidden except while drawing. The current page, and the other page during a
		/// slide, are shown and placed at pageControl's positions for the base draw only, then
		/// hidden again, so only on-screen pages are drawn.
		/// </summary>
		public override void Draw(GUIRenderContext _context)
		{
			if (pageList != null && NumPages > 0)
			{
				pageList[pageControl.Page].page.Translation = pageControl.PagePosition;
				pageList[pageControl.Page].page.Visible = true;

				if(pageControl.DrawOtherPage)
				{
					pageList[pageControl.OtherPage].page.Visible = true;
					pageList[pageControl.OtherPage].page.Translation = pageControl.OtherPagePosition;
				}
			}

			base.Draw(_context);

			if (pageList != null && NumPages > 0)
			{
				pageList[pageControl.Page].page.Visible = false;
				
				if(pageControl.DrawOtherPage)
				{
					pageList[pageControl.OtherPage].page.Visible = false;
				}
			}
		}

		public override void Update(GUIUpdateContext _context)
		{
			base.Update(_context);
		}

		/// <summary>
		/// Once a slide finishes: input unlocks, any pending removal is applied, the counter is
		/// refreshed and the new page's star fades.
		/// </summary>
		private void SlideNotificationEndEvent(object sender, GUIPageSlideEventArgs args)
		{
			disableButtonInput = false;
			DeletePage();
			UpdateTopBar();
			FadeOutNewIcon();
		}
		/// <summary>
		/// Removes the page recorded in deletedPage from both lists at the same index, then
		/// rebuilds the page control one page back. Example: on page 1 of 3, accepting records 1
		/// and slides to page 2; at slide end index 1 is removed, and page 2 becomes page 1, which
		/// is the same notification after the shift.
		/// </summary>
		private void DeletePage()
		{
			if (deletedPage != -1)
			{
				// NumPages drops before the empty check, so the no-messages text and
				// dismiss-button removal happen on removing the last page.
				--NumPages;
				dirty = true;

				// remove dismiss button if there are no more notifications
				if (NumPages == 0)
				{
					NotificationManager.Instance.ShowNewNotificationInNotifier = false;
					FrameTop.Layout.Add(new GUIText(GUIFonts.Small, GUI.Local("No_Messages")), GUILocation.Bottom, new Vector2(0, FrameTop.Size.y * 0.35f));

					footer.Remove(dismissButton);
					dismissButton = null;
				}

				// delete the page
				GameState.Notifications.RemoveAt(deletedPage);
				pageList.Remove(pageList[deletedPage]);
				deletedPage = -1;
				// Stepping back one matches the downward shift after removal; page 0 stays at 0.
				pageControl.Reset(NumPages, (pageControl.Page > 0 ? pageControl.Page-1 : 0));
			}
		}

        /// <summary>
        /// Returns 0 and logs when the text is not a number. Only FormatException is caught, so
        /// text outside the int range raises OverflowException to the caller.
        /// </summary>
        private int ConvertToNumber(string stringToBeConverted)
        {
            //Automatically convert strings to ints
            int result = 0;
            try
            {
                result = Convert.ToInt32(stringToBeConverted);
            }
            catch (FormatException e)
            {
                Debug.LogError("Notifications::ConvertToNumber - " + e.Message);
            }
            return result; 
        }
        /// <summary>
        /// Same as ConvertToNumber for unsigned values. Negative text such as "-5" raises
        /// OverflowException, which is not caught here.
        /// </summary>
        private UInt32 ConvertToUnsignedNumber(string stringToBeConverted)
        {
            UInt32 result = 0;
            try
            {
                result = Convert.ToUInt32(stringToBeConverted);
            }
            catch (FormatException e)
            {
                Debug.LogError("Notifications::ConvertToUnsignedNumber - " + e.Message);
            }
            return result;
        }
		/// <summary>
		/// Runs when the current page's icon is tapped; it is ignored while input is locked or the
		/// list is empty. The page's Type string picks the action, which reads its arguments from
		/// TypeParamList. Every path except the offline webpage branch ends by marking the page for
		/// removal.
		/// </summary>
		private void AcceptButtonReleasedEvent(object _sender, GUIButton.ButtonEventArgs _args)
		{
            // any notifications?
			if (GameState.Notifications.Count <= 0 || disableButtonInput == true)
				return;

			// perform an appropriate action depending on the notification type
            NotificationType aType = (NotificationType)Enum.Parse(typeof(NotificationType), GameState.Notifications[pageControl.Page].Data.Type);
            switch (aType)
            {
                case NotificationType.ShopItem:
                    {
                        if (GameState.Notifications[pageControl.Page].Data.TypeParamList.Count > 0)
                        {
                            // The first parameter is the item number that opens the shop
                            // description.
                            GUI.ShopScreen.SetUpAndOpenDescription(ConvertToNumber(GameState.Notifications[pageControl.Page].Data.TypeParamList[0]));
                        }
                        break;
                    }
                case NotificationType.PackChallenge:
                    {
						if (GameState.Notifications[pageControl.Page].Data.TypeParamList.Count > 0)
                        {
                            string miniGameParam = GameState.Notifications[pageControl.Page].Data.TypeParamList[0];
                            // The parameter is copied into a local first, so the deferred launch
                            // does not depend on the notifications list or page index when the
                            // loading screen runs it.
                            GUI.LoadingScreen.Go(() => { GameController.LaunchMiniGame((UnlockableItemID)ConvertToNumber(miniGameParam)); }, "MiniGame", true);
                        }

                        break;
                    }
                case NotificationType.PackChallengeAward:
                    {
                        // Parameters are gems, gold and XP in that order. With fewer than three,
                        // nothing is awarded, but the page is still removed.
                        if (GameState.Notifications[pageControl.Page].Data.TypeParamList.Count >= 3)
                        {
                            List<string> paramList = GameState.Notifications[pageControl.Page].Data.TypeParamList;
                            MoneyManager.AwardGems(ConvertToUnsignedNumber(paramList[0]), true);
                            MoneyManager.Award(ConvertToUnsignedNumber(paramList[1]), true);
                            GameState.PlayerStats.AddXP(ConvertToUnsignedNumber(paramList[2]));
                        }
                        break;
                    }
                case NotificationType.Webpage:
                    {
                        // Offline, or with no URL, a popup is shown and the method returns early.
                        // The page stays, and input is not locked.
                        if (Networking.Online.IsOnline && GameState.Notifications[pageControl.Page].Data.TypeParamList.Count > 0)
                            Application.OpenURL(GameState.Notifications[pageControl.Page].Data.TypeParamList[0]);
                        else
                        {
                            GUI.ShowOfflinePopup(false); 
                            return; 
                        }
						break;
                    }
                case NotificationType.WonChallenge:
                    {
                        ScreenManager.ShowScreen(GUI.DailyChallengeScreen); //open the daily challenge screen, which will detect this is a won challenge and show the award
                        break;
                    }
                case NotificationType.Award: 
                    {
                        // Each parameter is "Kind:amount", so "Gem:5" splits into "Gem" and "5",
                        // awards 5 gems and raises the bar's gem count by 5. Unknown kinds are
                        // only logged.
                        for (int i = 0; i < GameState.Notifications[pageControl.Page].Data.TypeParamList.Count; ++i)
                        {
                            string[] splitString = GameState.Notifications[pageControl.Page].Data.TypeParamList[i].Split(new char[] { ':' });
                            switch (splitString[0])
                            {
                                case "Gem":
                                {
                                    UInt32 val = ConvertToUnsignedNumber(splitString[1]);
                                    GameCodeShared.MoneyManager.AwardGemsImmediately(val, false);
                                    m_gemGoldXpBar.IncrementGemCount(val);
                                    break;
                                }
                                case "Gold":
                                {
                                    UInt32 val = ConvertToUnsignedNumber(splitString[1]);
                                    GameCodeShared.MoneyManager.AwardImmediately(val, false);
                                    m_gemGoldXpBar.IncrementGoldCount(val);
                                    break;
                                }
                                case "XP":
                                {
                                    UInt32 val = ConvertToUnsignedNumber(splitString[1]);
                                    // Level plus progress is read before and after the award, so
                                    // the bar animates from the old value to the new, such as 4.8
                                    // to 5.1 across a level-up.
                                    float currentLevel = (float)GameCodeShared.GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel();
                                    GameCodeShared.LevelProgressManager.AwardImmediately(val);
                                    float newLevel = (float)GameCodeShared.GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel();
                                    m_gemGoldXpBar.SetXP(currentLevel);
                                    m_gemGoldXpBar.MoveXPToProgress(newLevel);
                                    break;
                                }
                                default:
                                {
                                    Debug.Log("NotificationType.Award - Invalid award");
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case NotificationType.News:
                case NotificationType.Prices:
                {
                    //do nothing for these notifications
                    break;
                }
                default:
                    Debug.Log("Notifications::AcceptButtonReleasedEvent - Invalid action: " + GameState.Notifications[pageControl.Page].Data.Type);
                    break;
            }

            // The page slides away and input stays locked until the slide ends.
            MarkPageToDelete();
			disableButtonInput = true;
        }
		/// <summary>
		/// Discards the current page. Award and PackChallengeAward notifications still grant their
		/// contents, so dismissing gives the same rewards as accepting. Other types are removed
		/// with no action.
		/// </summary>
		private void DismissButtonReleasedEvent(object _sender, GUIButton.ButtonEventArgs _args)
		{
			if (disableButtonInput == true)
				return;

			NotificationType notificationType = (NotificationType)Enum.Parse(typeof(NotificationType), GameState.Notifications[pageControl.Page].Data.Type);
			NotificationData notificationData = GameState.Notifications[pageControl.Page];

			if(notificationType == NotificationType.Award)
			{
				for (int i = 0; i < notificationData.Data.TypeParamList.Count; ++i)
				{
					// Same "Kind:amount" handling as the Award branch of
					// AcceptButtonReleasedEvent.
					string[] splitString = notificationData.Data.TypeParamList[i].Split(new char[] { ':' });
					switch (splitString[0])
					{
						case "Gem":
						{
							UInt32 val = ConvertToUnsignedNumber(splitString[1]);
							GameCodeShared.MoneyManager.AwardGemsImmediately(val, false);
                            m_gemGoldXpBar.IncrementGemCount(val);
							break;
						}
						case "Gold":
						{
							UInt32 val = ConvertToUnsignedNumber(splitString[1]);
							GameCodeShared.MoneyManager.AwardImmediately(val, false);
                            m_gemGoldXpBar.IncrementGoldCount(val);
							break;
						}
						case "XP":
						{
							UInt32 val = ConvertToUnsignedNumber(splitString[1]);

							//work out player level before changing XP
							float currentLevel = GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel();
							GameCodeShared.LevelProgressManager.AwardImmediately(val);
							//work out player level after changing XP
							float newLevel = GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel();
							//begin XP bar update animation
							m_gemGoldXpBar.SetXP(currentLevel);
							m_gemGoldXpBar.MoveXPToProgress(newLevel);
							break;
						}
						default:
						{
							Debug.Log("NotificationType.Award - Invalid award");
							break;
						}
					}
				}
			}
			else if(notificationType == NotificationType.PackChallengeAward)
			{
				try
				{
					// These values come from Message.Param, not TypeParamList as on the accept
					// path. All three are parsed before any award, so a bad value is logged and
					// awards nothing; the page is removed anyway.
					UInt32 gemValue = UInt32.Parse(notificationData.Data.Message.Param[0]);
					UInt32 moneyValue = UInt32.Parse(notificationData.Data.Message.Param[1]);
					UInt32 xpValue = UInt32.Parse(notificationData.Data.Message.Param[2]);

					//award gems/money/xp on the server
					GameCodeShared.MoneyManager.AwardGemsImmediately(gemValue, true);
					GameCodeShared.MoneyManager.AwardImmediately(moneyValue, true);

					//update the icon visuals
					m_gemGoldXpBar.IncrementGemCount(gemValue);
					m_gemGoldXpBar.IncrementGoldCount(moneyValue);

					//work out player level before changing XP
					float currentLevel = GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel();
					//award gems/money/xp on server
					GameCodeShared.LevelProgressManager.AwardImmediately(xpValue);
					//work out player level after changing XP
					float newLevel = GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel();
					//begin XP bar update animation
					m_gemGoldXpBar.SetXP(currentLevel);
					m_gemGoldXpBar.MoveXPToProgress(newLevel);
				}
				catch (Exception e)
				{
					Debug.LogError("Error awarding notification items on dismiss: " + e.ToString());
				}
			}
			MarkPageToDelete();
			disableButtonInput = true;
		}

	    /// <summary>
	    /// With more than one page, the removal waits for the slide to end. A lone page has nothing
	    /// to slide to, so it is removed and the counter updated immediately.
	    /// </summary>
	    private void MarkPageToDelete()
	    {
	        deletedPage = pageControl.Page;
	        if (NumPages - 1 > 0)
	        {
	            pageControl.SlideToNextPage();
	        }
	        else
	        {
	            DeletePage();
	            UpdateTopBar();
	        }
	    }

	    /// <summary>
	    /// Fades out the star on the current page over 3 seconds and clears its IsNew flag, so the
	    /// next PopulatePage builds no star for it. The flag is cleared even when the page has no
	    /// star image.
	    /// </summary>
	    private void FadeOutNewIcon()
		{
			if (GameState.Notifications != null && GameState.Notifications.Count > 0 &&
			    pageControl.Page < pageList.Count && GameState.Notifications[pageControl.Page].IsNew)
			{
				if (pageList[pageControl.Page].newIcon != null)
				{
					GUIEffect effect = new GUIFadeInOutEffect(1, 0);
					pageList[pageControl.Page].newIcon.AddEffect(effect);

					// lasts a certain amount of seconds
					pageList[pageControl.Page].newIcon.Effects[0].SetTransitionDurations(3f);

					// start
					pageList[pageControl.Page].newIcon.Effects[0].Reshow();
				}

				GameState.Notifications[pageControl.Page].IsNew = false; 
			}
		}
		/// <summary>
		/// NumPages comes from the notification count, 0 when the list is null; the page control is
		/// only reset when there are pages.
		/// </summary>
		private void BeginPopulate()
		{
			NumPages = GameState.Notifications != null ? GameState.Notifications.Count : 0;

			if (NumPages > 0)
				pageControl.Reset(NumPages, 0);
		}
		/// <summary>
		/// Pages are built in ascending order, so pageList index matches the notification index.
		/// </summary>
		private void Populate()
		{
			BeginPopulate();
			for (int page = 0; page < NumPages; ++page)
				PopulatePage(page);
		}
		/// <summary>
		/// Builds one hidden page in container, split in half: the left part holds the icon and the
		/// right part holds the text. The page is appended to pageList at index _page.
		/// </summary>
		private void PopulatePage(int _page)
		{
			PageData data = new PageData();

			// page
			GUIPage guiPage = new GUIPage();
			guiPage.RSize = new Vector2(1, 1);
			container.Layout.Add(guiPage, GUILocation.Centre);
			guiPage.Visible = false;

			// container
			GUIContainer guiContainer = new GUIContainer();
			guiContainer.RSize = new Vector2(0.9f, 0.9f);
			guiPage.Layout.Add(guiContainer, GUILocation.Centre);

			// partition
			GUIContainer guiCarouselContainer, guiRightContainer;
			GUIContainer.PartitionHorizontally(ref guiContainer, 0.5f, out guiCarouselContainer, out guiRightContainer);

			// message

			string unlocString = "";
			// Without parameters the text is a localisation key, and the raw text is used when the
			// lookup fails. With parameters, the localised text is a format string: "{0} gems"
			// with "5" gives "5 gems".
			if (GameState.Notifications[_page].Data.Message.Param.Count <= 0)
			{
				string unshiftedString = GameState.Notifications[_page].Data.Message.Text;
				if (!LocalisedText.Lookup(unshiftedString, out unlocString))
				{
					unlocString = unshiftedString;
				}
			}
			else
				unlocString = string.Format(GUI.Local(GameState.Notifications[_page].Data.Message.Text), GameState.Notifications[_page].Data.Message.Param.ToArray());

		    string titleString = GameState.Notifications[_page].Data.TitleString;
			string titlUnlocString;
			if (!LocalisedText.Lookup(titleString, out titlUnlocString))
			{
				titlUnlocString = titleString;
			}
			//Concat title string with the notificaton message string
			unlocString = titlUnlocString + " \n\n " +  unlocString;
		    var textBox = new GUIScrollingTextBox(guiRightContainer, new GUIText(GUIFonts.Small, unlocString), null, null, true, GUIScrollingTextBox.Alignment.Left);
			textBox.ShowBackground();

			// Lines are coloured yellow up to the first empty line, so the title is yellow and the
			// message keeps the default colour.
			for (int i = 0; i < textBox.GetNumberOfLines (); ++i)
			{
				if(textBox.GetLine (i).Text == string.Empty)
				{
					break;
				}
				textBox.GetLine (i).Colour =  GUIColour.Yellow;
			}

			guiRightContainer.Layout.Add(textBox, GUILocation.CentreRight, new Vector2(guiRightContainer.Size.x * 0.05f, guiRightContainer.Size.y * 0.05f));

			// icon
			StandardButton guiIcon =
				new StandardButton(new Vector2(guiCarouselContainer.ASize.x*0.9f, guiCarouselContainer.ASize.y*0.9f),
									new GUIImage(ResTexture2D.Get("GUI_iconbutton")),
									new GUIImage(ResTexture2D.Get("GUI_iconbutton_highlight")),
									new GUIImage(ResTexture2D.Get(GameState.Notifications[_page].Data.ImageName)),
									guiCarouselContainer.ASize.y*0.9f*0.5f);

			// new icon
			if (GameState.Notifications[_page].IsNew)
			{
				// The star is stored in the page data so FadeOutNewIcon can fade it later; it
				// stays null for pages that are not new.
				data.newIcon = new GUIImage(ResTexture2D.Get("GUI_icon_star"));
				data.newIcon.AHeight = guiIcon.Size.y * 0.2f;
				guiIcon.Layout.Add(data.newIcon, GUILocation.TopRight, new Vector2(guiIcon.Size.x * 0.04f, -guiIcon.Size.y * 0.04f));
			}

			guiCarouselContainer.Layout.Add(guiIcon, GUILocation.CentreRight, new Vector2(-guiCarouselContainer.Size.x * 0.05f, guiCarouselContainer.Size.y * 0.05f));

            NotificationType type = (NotificationType)Enum.Parse(typeof(NotificationType), GameState.Notifications[_page].Data.Type);
		    // ViewPhoto icons only play a no-action sound. All other types get the accept handler,
		    // a tap hint and a pulsing highlight.
		    if(type == NotificationType.ViewPhoto)
		    {
		        guiIcon.ReleasedSound = GUISounds.ButtonNoAction; 
		    }
		    else
		    {
                guiIcon.ButtonReleased += new GUIButton.ButtonEventHandler(AcceptButtonReleasedEvent);

                GUIText acceptButtonHint = new GUIText(GUIFonts.Small, GUI.Local("Button_Tap"));
                acceptButtonHint.Colour = GUIColour.Yellow;
                guiCarouselContainer.Layout.Add(acceptButtonHint, GUILocation.Centre, new Vector2(-guiCarouselContainer.Size.x * 0.05f, -guiCarouselContainer.Size.y * 0.3f));

                // show highlight on icon
                GUIImage guiHighlight = new GUIImage(ResTexture2D.Get("GUI_panel_backing_highlight"));

                guiHighlight.ASize = new Vector2(guiCarouselContainer.ASize.x, guiCarouselContainer.ASize.y * 0.65f);
                GUIBasicEffect effect = new GUIBasicEffect();
                // The highlight runs forever, its alpha going 0 to 1 to 0 over each 1.2-second
                // cycle.
                effect.SetDurations(0, GUIEffect.Forever, 0);
                effect.SetKeyAlphas(new float[] { 0, 1, 0, 0 });
                effect.SetCycleTime(1.2f);
                guiHighlight.AddEffect(effect);

                effect.Reshow();

                guiIcon.Layout.Add(guiHighlight, GUILocation.Bottom);
            }

			// give the data the page
			data.page = guiPage;

			// add page data object to array
			pageList.Add(data);
		}
		
		/// <summary>
		/// Shows a 1-based counter, so page index 1 of 3 reads "2/3". When no notifications remain,
		/// an existing counter is blanked.
		/// </summary>
		private void UpdateTopBar()
		{
		    if (GameState.Notifications != null && GameState.Notifications.Count > 0)
		    {
		        if (pageCounterText == null)
		        {
		            pageCounterText = new GUIText(GUIFonts.Small, (pageControl.Page + 1) + "/" + NumPages);

		        }
		        else
		        {
		            pageCounterText.Text = (pageControl.Page + 1) + "/" + NumPages;
		        }
                
		    }
		    else if(pageCounterText != null)
		    {
                pageCounterText.Text = string.Empty; 
		    }
		}

	    /// <summary>
	    /// Per-page view state. newIcon is null when the notification was not new at build time.
	    /// </summary>
	    internal struct PageData
		{
	        public GUIPage page;
			public GUIImage newIcon;
		}
	}
}
