/*
 * Builds and animates the game's start menu: a logo, a central play button with leaderboard and
 * achievement buttons beside it and, unless the Game Center path is active, sign-in and help
 * buttons, each with a caption. OnInboundBegin creates the elements, places them relative to the
 * screen bounds and, when PlayIntroAnimations is set, slides them in with input locked until the
 * last one arrives. Pressing play locks input, slides the side items away, pulses the play button
 * and then starts the loading screen that enters the game and sets the intro flag again. Clear and
 * OnOutboundEnd drop the element references so the next inbound builds them again.
 */
using UnityEngine;

namespace FrontEnd
{
	public class StartMenu : FrontEndScreen
	{
		/// <summary>
		/// Set to false once the intro has been queued and set back to true only in the loading
		/// callback that enters the game. Coming back from a sub-screen such as achievements
		/// therefore rebuilds the menu without the slide-in, and the buttons stay interactive
		/// because Clear has set Root.Interactive.
		/// </summary>
		public bool PlayIntroAnimations = true;

		public		StartMenu(string _name)
			: base(_name)
		{
		}

		/// <summary>
		/// Returning false tells the screen manager that screens behind the menu can stay visible.
		/// </summary>
		public override bool IsFullyObscuring()
		{
			return false;
		}

		public override void BackButtonPressed()
		{
			// Root.Interactive is false while the intro or the play-button outro runs, so the back
			// button is ignored until the menu has settled.
			if (Root.Interactive == true)
			{
				// The confirm action quits the application, and the cancel action unshows the top
				// screen, which closes the popup.
				Popup.ShowPopup(() => GUI.BuildBackButtonExitPopup("GUI_Exit_Game_Confirmation",
					(_s, _args) => 
					{
						Application.Quit();
					},
					(_s, _args) => GUI.ScreenManager.UnshowScreen()));
			}
		}

		private		GUIEngine.GUIImage				m_splashLogo			= null;
		private		GUIEngine.GUIImage				m_burst				= null;
		private		StandardButton				m_playNow				= null;
		private		StandardButton				m_achievements			= null;
		private		StandardButton				m_leaderboards			= null;
		private		StandardButton				m_signIn				= null;
		private		GUIEngine.GUIContainer			m_achievementsLabel	= null;
		private		GUIEngine.GUIContainer			m_leaderboardsLabel	= null;
		private		GUIEngine.GUIContainer			m_signInLabel		= null;
		private		GUIEngine.GUIContainer			m_tagContainer		= null;
		
		private		StandardButton				m_helpButton			= null;
		private		GUIEngine.GUIContainer			m_helpButtonLabel	= null;

		/// <summary>
		/// Runs every time the screen starts coming in. It builds the whole element tree, attaches
		/// the button handlers, optionally queues the intro effects and finally calls the base so
		/// the screen's own inbound transition starts.
		/// </summary>
		public override void OnInboundBegin()
		{
			// Clear never nulls m_splashLogo, so after the first build every later inbound clears
			// the previous elements before creating new ones.
			if (m_splashLogo != null)
			{
				Clear();
			}

			// The start-menu texture group is loaded before any ResTexture2D.Get below and is
			// unloaded only in the play-button loading callback.
			GameCodeShared.GameController.ResManager.LoadGroup("GUIStartMenu");

			//enable the cat
			StartScreenScript startScreen = (StartScreenScript)UnityEngine.Object.FindObjectOfType(typeof(StartScreenScript));
			// The scene's start-screen object is driven only when the intro will play, so a plain
			// return to the menu leaves that scene as it is.
			if (PlayIntroAnimations == true)
			{
				startScreen.ReplaceCat();
				startScreen.StartScene();
			}
			GUI.Pause(false);

			//////////////////////////////////////////
			// SPLASH
			m_splashLogo = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("KmalsLogo"));
			// The logo is 45% of the screen width, and its height is that width times 224/612;
			// with a 1000-unit-wide screen it is 450 by about 164.7.
			m_splashLogo.ASize = new Vector2(GUI.Bounds.Width * 0.45f, GUI.Bounds.Width * 0.45f * 224f / 612f);
			Root.Layout.Add(m_splashLogo, GUIEngine.GUILocation.TopCentre, new Vector2(0.0f, GUI.Bounds.Height * 0.03f));

			//////////////////////////////////////////
			// HELP & INFO

			const float btnRatio = 1.8181819f;
			// The play button is 1.3 default buttons tall and its width is that height times
			// btnRatio, so it scales with StandardButton.DefaultSize.
			float btnHeight = StandardButton.DefaultSize.y*1.3f;
			float btnWidth = btnHeight * btnRatio;

			//burst
			m_burst = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_CertificateBurst"));
			// The burst is half the play button's height and sits at its centre on the
			// ImageBackground layer, behind the button images and legend; the play handler later
			// scales it up and spins it.
			m_burst.ASize = new Vector2(btnHeight*0.5f, btnHeight*0.5f);
			m_burst.AdditiveBlend = true;

			//play now button
			m_playNow = new StandardButton(new Vector2(btnWidth, btnHeight), 
							new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_play")), 
							new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_play_highlight")), 
							null);
			m_playNow.Legend = new GUIEngine.GUIText(GUIFonts.Type.VeryLarge, GUI.Local("GUI_Play"));
			m_playNow.Legend.LayerBias = GUIEngine.GUILayer.Text;
			m_playNow.HighlightImg.LayerBias = GUIEngine.GUILayer.Image;
			m_playNow.Background.LayerBias = GUIEngine.GUILayer.Image;
			m_burst.LayerBias = GUIEngine.GUILayer.ImageBackground;
			m_playNow.Layout.Add(m_burst, GUIEngine.GUILocation.Centre);
			m_playNow.ButtonReleased += OnPlayButtonReleased;


			//achievements button
			m_achievements = new StandardButton(StandardButton.DefaultSize, 
						new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_button")), 
						new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_button_highlight")), 
						new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_Achievements_competitor")));
			// The achievements icon is shrunk to 75% of the button and anchored at its bottom
			// centre with a small upward offset; the other icons fill the whole button.
			m_achievements.IconImg.ASize = new Vector2(StandardButton.DefaultSize.x * 0.75f, StandardButton.DefaultSize.y * 0.75f);
			m_achievements.Layout.Add(m_achievements.IconImg, GUIEngine.GUILocation.BottomCentre, new Vector2(0.0f, StandardButton.DefaultSize.y * 0.02f));
			m_achievements.ButtonReleased +=
				(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args) =>
				{
					// The checks run in order: offline shows the generic offline popup, online but
					// signed out shows a platform-specific sign-in message, and only a signed-in
					// player reaches the achievements screen.
					if (Networking.Online.IsOnline == false)
					{
						GUI.ShowOfflinePopup(false);
					}
					else if (SocialNetworking.XboxLiveManager.Get().IsSignedIn() == false)
					{
						if (SocialNetworking.XboxLiveManager.UseIOSGameCenter == true)
						{
							Popup.ShowPopup(() => GUI.BuildPopupConfirmationDialog(GUI.Local("SYSTEM_GC_LIVE")));
						}
						else
						{
							Popup.ShowPopup(() => GUI.BuildPopupConfirmationDialog(GUI.Local("SYSTEM_XBOX_LIVE_PHONE")));
						}
					}
					else
					{
						GUI.ScreenManager.ShowScreen(GUI.AchievementsScreen);
					}

				};

			//leaderboards button
			m_leaderboards = new StandardButton(StandardButton.DefaultSize, 
							new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_button")), 
							new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_button_highlight")), 
							new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_leaderboards")));
			m_leaderboards.IconImg.ASize = new Vector2(StandardButton.DefaultSize.x, StandardButton.DefaultSize.y);
			m_leaderboards.Layout.Add(m_leaderboards.IconImg, GUIEngine.GUILocation.Centre);
			m_leaderboards.ButtonReleased +=
				(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args) =>
				{
					// Unlike achievements, the offline case here shows a leaderboard-specific
					// message that also depends on whether the Game Center path is in use.
					if (Networking.Online.IsOnline == false)
					{
						if (SocialNetworking.XboxLiveManager.UseIOSGameCenter == true)
						{
							Popup.ShowPopup(() => GUI.BuildPopupConfirmationDialog(GUI.Local("LEADERBOARD_NO_NETWORK_GC")));
						}
						else
						{
							Popup.ShowPopup(() => GUI.BuildPopupConfirmationDialog(GUI.Local("LEADERBOARD_NO_NETWORK")));
						}
					}
					else if (SocialNetworking.XboxLiveManager.Get().IsSignedIn() == false)
					{
						if (SocialNetworking.XboxLiveManager.UseIOSGameCenter == true)
						{
							Popup.ShowPopup(() => GUI.BuildPopupConfirmationDialog(GUI.Local("SYSTEM_GC_LIVE")));
						}
						else
						{
							Popup.ShowPopup(() => GUI.BuildPopupConfirmationDialog(GUI.Local("SYSTEM_XBOX_LIVE_PHONE")));
						}
					}
					else
					{
						GUI.ScreenManager.ShowScreen(GUI.XBoxLeaderboardScreen);
					}
				};

			//sign in button
			if(!SocialNetworking.XboxLiveManager.UseIOSGameCenter){
			m_signIn = new StandardButton(StandardButton.DefaultSize, 
						new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_button")), 
						new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_button_highlight")), 
						new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_gems")));
			m_signIn.IconImg.ASize = new Vector2(StandardButton.DefaultSize.x, StandardButton.DefaultSize.y);
			m_signIn.Layout.Add(m_signIn.IconImg, GUIEngine.GUILocation.Centre);
			m_signIn.ButtonReleased +=
				(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args) =>
				{
					// The confirmation popup runs the options screen's SignInOrOut when accepted.
					Popup.ShowPopup(() => GUI.BuildPopup(GUI.Local("Signinout_Confirm"), GUI.HelpAndOptionsScreen.SignInOrOut, true));
				};
			}
			//help button
			if (!SocialNetworking.XboxLiveManager.UseIOSGameCenter)
			{
				m_helpButton = new StandardButton(StandardButton.DefaultSize,
					new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_button")),
					new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_startmenu_button_highlight")),
					new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_Help")));
				m_helpButton.ButtonReleased +=
					(object _sender, GUIEngine.GUIButton.ButtonEventArgs _args) =>
					{
						// The help screens need both the main and help texture groups, so they are
						// loaded before the screen is shown.
						GameCodeShared.GameController.ResManager.LoadGroup("GUIMain");
						GameCodeShared.GameController.ResManager.LoadGroup("GUIHelp");
						GUI.ScreenManager.ShowScreen(GUI.HowToPlayScreen);
					};
				m_helpButtonLabel = BuildMenuLabel(GUI.Local("GUI_Help"));
			}

			//////////////////////////////////////////
			//	add labels

			m_leaderboardsLabel = BuildMenuLabel(GUI.Local("GUI_LEADERBOARD_TITLE"));
			m_achievementsLabel = BuildMenuLabel(GUI.Local("GUI_ACHIEVEMENTS_TITLE"));
			// The sign-in label is built on both paths, but it is only added to the layout when
			// the sign-in button exists.
			m_signInLabel = BuildMenuLabel(GUI.Local("Signin_Xbox_Live"));
			if (m_signIn != null)
			{
				// The sign-in button is deactivated as soon as it is made, and its label is dimmed
				// to 75% alpha to match.
				m_signIn.Deactivate();
			}
			m_signInLabel.Alpha = 0.75f;

			//////////////////////////////////////////
			//	layout buttons

			const float horizontalMargin = 0.05f;

			// All side buttons share the leaderboard button's width, so _menuWidth is used to
			// centre every caption over its button column.
			float _menuWidth = m_leaderboards.Size.x;
			// The caption is shifted by half the difference between its width and the button's, so
			// both share a centre line. With a 100-wide button and a 140-wide caption it moves 20
			// toward the screen edge. Vertically it sits 0.6 of its own height away from the
			// button row.
			Root.Layout.Add(m_leaderboardsLabel,
				GUIEngine.GUILocation.CentreLeft,
				new Vector2(GUI.Bounds.Width * horizontalMargin -
					(m_leaderboardsLabel.Size.x - _menuWidth) * 0.5f,
					-m_playNow.Size.y * 0.5f + m_leaderboardsLabel.Size.y * 0.6f));

			//center play button
			Root.Layout.Add(m_playNow, GUIEngine.GUILocation.Centre, new Vector2(0.0f, -m_playNow.Size.y * 0.1f));
			// Side buttons sit half a play-button height from the vertical centre, 5% of the
			// screen width in from the edge; the inner sign-in and help column sits at 22% and 0.2
			// play-button heights.
			Root.Layout.Add(m_leaderboards,
				GUIEngine.GUILocation.CentreLeft,
				new Vector2(GUI.Bounds.Width * horizontalMargin, -m_playNow.Size.y * 0.5f));

			if (!SocialNetworking.XboxLiveManager.UseIOSGameCenter)
			{
				Root.Layout.Add(m_signIn,
					GUIEngine.GUILocation.CentreLeft,
					new Vector2(GUI.Bounds.Width * 0.22f, -m_playNow.Size.y * 0.2f));

				Root.Layout.Add(m_signInLabel,
					GUIEngine.GUILocation.CentreLeft,
					new Vector2(GUI.Bounds.Width * 0.22f -
						(m_signInLabel.Size.x - _menuWidth) * 0.5f,
						-m_playNow.Size.y * 0.2f + m_leaderboardsLabel.Size.y * 0.6f));
			}

			// Right
			const float _horizontalMargin2 = 0.05f;
			{
				//right labels first
				Root.Layout.Add(m_achievementsLabel,
				GUIEngine.GUILocation.CentreRight,
				new Vector2(-GUI.Bounds.Width * _horizontalMargin2 +
					(m_achievementsLabel.Size.x - _menuWidth) * 0.5f,
					-m_playNow.Size.y * 0.5f + m_leaderboardsLabel.Size.y * 0.6f));

				Root.Layout.Add(m_achievements,
					GUIEngine.GUILocation.CentreRight,
					new Vector2(-GUI.Bounds.Width * _horizontalMargin2, -m_playNow.Size.y * 0.5f));

			}
			if (!SocialNetworking.XboxLiveManager.UseIOSGameCenter)
			{
				// Label and Icon
				Root.Layout.Add(m_helpButtonLabel,
				GUIEngine.GUILocation.CentreRight,
				new Vector2(-GUI.Bounds.Width * 0.22f +
					(m_helpButtonLabel.Size.x - _menuWidth) * 0.5f,
					-m_playNow.Size.y * 0.2f + m_helpButtonLabel.Size.y * 0.6f));

				Root.Layout.Add(m_helpButton,
					GUIEngine.GUILocation.CentreRight,
					new Vector2(-GUI.Bounds.Width * 0.22f, -m_playNow.Size.y * 0.2f));
			}
			
			
			//////////////////////////////////////////
			// if we are signed in create an element displaying the gamertag
			XboxLiveWrapper.IUser user = SocialNetworking.XboxLiveManager.Get().GetUser();
			// The gamertag banner is built only when the player is signed in and a user object
			// exists. Only the intro path's logo-shown handler adds it to the layout, so without
			// the intro it is never displayed.
			if((SocialNetworking.XboxLiveManager.Get().IsSignedIn() == true) && (user != null))
			{
				string gamerTag = user.Identity.Gamertag;
				GUIEngine.GUIText gamerTagName = new GUIEngine.GUIText(GUIFonts.Type.Medium, gamerTag);
			
				gamerTagName.Colour = GUIEngine.GUIColour.SpringGreen;
				GUIEngine.GUIImage title = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_FriendTitleBar"));
				// The title bar is 15% wider than the gamertag text and 0.6 default buttons tall,
				// so the text sits centred on it.
				title.ASize = new Vector2(gamerTagName.Size.x * 1.15f, StandardButton.DefaultSize.y * 0.6f);
				m_tagContainer = new GUIEngine.GUIContainer();
				m_tagContainer.Layout.Begin();
				m_tagContainer.Layout.Add(title, GUIEngine.GUILocation.Centre);
				m_tagContainer.Layout.Add(gamerTagName, GUIEngine.GUILocation.Centre);
				m_tagContainer.Layout.End();
			}
			
			if (PlayIntroAnimations == true)
			{
				// Input stays off until the handler on the last side item re-enables it.
				SetButtonsInteractive(false);

				//////////////////////////////////////////
				// INBOUND ANIM
				PlayIntroAnimations = false;

				// The intro starts only after the screen's own inbound transition has finished.
				// The logo waits a further 0.3 s, the play button 0.5 s and the side items from
				// 1.05 s onward.
				float splashDelay = InboundDuration + InboundDelay;
				//play logo -- superscedes the whole thing through Reshow
				GUIEngine.GUIWobblySlideEffect splashSlide = new GUIEngine.GUIWobblySlideEffect(
					new Vector2(0.0f, -m_splashLogo.Size.y * 2.0f),
					Vector2.zero,
					new Vector2(0.0f, m_splashLogo.Size.y * 0.2f));
				splashSlide.SetDurations(0.5f, 0.825f, 0.5f);
				splashSlide.RemoveFromOwnerOnShown = true;
				splashSlide.SetDelays(splashDelay + 0.3f);
				// Fires when the logo has landed. The banner is added just outside the top edge;
				// it and the logo then both slide down, hold for 1.7 s and slide back, with the
				// logo moving 0.75 of the banner height so the banner has room.
				splashSlide.OnEffectShown +=
					(GUIEngine.GUIEffect _e) =>
					{
						if (m_tagContainer != null)
						{
							Root.Layout.Add(m_tagContainer, GUIEngine.GUILocation.Top, new Vector2(0.0f, -m_tagContainer.Size.y));

							//slidey thingy for the gamertag
							GUIEngine.GUIBasicEffect gamerTagSlide = new GUIEngine.GUIBasicEffect();
							gamerTagSlide.SetKeyTranslations(new Vector2[]
							{
								Vector2.zero, new Vector2(0.0f, m_tagContainer.Size.y), new Vector2(0.0f, m_tagContainer.Size.y), Vector2.zero
							});
							gamerTagSlide.SetDurations(0.3f, 1.7f, 0.5f);
							gamerTagSlide.ControlOwnerVisible = true;
							gamerTagSlide.RemoveFromOwnerOnDone = true;
							gamerTagSlide.SetDelays(1.3f);
							m_tagContainer.AddEffect(gamerTagSlide);

							//also slide the splash logo down a bit
							GUIEngine.GUIBasicEffect logoSlide = new GUIEngine.GUIBasicEffect();
							logoSlide.SetKeyTranslations(new Vector2[]
							{
								Vector2.zero, new Vector2(0.0f, m_tagContainer.Size.y*0.75f), new Vector2(0.0f, m_tagContainer.Size.y*0.75f), Vector2.zero
							});
							logoSlide.SetDurations(0.3f, 1.7f, 0.5f);
							logoSlide.RemoveFromOwnerOnDone = true;
							logoSlide.ControlOwnerVisible = false;
							logoSlide.SetDelays(1.3f);
							m_splashLogo.AddEffect(logoSlide);

							gamerTagSlide.Reshow();
							logoSlide.Reshow();
						}
					};
				m_splashLogo.AddEffect(splashSlide);
				splashSlide.Reshow();

				//play button
				GUIEngine.GUIWobblySlideEffect playNowSlide = new GUIEngine.GUIWobblySlideEffect(
					new Vector2(0.0f, m_playNow.Size.y * 2.0f),
					Vector2.zero,
					new Vector2(0.0f, m_playNow.Size.y * -0.2f));
				playNowSlide.InboundDuration = 0.5f;
				playNowSlide.SetDelays(splashDelay + 0.5f);
				m_playNow.AddEffect(playNowSlide);
				playNowSlide.Reshow();


				//bottom left
				float delay = 0.8f;
				// Each non-null item gets its own slide with a 0.05 s longer delay, buttons first
				// and captions after. With all eight present the delays run from splashDelay+1.05
				// to splashDelay+1.40; on the Game Center path six remain, ending at 1.30.
				GUIEngine.GUIBasicEffect[] leftSides = new GUIEngine.GUIBasicEffect[8];

				GUIEngine.GUIContainer[] items = new GUIEngine.GUIContainer[8];
				items[0] = m_achievements;
				items[1] = m_helpButton;
				items[2] = m_signIn;
				items[3] = m_leaderboards;
				items[4] = m_achievementsLabel;
				items[5] = m_helpButtonLabel;
				items[6] = m_signInLabel;
				items[7] = m_leaderboardsLabel;

				for (int j = 0; j < leftSides.Length; ++j)
				{
					if (items[j] != null)
					{
						leftSides[j] = BuildTransitionEffect(
															new Vector2(0.0f, StandardButton.DefaultSize.y * 2.0f),
															Vector2.zero,
															splashDelay + delay + 0.25f);
						delay += 0.05f;
						items[j].AddEffect(leftSides[j]);
						leftSides[j].Show();
					}
				}

				// Index 7 is the leaderboard caption, which is always built and receives the
				// largest delay with the same duration, so it lands last and unlocks the menu.
				leftSides[leftSides.Length - 1].OnEffectShown += (GUIEngine.GUIEffect effect) => { SetButtonsInteractive(true); };
			}

			// Input inhibition is cleared so the menu can receive input once Root.Interactive
			// allows it.
			ScreenManager.ForceInhibitInput = ScreenManager.InhibitInput = false;

			base.OnInboundBegin();
		}

		private void SetButtonsInteractive(bool _isInteractive)
		{
			Root.Interactive = _isInteractive;
		}
		
		/// <summary>
		/// Builds a two-key translation from _startOffset to _endOffset over 0.325 s after _delay.
		/// It is detached from its owner once shown, and it does not change the owner's visibility.
		/// </summary>
		private GUIEngine.GUIBasicEffect	BuildTransitionEffect(Vector2 _startOffset, Vector2 _endOffset, float _delay)
		{
			GUIEngine.GUIBasicEffect eff = new GUIEngine.GUIBasicEffect();
			eff.SetKeyTranslations(new Vector2[]
			{
				_startOffset,
				_endOffset
			});
			eff.SetDurations(0.325f, 0.0f, 0.0f);
			eff.RemoveFromOwnerOnShown = true;
			eff.SetDelays(_delay);
			eff.ControlOwnerVisible = false;

			return(eff);
		}

		/// <summary>
		/// The caption's backing is 12 units wider than the text and 15% taller, with the text
		/// centred on it.
		/// </summary>
		private GUIEngine.GUIContainer BuildMenuLabel(string _label)
		{
			GUIEngine.GUIText labelText = new GUIEngine.GUIText(GUIFonts.Smaller, _label);

			GUIEngine.GUIContainer labelContainer = new GUIEngine.GUIContainer();
			labelContainer.Background = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_coin_backing"));
			labelContainer.ASize = new Vector2(labelText.Size.x + 12.0f, labelText.Size.y * 1.15f);
			labelContainer.Layout.Add(labelText, GUIEngine.GUILocation.Centre);

			return(labelContainer);
		}

		/// <summary>
		/// Locks input, then slides the captions and then the buttons down by two default button
		/// heights, 0.05 s apart. At the same time the burst and the play button pulse; the play
		/// button's pulse drives the move into the game.
		/// </summary>
		private void OnPlayButtonReleased(object _obj, GUIEngine.GUIButton.ButtonEventArgs _args)
		{			
			SetButtonsInteractive(false);

			//play animation!
			float delay = 0.0f;
			GUIEngine.GUIBasicEffect[] leftSides = new GUIEngine.GUIBasicEffect[8];

			GUIEngine.GUIContainer[] items = new GUIEngine.GUIContainer[8];
			items[0] = m_achievementsLabel;
			items[1] = m_helpButtonLabel;
			items[2] = m_signInLabel;
			items[3] = m_leaderboardsLabel;

			items[4] = m_achievements;
			items[5] = m_helpButton;
			items[6] = m_signIn;
			items[7] = m_leaderboards;

			for (int j = 0; j < leftSides.Length; ++j)
			{
				if (items[j] != null)
				{
					leftSides[j] = BuildTransitionEffect(
														 Vector2.zero,
														 new Vector2(0.0f, StandardButton.DefaultSize.y * 2.0f),
														 delay);
					delay += 0.05f;
					items[j].AddEffect(leftSides[j]);
					leftSides[j].Reshow();
				}
			}

			//this is long enough to let all previous slide awayies finish
			GUIEngine.GUIBasicEffect burstEff = new GUIEngine.GUIBasicEffect();
			// The burst scales up to 7 times and back while rotating through half a turn, and it
			// is removed from its owner when done.
			burstEff.SetKeyScales(new float[]{1.0f, 7.0f, 1.0f, 1.0f});
			burstEff.SetDurations(0.25f, 0.0f, 0.25f);
			burstEff.SetKeyAngles(new float[] { 0.0f, Mathf.PI / 2.0f, Mathf.PI });
			burstEff.SetCycleTime(1.0f);
			burstEff.ControlOwnerVisible = false;
			burstEff.RemoveFromOwnerOnDone = true;
			m_burst.AddEffect(burstEff);
			burstEff.Reshow();

			//play now button

			GUIEngine.GUIBasicEffect buttonEff = new GUIEngine.GUIBasicEffect();
			buttonEff.SetKeyScales(new float[]{1.0f, 1.5f, 1.0f, 1.0f});
			buttonEff.SetDurations(0.25f, 0.0f, 0.25f);
			buttonEff.SetCycleTime(1.0f);
			buttonEff.ControlOwnerVisible = false;
			buttonEff.RemoveFromOwnerOnDone = true;
			// The play button slides away only after its pulse completes, and the loading screen
			// starts only once that slide has been shown. This keeps the transition sequential.
			buttonEff.OnEffectCompleted +=
				(GUIEngine.GUIEffect _e) =>
				{
					//play now button
					GUIEngine.GUIBasicEffect playNowSlide = BuildTransitionEffect(
																	Vector2.zero,
																	new Vector2(0.0f, m_playNow.Size.y * 2.0f),
																	0.0f);
					m_playNow.AddEffect(playNowSlide);
					
					playNowSlide.OnEffectShown +=
						(GUIEngine.GUIEffect _e2) =>
						{
							GUI.LoadingScreen.Go(() =>
							{								
								// The flag is set again before the game loads so the intro plays
								// the next time the menu is shown.
								PlayIntroAnimations = true; // Ensure this is true for the beginning of the game
								//we need to reset this cat for next time
								PlayIntroAnimations = true;

								// The start-menu group loaded in OnInboundBegin is released here,
								// before the game scene loads.
								GameCodeShared.GameController.ResManager.UnloadGroup("GUIStartMenu");

								GUI.InitializeAfterStart();
								MainInteractionScript.ApplyAction("Arrive");
								// NumPlaySessions of 0 or 1 counts as the first session, so the
								// cub-rename offer is queued before MainInteraction loads.
								if (GameCodeShared.GameState.NumPlaySessions <= 1) // first game play
								{
									MainInteractionScript.OfferCubRename();
								}
								LevelLoader.LoadLevel("MainInteraction");

							}, GUI.FreePlayOverlayScreen, true);
						};

					playNowSlide.Reshow();
				};
			m_playNow.AddEffect(buttonEff);
			buttonEff.Reshow();
		}

		/// <summary>
		/// Calls the base first, then restores interactivity so a later non-intro inbound starts
		/// usable. The element fields are nulled, which lets the null checks in OnInboundBegin and
		/// the animation loops see a fresh state.
		/// </summary>
		public override void Clear()
		{
			base.Clear();

			Root.Interactive = true;

			//the buttons
			m_achievementsLabel	= null;
			m_leaderboardsLabel	= null;
			m_signInLabel		= null;
			m_tagContainer		= null;
			m_playNow			= null;
			m_achievements		= null;
			m_leaderboards		= null;
			m_signIn			= null;
			m_burst				= null;
			
			m_helpButtonLabel	= null;
			m_helpButton		= null;
		}

		/// <summary>
		/// The elements are dropped before the base outbound end runs, so nothing keeps references
		/// to the old menu after it has left.
		/// </summary>
		public override void OnOutboundEnd()
		{
			Clear();
			base.OnOutboundEnd();
		}
	}
}
