/*
 * Shows a player's or a friend's certificate: the rank, progress toward the next rank, coins and
 * gems, and medal counts that animate upward, with loose medal images scattered on both sides.
 * Values from SetData are stored first, OnInboundBegin builds the whole layout from them,
 * OnInboundEnd finishes any pending forced save and starts the queued level-up notifications, and
 * OnOutboundEnd stores the player's new medal totals and clears per-visit state. Update runs the
 * medal count-up and, after a share button starts a screen grab, turns the grabbed frame into a
 * texture and posts it to Twitter or Facebook. The medal arrays exist only from OnInboundBegin
 * until OnOutboundEnd.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using GameCodeShared;
using Rendering;
using MediaUtils;
using GUIEngine;

namespace FrontEnd
{
	public class Certificate : FrontEndScreen
	{
		public Certificate(string _name) : base(_name) {}

		/// <summary>
		/// Stores the values that BuildCertificate reads, so call it before the screen is shown.
		/// The three medal counts become the starting ("old") counts for the count-up. Coins and
		/// gems are used only when _showFriend is true. A null _name adds no name to the header.
		/// </summary>
		public void SetData(bool _showFriend, uint _rank, uint _coins, uint _gems, float _progress, int _bronzeMedals, int _silverMedals, int _goldMedals, string _name)
		{
			m_showingFriend = _showFriend;
			m_rank = _rank;
			m_coins = _coins;
			m_gems = _gems;
			m_progress = _progress;
			m_bronzeMedals = _bronzeMedals;
			m_silverMedals = _silverMedals;
			m_goldMedals = _goldMedals;
			m_name = _name;
		}

		/// <summary>
		/// Rebuilds the screen from scratch on every entry by clearing Root. Here containers[0] is
		/// the header, containers[1] holds the certificate and containers[2] is the footer.
		/// </summary>
		public override void OnInboundBegin()
		{
			//ready the gui
			GUI.Pause(true);
			Root.Clear();

			//create header/footer
			BackButton = new CertificateBackButton(this);
			GUIContainer[] containers = CommonMenuItems.AddHeaderFooterToContainer(ref Root, true);
			containers[0].Layout.Add(BackButton, GUILocation.TopLeft, new Vector2(GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0));

			//Only needed when coming into the certificate and ForceSaveSoon needs to be checked off
			if(GameController.ForceSaveSoon)
				BackButton.Visible = false;

			// Index 0 is gold, 1 silver and 2 bronze, matching the GOLD, SILVER and BRONZE
			// constants. The arrays are recreated on each entry and dropped in OnOutboundEnd.
			m_newMedalCounts = new int[3];
			m_oldMedalCounts = new int[3];
			m_medalUpdates = new float[3];
			m_updateMedalCount = new bool[3];

			m_centralContainer = containers[1];
			BuildCertificate(m_centralContainer);

			// Button vis
			bool kidsCorner = false;
			kidsCorner = SocialNetworking.FacebookManager.KidsCorner;
			// The share buttons exist only on the player's own certificate and only while the
			// KidsCorner flag is off. When they are not created, both button fields stay null.
			if (m_showingFriend == false && kidsCorner == false)
			{

				m_facebookButton = new StandardButton(StandardButton.DefaultSize,
					new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
					new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
					new GUIImage(ResTexture2D.Get("GUI_FacebookIcon")),
					containers[2].Size.y * 0.5f);
				m_facebookButton.ButtonReleased += OnFacebookButtonReleased;
				containers[2].Layout.Add(m_facebookButton, GUILocation.BottomLeft, new Vector2(2,-2));

				// The level-up notifier icon uses this height. When the buttons are skipped, it
				// keeps its earlier value, which is zero until it is first set.
				notificationHeight = containers[2].Size.y * 0.8f;

				m_twitterButton = new StandardButton(StandardButton.DefaultSize,
					new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
					new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
					new GUIImage(ResTexture2D.Get("GUI_TwitterIcon")),
					containers[2].Size.y * 0.5f);
				m_twitterButton.ButtonReleased += OnTwitterButtonReleased;
				// Places the Twitter button to the right of the Facebook button, with a 6-unit
				// gap.
				containers[2].Layout.Add(m_twitterButton, GUILocation.BottomLeft, new Vector2(m_facebookButton.Size.x + 6.0f ,-2));
			}
		

			//name
			if(m_name!=null)
			{
				GUIText nameText = new GUIText(GUIFonts.VeryLarge, m_name);
				containers[0].Layout.Add(nameText, GUILocation.Centre);
			}

			base.OnInboundBegin();
		}

		/// <summary>
		/// A hidden back button marks a forced save that is still pending. The save is skipped
		/// while a tutorial index is valid, but the flag is cleared and the button shown either
		/// way, so each request is handled once. Afterwards the queued level-up notifications
		/// start.
		/// </summary>
		public override void OnInboundEnd()
		{
			if(!BackButton.Visible)
			{
				if (!Tutorial.IsIndexValid())
					GameState.ForceSave();

				GameController.ForceSaveSoon = false;
				BackButton.Visible = true;
			}

			ShowNextLevelUpNotifier();
			base.OnInboundEnd();
		}

		/// <summary>
		/// Discards any level-up notifications not yet shown, removes the share buttons, and for
		/// the player's own certificate stores the newly counted medals.
		/// </summary>
		public override void OnOutboundEnd()
		{
			Tutorial.CheckForTutorialCompletion(TutorialType.Levelup);

			//cleanup others potential level up notifications
			if(levelUpIconQueue != null)	
			{
				levelUpIconQueue.Clear();
				levelUpIconQueue = null;
			}
			if(levelUpMessageQueue != null)	
			{
				levelUpMessageQueue.Clear();
				levelUpMessageQueue = null;
			}

			//remove social buttons
			if(m_facebookButton != null)
			{
				m_facebookButton.Detach();
				m_facebookButton = null;
			}

			if(m_twitterButton != null)
			{
				m_twitterButton.Detach();
				m_twitterButton = null;
			}

			//update users medals
			if(!m_showingFriend)
			{
				// The stored totals are written, and the profile marked dirty, only when at least
				// one count differs from the counts just computed in GetMedalCount.
				if(GameState.OldGoldMedalCount != m_newMedalCounts[0] || GameState.OldSilverMedalCount != m_newMedalCounts[1] || GameState.OldBronzeMedalCount != m_newMedalCounts[2])
				{
					GameState.OldGoldMedalCount = m_newMedalCounts[0];
					GameState.OldSilverMedalCount = m_newMedalCounts[1];
					GameState.OldBronzeMedalCount = m_newMedalCounts[2];
					Networking.Online.SetUserProfileDirt();
				}
			}

			//cleanup arrays
			m_newMedalCounts = null;
			m_oldMedalCounts = null;
			m_medalUpdates = null;
			m_updateMedalCount = null;
			m_medalCountText = null;

			base.OnOutboundEnd();
		}


		/// <summary>
		/// Dequeues one icon and message pair and passes itself as the completion callback, so each
		/// finished notifier shows the next one. Example: with two pairs queued, the first and
		/// second are shown, and the third call finds an empty queue, sets it to null and ends the
		/// chain.
		/// </summary>
		void ShowNextLevelUpNotifier()
		{
			if(levelUpIconQueue != null && levelUpMessageQueue != null)
			{ 
				bool clear = false;
				if(levelUpIconQueue.Count == 0)
				{
					clear = true;
					levelUpIconQueue = null;
				}
				if(levelUpMessageQueue.Count == 0)
				{
					clear = true;
					levelUpMessageQueue = null;
				}

				if(!clear)
					ShowLevelUpNotifier(levelUpIconQueue.Dequeue(), levelUpMessageQueue.Dequeue(), ShowNextLevelUpNotifier, Vector2.zero);
			}
		}

		/// <summary>
		/// Icons and messages sit in two parallel queues, created on first use. They are shown
		/// starting at the next OnInboundEnd, and any still unshown are discarded by OnOutboundEnd.
		/// </summary>
		public void QueueLevelUpNotification(string icon, string message)
		{
			if(levelUpIconQueue == null)	
				levelUpIconQueue = new Queue<string>();
			if(levelUpMessageQueue == null)	
				levelUpMessageQueue = new Queue<string>();

			levelUpIconQueue.Enqueue(icon);
			levelUpMessageQueue.Enqueue(message);
		}

		/// <summary>
		/// Lays out every certificate element inside o_container. Nearly all sizes and offsets are
		/// fractions of m_size, the background size set near the start.
		/// </summary>
		void BuildCertificate(GUIContainer o_container)
		{
			o_container.TextPadding = Vector2.zero;

			// 90% of the screen height, scaled by the height ratio, gives the height, and the
			// aspect ratio gives the width. Example: a 1000-unit screen gives 900 × 0.6729 ≈ 605.6
			// high and 605.6 × 1.935 ≈ 1171.9 wide.
			float height = GUI.Bounds.Height * 0.9f * m_backgroundHeightRatio;
			float width = height * m_backgroundAspectRatio;

			GUIImage background = new GUIImage(ResTexture2D.Get("GUI_CertificateBackground"));
			background.ASize = new Vector2(width, height);
			// m_size must be set before any later layout here and before SpewRosettes, which sizes
			// rosettes from it.
			m_size = background.Size;
			o_container.Layout.Add(background, GUILocation.Centre);
			// A negative sort key keeps the background behind the other elements.
			background.SortKey = -10;

			//facebook, twitter, giftbox button area
			GUIContainer buttonContainer = new GUIContainer(new GUIRectangle(0,0, m_size.y * 0.55f, m_size.y * 0.55f));
			// A square 55% of the certificate height. Its centre is set half the certificate width
			// right of centre, less 15% of its own width, so it hangs over the certificate's right
			// edge.
			o_container.Layout.Add(buttonContainer, GUILocation.Centre, new Vector2(m_size.x * 0.5f - buttonContainer.Size.x * 0.15f, -m_size.y * 0.5f + buttonContainer.Size.y * 0.15f));

			CertButton button = new CertButton();
			button.ASize = buttonContainer.Size;
			buttonContainer.Layout.Add(button, GUILocation.Centre);

			GUIImage animal = new GUIImage(ResTexture2D.Get("Bonus_XP_Minigame"));
			animal.ASize = new Vector2(buttonContainer.Size.x * 0.75f, buttonContainer.Size.y * 0.75f);
			animal.LayerBias = GUILayer.ImageSort;
			buttonContainer.Layout.Add(animal, GUILocation.Centre);

			//rank title (with "rank:" text split into an impending container
			GUIContainer rankTitleHolder = new GUIContainer(new GUIRectangle(0,0, m_size.x * 0.7f, m_size.y * 0.15f));
			rankTitleHolder.TextPadding = Vector2.zero;
			o_container.Layout.Add(rankTitleHolder, GUILocation.Top, new Vector2(-m_size.x * 0.05f, m_size.y * 0.1f));

			string levelName = GUI.Local(GameState.PlayerStats.GetLevelName(m_rank));
			Vector2 textSize = GUIFonts.VeryLarge.MeasureString(levelName);
			GUIText rankTitle;
			// The name is measured in the VeryLarge font. If it is wider than 80% of the holder,
			// the smaller Medium font is used, otherwise Large.
			if(textSize.x > rankTitleHolder.Size.x * 0.8f)
				rankTitle = new GUIText(GUIFonts.Medium, levelName);
			else
				rankTitle = new GUIText(GUIFonts.Large, levelName);
			rankTitle.Colour = GUIColour.Yellow;
			rankTitle.ShadowColour = GUIColour.Black;
			rankTitle.LayerBias = GUILayer.ImageSort;
			rankTitleHolder.Layout.Add(rankTitle, GUILocation.CentreLeft);	

			uint totalRanks = GameState.PlayerStats.GetMaxLevel();
			uint rank = m_rank;

			// Shows the rank out of the maximum level, for example "7/50".
			GUIText rankNum = new GUIText(GUIFonts.VeryLarge, rank.ToString()+"/"+totalRanks.ToString());
			rankNum.Colour = GUIColour.White;
			rankNum.ShadowColour = GUIColour.Black;
			rankNum.LayerBias = GUILayer.ImageSort;
			rankTitleHolder.Layout.Add(rankNum, GUILocation.CentreRight);	

			//rank progress/incomplete bar, limit to medals only left hand side with clip?
			GUIContainer rankProgressHolder = new GUIContainer(new GUIRectangle(0,0, m_size.x * 0.9f, m_size.y * 0.35f));
			GUIImage background2 = new GUIImage(ResTexture2D.Get("GUI_level_up_backing"));
			background2.ASize = rankProgressHolder.Size;
			background2.LayerBias = GUILayer.ImageSort;
			rankProgressHolder.Layout.Add(background2, GUILocation.Centre);

			// At or above the maximum level a "maxed" image replaces the bar. This also skips the
			// lookup of the name for m_rank + 1.
			if(m_rank >= GameState.PlayerStats.GetMaxLevel())
			{
				GUIImage maxed = new GUIImage(ResTexture2D.Get("GUI_CertificateMaxed"));
				maxed.ASize = new Vector2(rankProgressHolder.Size.x * 0.5f, rankProgressHolder.Size.y);
				maxed.LayerBias = GUILayer.ImageSort;
				rankProgressHolder.Layout.Add(maxed, GUILocation.Centre, new Vector2(0, - rankProgressHolder.Size.y * 0.1f));
			}
			else
			{
				float barWidth = rankProgressHolder.Size.x * 0.2f;
				float barHeight = rankProgressHolder.Size.y * 0.4f;

				GUIImage progress = new GUIImage(ResTexture2D.Get("GUI_ProgressBar_backing"));
				progress.ASize = new Vector2(barWidth, barHeight);
				progress.LayerBias = GUILayer.ImageSort;
				rankProgressHolder.Layout.Add(progress, GUILocation.Centre, new Vector2(progress.Size.x * 0.8f, - progress.Size.y  * 0.25f));

				//bar fill
				if(m_progress > 0.0f)
				{
					// The fill crops its source texture to the m_progress fraction instead of
					// stretching it, and its offset keeps its left edge level with the bar's left
					// edge. Example: bar width 100 and progress 0.3 give a 30-wide fill centred at
					// 80 + 15 − 50 = 45, so both left edges sit at 30. At zero progress no fill is
					// added.
					GUIImage progressFill = new GUIImage(ResTexture2D.Get("GUI_ProgressBar_fill"));
					progressFill.SrcRect = new GUIRectangle(0, 0, progressFill.Size.x * m_progress, progressFill.Size.y);
					progressFill.ASize = new Vector2(barWidth * m_progress, barHeight);
					progressFill.LayerBias = GUILayer.ImageSort;
					rankProgressHolder.Layout.Add(progressFill, GUILocation.Centre, new Vector2(progress.Size.x * 0.8f + (progressFill.Size.x * 0.5f) - (progress.Size.x * 0.5f), - progress.Size.y  * 0.25f));
				}

				// "P1" formats the fraction as a percentage with one decimal, so 0.256 becomes
				// about 25.6%. The exact spacing and symbol follow the current culture.
				GUIText ratio = new GUIText(GUIFonts.Small, m_progress.ToString("P1"));
				Vector2 measure = ratio.Font.MeasureString(ratio.Text);

				ratio.LayerBias = GUILayer.ImageSort;
				// Puts the text's left edge 0.6 bar widths right of the bar centre, which is 10%
				// of a bar width past the bar's right end.
				rankProgressHolder.Layout.Add(ratio, GUILocation.Centre, new Vector2(progress.Size.x * 0.8f + progress.Size.x * 0.6f + (measure.x * 0.5f), - progress.Size.y  * 0.25f + progress.Size.y *  0.125f));

				GUIText next = new GUIText(GUIFonts.Small, GUI.Local("GUI_CERTIFICATE_NEXT_RANK"));
				next.LayerBias = GUILayer.ImageSort;
				rankProgressHolder.Layout.Add(next, GUILocation.Top, new Vector2(- rankProgressHolder.Size.x * 0.2f, rankProgressHolder.Size.y * 0.05f));

				string nextName = GUI.Local(GameState.PlayerStats.GetLevelName(m_rank+1));

				GUIText nextRank = new GUIText(GUIFonts.Small, nextName);
				Vector2 measure2 = nextRank.Font.MeasureString(nextName);
				// A next-rank name wider than 60% of the holder is given a fixed width of 35% of
				// the holder.
				if(measure2.x > rankProgressHolder.Size.x * 0.6f)
					nextRank.AWidth = rankProgressHolder.Size.x * 0.35f;
				nextRank.LayerBias = GUILayer.ImageSort;
				rankProgressHolder.Layout.Add(nextRank, GUILocation.Top, new Vector2(- rankProgressHolder.Size.x * 0.2f, rankProgressHolder.Size.y * 0.4f - (nextRank.Size.y * 0.5f)));




			}

			o_container.Layout.Add(rankProgressHolder, GUILocation.Centre, new Vector2(m_size.x * 0.01f, -m_size.y * 0.1f));

			//coins and gems holder ( if this user is friend only or calling actual user
			GemGoldXpContainer gemGold = new GemGoldXpContainer(m_size.y * 0.23f, 1.0f);
			gemGold.SetXpBarVisibility(false);
			gemGold.SetBackingVisibility(false);
			if(m_showingFriend)
			{
				gemGold.SetGold(m_coins);
				gemGold.SetGems(m_gems);
			}
			else
			{
				gemGold.SetGold(GameState.Money);
				gemGold.SetGems(GameState.Gems);
			}
			gemGold.ForceUpdate();
			o_container.Layout.Add(gemGold, GUILocation.Centre, new Vector2(-gemGold.Size.x * 2.2f, m_size.y * 0.11f)); 

			//medals (gold, silver, bronze), one lots of panel back with texts and one extra overlay ( individual images)
			GetMedalCount(); //this sets up currents and previous

			// Holds the three count labels that Update rewrites during the count-up.
			m_medalCountText = new GUIText[3];

			Texture2D back = ResTexture2D.Get("GUI_panel_backing");
			Texture2D[] medalTextures = new Texture2D[3];
			medalTextures[GOLD] = ResTexture2D.Get("GUI_CertificateAward_Gold"); 
			medalTextures[SILVER] = ResTexture2D.Get("GUI_CertificateAward_Silver"); 
			medalTextures[BRONZE] = ResTexture2D.Get("GUI_CertificateAward_Bronze"); 

			//all medal holder
			GUIContainer medalHolder = new GUIContainer(new GUIRectangle(0, 0, m_size.x * 0.85f, m_size.y * 0.2f));
			o_container.Layout.Add(medalHolder, GUILocation.Bottom, new Vector2(0, -m_size.y * 0.05f));
			

			// Matches the index order, with gold on the left, silver in the centre and bronze on
			// the right.
			GUILocation[] locations = new GUILocation[]{GUILocation.CentreLeft, GUILocation.Centre, GUILocation.CentreRight};


			GUIBasicEffect[] basicEffects = new GUIBasicEffect[3]{new GUIBasicEffect(),new GUIBasicEffect(), new GUIBasicEffect()};

			// These handlers start the count-up in Update. They fire only for effects that are
			// actually shown, and those exist only for medals whose count rose. Other labels keep
			// the old count; for a friend that is the count passed to SetData.
			basicEffects[GOLD].OnEffectShown += (GUIEngine.GUIEffect effect) => { m_updateMedalCount[GOLD] = true; };
			basicEffects[SILVER].OnEffectShown += (GUIEngine.GUIEffect effect) => { m_updateMedalCount[SILVER] = true; };
			basicEffects[BRONZE].OnEffectShown += (GUIEngine.GUIEffect effect) => { m_updateMedalCount[BRONZE] = true; };

			//for each medal
			for(int i = 0 ; i < 3; ++i)
			{
				//update medal current count
				m_medalUpdates[i] = m_oldMedalCounts[i];

				//medal container (text in background and medal image in image layer for icon (img bg has room for 9 ;)
				GUIContainer mh = new GUIContainer(new GUIRectangle(0, 0, medalHolder.Size.x * 0.25f, medalHolder.Size.y));
		
				GUIImage bg = new GUIImage(back);
				bg.ASize = mh.Size;
				bg.LayerBias = GUILayer.ImageSort;
				
				m_medalCountText[i] = new GUIText(GUIFonts.Small, m_oldMedalCounts[i].ToString());
				m_medalCountText[i].Colour = GUIColour.Yellow;
				m_medalCountText[i].ShadowColour = GUIColour.Black;
				m_medalCountText[i].LayerBias = GUILayer.ImageSort;

				GUIImage medal = new GUIImage(medalTextures[i]);
				medal.ASize = new Vector2(m_size.y * 0.25f, m_size.y * 0.25f);
				medal.LayerBias = GUILayer.OverlayImage;
				GUIImage paw = new GUIImage(ResTexture2D.Get("GUI_CertificateAward_Paw"));
				paw.ASize = new Vector2(mh.Size.y * 0.5f, mh.Size.y * 0.5f);
				paw.Alpha = 0.6f;
				paw.LayerBias = GUILayer.ImageSort;

				mh.Layout.Add(bg, GUILocation.Centre);
				mh.Layout.Add(m_medalCountText[i], GUILocation.Centre, new Vector2(mh.Size.x * 0.2f, 0));
				mh.Layout.Add(paw, GUILocation.CentreLeft, new Vector2(paw.Size.x * 0.4f,0));
				mh.Layout.Add(medal, GUILocation.CentreLeft, new Vector2(-medal.Size.x * 0.12f,medal.Size.y * 0.18f));
				medalHolder.Layout.Add(mh, locations[i]);

				// A medal whose count rose flies in from an offset of its container position plus
				// its own size, to rest, over 0.5 s. The start is staggered after the inbound
				// transition: gold at InboundDuration, silver 0.2 s later, bronze 0.4 s later.
				if(m_newMedalCounts[i] - m_oldMedalCounts[i] > 0)
				{
					float x = - (mh.Position.x + medal.Size.x);
					float y = - (mh.Position.y + medal.Size.y);

					basicEffects[i].SetKeyTranslations(new Vector2[]{new Vector2(x,y),Vector2.zero});
					basicEffects[i].SetTransitionDurations(0.5f);
					basicEffects[i].SetDelays(InboundDuration + (i * 0.2f));
					// The fly-in removes itself when shown. The second handler then starts the
					// swing chain on the same medal after a random 0.2–0.6 s delay.
					basicEffects[i].RemoveFromOwnerOnShown = true;

					//add the rotation when the first effect completes
					basicEffects[i].OnEffectShown += (GUIEffect _effect) =>
					{ 
						GUIBasicEffect ef = CreateInitialSwingEffectChain();
						ef.SetDelays(UnityEngine.Random.Range(0.2f, 0.6f));
						_effect.Owner.AddEffect(ef);
						ef.Show();
					}; 

					medal.AddEffect(basicEffects[i]);
					basicEffects[i].Show();
				}
				else
				{
					// A medal with no increase starts swinging at once.
					GUIBasicEffect ef = CreateInitialSwingEffectChain();
					medal.AddEffect(ef);
					ef.Show();
				}
			}

			//massive spread of medal images - plus stats display voer the top

			//medal specifics, for most this should be spawned in bunches in different locations


			int totalMedals = m_newMedalCounts[GOLD];
			// GetMedalCount counts each gold toward silver and bronze as well, so subtracting
			// turns the totals back into best-medal tallies. Example: 2 gold-best, 3 silver-best
			// and 1 bronze-best give counts 2, 5 and 6, so totalSilver = 3 and totalBronze = 6 − 2
			// − 3 = 1. For a friend all three are zero, so no rosettes are drawn.
			int totalSilver = m_newMedalCounts[SILVER] - totalMedals;
			int totalBronze = m_newMedalCounts[BRONZE] - totalMedals - totalSilver;
			int containerIndex = 0;
			// A fixed seed gives the same scatter every time for the same counts.
			System.Random rand = new System.Random(4235346);

			//container to hold each pack of medals - so that bunching groups can exist
			float bronzeSilverMedalContainerWidth = (GUI.Bounds.Width - width) * 0.5f + width * 0.1f;
			GUIContainer[] containers = new GUIContainer[2];
			containers[0] = new GUIContainer(new GUIRectangle(0, 0, bronzeSilverMedalContainerWidth, height));
			containers[1] = new GUIContainer(new GUIRectangle(0, 0, bronzeSilverMedalContainerWidth, height));
			o_container.Layout.Add(containers[0], GUILocation.CentreLeft);
			o_container.Layout.Add(containers[1], GUILocation.CentreRight);

			// containerIndex carries over between calls, so the left/right alternation continues
			// from bronze to silver to gold.
			SpewRosettes(ref containers, ref containerIndex, ref rand, 2, totalBronze, ResTexture2D.Get("GUI_CertificateAward_Bronze")); 
			SpewRosettes(ref containers, ref containerIndex, ref rand, 2, totalSilver, ResTexture2D.Get("GUI_CertificateAward_Silver")); 
			SpewRosettes(ref containers, ref containerIndex, ref rand, 2, totalMedals, ResTexture2D.Get("GUI_CertificateAward_Gold")); 

		}

		/// <summary>
		/// Adds _totalMedals images, alternating containers through the modulo of _totalContainers.
		/// Each offset is the container's free half-space times a random factor in [−1.25, 1.25),
		/// so a rosette can reach up to 25% past the container edge.
		/// </summary>
		void SpewRosettes(ref GUIContainer[] _containers, ref int _containerIndex, ref System.Random _rand, int _totalContainers, int _totalMedals, Texture2D _texture)
		{
			Vector2 size = new Vector2(m_size.y * 0.25f, m_size.y * 0.25f);

			for(int i = 0; i < _totalMedals; ++i)
			{
				float x = ((_containers[_containerIndex].Size.x * 0.5f - size.x * 0.5f) * RandomFloat(ref _rand, -1.25f, 1.25f)); 
				float y = ((_containers[_containerIndex].Size.y * 0.5f - size.y * 0.5f) * RandomFloat(ref _rand, -1.25f, 1.25f));

				GUIImage medal = new GUIImage(_texture);
				medal.ASize = size;
				medal.LayerBias = GUILayer.Image;
				_containers[_containerIndex].Layout.Add(medal, GUILocation.Centre, new Vector2(x, y));

				_containerIndex++;
				_containerIndex %= _totalContainers;
			}
		}

		/// <summary>
		/// Maps NextDouble's [0, 1) linearly onto [_min, _max).
		/// </summary>
		float RandomFloat(ref System.Random _rand, float _min, float _max)
		{
			return _min + ( (_max - _min) * (float)_rand.NextDouble());
		}

		/// <summary>
		/// Rotates from 0 to 0.5 × π × 0.02 (0.01π rad, about 1.8°) in 0.75 s, then hands over to
		/// the right swing. That swing starts at the same angle, so the motion stays continuous.
		/// </summary>
		GUIBasicEffect CreateInitialSwingEffectChain()
		{
			GUIBasicEffect rotationEffect = new GUIBasicEffect();
			rotationEffect.SetKeyAngles(new float[]{0, 0.5f * Mathf.PI * 0.02f});
			rotationEffect.SetTransitionDurations(0.75f);
			rotationEffect.RemoveFromOwnerOnShown = true;
			rotationEffect.OnEffectShown += (GUIEffect _e) =>
			{ 
				GUIBasicEffect ef = CreateSwingRightEffect();
				_e.Owner.AddEffect(ef);
				ef.Show();
			}; 
			return rotationEffect;
		}

		/// <summary>
		/// Swings from −0.01π to +0.01π in 1.5 s, then adds a right swing to the same owner. Left
		/// and right keep alternating for as long as the owner keeps showing its effects. Each step
		/// removes itself once shown.
		/// </summary>
		GUIBasicEffect CreateSwingLeftEffect()
		{
			GUIBasicEffect rotationEffect = new GUIBasicEffect();
			rotationEffect.SetKeyAngles(new float[]{-0.5f * Mathf.PI * 0.02f, 0.5f * Mathf.PI * 0.02f});
			rotationEffect.SetTransitionDurations(1.5f);
			rotationEffect.RemoveFromOwnerOnShown = true;
			rotationEffect.OnEffectShown += (GUIEffect _e) =>
			{ 
				GUIBasicEffect ef = CreateSwingRightEffect();
				_e.Owner.AddEffect(ef);
				ef.Show();
			}; 
			return rotationEffect;
		}

		/// <summary>
		/// The mirror of the left swing: from +0.01π to −0.01π, then a new left swing.
		/// </summary>
		GUIBasicEffect CreateSwingRightEffect()
		{
			GUIBasicEffect rotationEffect = new GUIBasicEffect();
			rotationEffect.SetKeyAngles(new float[]{0.5f * Mathf.PI * 0.02f, -0.5f * Mathf.PI * 0.02f});
			rotationEffect.SetTransitionDurations(1.5f);
			rotationEffect.RemoveFromOwnerOnShown = true;
			rotationEffect.OnEffectShown += (GUIEffect _e) =>
			{ 
				GUIBasicEffect ef = CreateSwingLeftEffect();
				_e.Owner.AddEffect(ef);
				ef.Show();
			}; 
			return rotationEffect;
		}


		/// <summary>
		/// Old counts come from SetData. New counts stay zero for a friend. For the player, only
		/// challenges whose IDs fall in the cast range are counted, and counts are cumulative: a
		/// best of gold adds to all three totals, and silver adds to silver and bronze.
		/// </summary>
		void GetMedalCount()
		{
			m_oldMedalCounts[GOLD] = m_goldMedals;
			m_oldMedalCounts[SILVER] = m_silverMedals;
			m_oldMedalCounts[BRONZE] = m_bronzeMedals;

			m_newMedalCounts[GOLD] = 0;
			m_newMedalCounts[SILVER] = 0;
			m_newMedalCounts[BRONZE] = 0;

			if(m_showingFriend)
				return;


			foreach(KeyValuePair<ChallengeID, ChallengeHistory> kvp in GameState.UnlockedChallenges)
			{
				ChallengeID cID = kvp.Key;
				ChallengeHistory entry = kvp.Value;
				if((int)cID >= (int)ChallengeID.Tricks_Tutorial_Sit && (int)cID <= (int)ChallengeID.Disc_39)
				{
					switch ( entry.BestMedal )
					{
						case ChallengeHistory.Medal.Bronze:
							m_newMedalCounts[BRONZE]++;
							break;
						case ChallengeHistory.Medal.Silver:
							m_newMedalCounts[SILVER]++;
							m_newMedalCounts[BRONZE]++;
							break;
						case ChallengeHistory.Medal.Gold:
							m_newMedalCounts[GOLD]++;
							m_newMedalCounts[SILVER]++;
							m_newMedalCounts[BRONZE]++;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Ignored while a Twitter request is already processing. Otherwise the button is disabled
		/// until Update posts the grab.
		/// </summary>
		void OnTwitterButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
			if (Networking.Online.IsOnline == true)
			{
				if(SocialNetworking.TwitterManager.ProcessingRequest == false)
				{
					m_twitterButton.Interactive = false;
					m_sendViaTwitter = true;
					EnablePhotoGrabbing(true);
				}
			}
			else
			{
				GUI.ShowOfflinePopup(Networking.Online.IsOnline);
			}
		}

		/// <summary>
		/// Unlike Twitter there is no processing check here. Setting m_sendViaTwitter to false
		/// sends the next posted grab to Facebook.
		/// </summary>
		void OnFacebookButtonReleased(object _sender, GUIButton.ButtonEventArgs _args)
		{
			if (Networking.Online.IsOnline == true)
			{
				m_facebookButton.Interactive = false;
				m_sendViaTwitter = false;
				EnablePhotoGrabbing(true);
			}
			else
			{
				GUI.ShowOfflinePopup(Networking.Online.IsOnline);
			}
			
		}

		/// <summary>
		/// Enabling subscribes to the grab event, adds a PhotoGrab to the named camera object with
		/// a solid-colour clear, and starts a grab capped at 512 wide with the aspect ratio kept.
		/// Example: 1024×768 gives scale 2, so 512×384. Disabling unsubscribes and destroys the
		/// component.
		/// </summary>
		void EnablePhotoGrabbing(bool _enable)
		{
			m_waitingForTexture = _enable;
			
			if (_enable && m_photoGrabComponent == null)
			{
				// Add the photo grab script to the game camera
				RenderTargetProcessor.Get.GrabbedNewRenderTarget += OnGrabbedNewRenderTarget;
				
				// Add a PhotoGrab component to the main camera GameObject
				GameObject kcamera = GameObject.Find("SpriteBatchImplObject_1");
				if (kcamera)
				{
					kcamera.camera.clearFlags = CameraClearFlags.SolidColor;
					m_photoGrabComponent = kcamera.AddComponent<PhotoGrab>();
					
					m_photoGrabComponent.TextureFormat = TextureFormat.RGB24;
				}
				
				// Ready to send a screenshot.
				int twitterWidth = Screen.width;
				int twitterHeight = Screen.height;
				int twitterMaxDimension = 512;
				
				// Reduce the screen size so that twitter can handle it.
				if (twitterWidth > twitterMaxDimension)
				{
					float scale = twitterWidth / (float) twitterMaxDimension;
					twitterHeight = (int) (twitterHeight / scale);
					twitterWidth = twitterMaxDimension;
				}
				
				RenderTargetProcessor.Get.StartRenderTargetGrab(twitterHeight, twitterWidth);
			}
			else if (_enable == false && m_photoGrabComponent != null)
			{
				RenderTargetProcessor.Get.GrabbedNewRenderTarget -= OnGrabbedNewRenderTarget;
				
				UnityEngine.Object.Destroy(m_photoGrabComponent);
				m_photoGrabComponent = null;
			}
		}
	
		/// <summary>
		/// Raises the flag that Update checks, and sets the camera back to not clearing.
		/// </summary>
		public void OnGrabbedNewRenderTarget(object _sender)
		{
			m_newRenderAvailable = true;
			
			GameObject kcamera = GameObject.Find("SpriteBatchImplObject_1");
			if (kcamera)
			{
				kcamera.camera.clearFlags = CameraClearFlags.Nothing;
			}
		}
		
		/// <summary>
		/// The share step runs once both flags are set. It turns off grabbing first, so later grab
		/// events are no longer handled.
		/// </summary>
		public override void Update(GUIUpdateContext _context)
		{
			// If we're waiting for a new screen grab, check if a new texture has arrived
			// If so we can send it to facebook/twitter.
			if (m_waitingForTexture == true && m_newRenderAvailable == true)
			{
				m_newRenderAvailable = false;
				EnablePhotoGrabbing(false);
				
				// Get the texture
				Texture2D texture = RenderTargetProcessor.Get.GetRenderTargetGrabTexture();
				
				
				Color32[] pixels = texture.GetPixels32();
				int width = texture.width;
				int height = texture.height;
				// ri walks x in the outer loop, so the output is column-major: a transpose stored
				// in a texture whose width is the source height. With orientation −1 the source is
				// also read from the opposite corner, which adds a half turn.
				Color32[] rotatedMap = new Color32[width * height];
				int ri = 0;
				for (int x = 0; x < width; x++)
				{
					for (int y = 0; y < height; y++)
					{
						try
						{
							int i;
							if (BlurManager.orientation == -1)
							{
								i = (height - 1 - y) * width + (width - 1 - x);
							}
							else
							{
								i = y * width + x;
							}
							rotatedMap[ri] = pixels[i];
						}
						catch (System.Exception)
						{
							//Nothing
						}
						ri++;
					}
				}
				Texture2D flippedTexture = new Texture2D(height, width, TextureFormat.RGB24, false);
				flippedTexture.SetPixels32(rotatedMap);
				flippedTexture.Apply();
				texture = flippedTexture;
				
				
				// Choose a random message
				System.Random ran = new System.Random();
				// Next(1, 5) returns 1 to 4, so one of four localised message keys is picked.
				string messageString = "Social_Message_" + ran.Next(1, 5);
				
				
				// Post to twitter if we requested it, otherwise send to facebook
				if (m_sendViaTwitter == true)
				{
					SocialNetworking.TwitterManager.ShowTweetSheet(GUI.Local(messageString), texture);
				}
				else
				{

					SocialNetworking.FacebookManager.PostMessageWithPhoto(GUI.Local(messageString), texture);
				}
				
				// Re-enable twitter and facebook buttons
				m_facebookButton.Interactive = true;
				m_twitterButton.Interactive = true;
				
				// Destroy the texture in 255 frames. This is so that we have enough
				// time for it to finish uploading to facebook.
				UnityTextureDestroyer.Destroy(texture, 255);
			}
			
			// Lerps the medal up with a delayed delta (frame updated pseudo timer)
			for(int i = 0 ; i < 3 ; ++i)
			{
				if(m_updateMedalCount[i])
				{
					// The step grows with the current value, so large counts finish quickly.
					// Example: starting from 0 at 60 fps, the first frame adds 0.0167 × 3 ≈ 0.05.
					// The label shows the rounded value until it reaches the target, then the
					// exact count.
					m_medalUpdates[i] += _context.FrameTime * (3.0f + m_medalUpdates[i]);

					if(m_medalUpdates[i] >= m_newMedalCounts[i])
					{
						m_updateMedalCount[i] = false; //clean state
						m_medalCountText[i].Text = m_newMedalCounts[i].ToString();
					}
					else
					{
						m_medalCountText[i].Text = m_medalUpdates[i].ToString("F0");
					}
				}
			}

			base.Update(_context);
		}

		/// <summary>
		/// Replaces any notifier already on screen. It slides in from the right by its own width
		/// less offset.x, holds for 3 s, and slides out with 0.5 s at each end. When it completes
		/// it removes itself and invokes callback, which must not be null.
		/// </summary>
		public void ShowLevelUpNotifier(string iconName, string message, Action callback , Vector2 offset)
		{
			FrontEndScreen currentScreen = this;
			if(notifierContainer != null)
			{
				currentScreen.Root.Remove(notifierContainer);
				notifierContainer = null;
			}
			notifierContainer = new GUIContainer();

			//Build
			GUIText text = new GUIText(GUIFonts.Large, message);

			GUIImage back;
			// A null icon becomes a transparent placeholder, so the message keeps the same
			// position.
			if(iconName != null)
			{
				back = new GUIImage(ResTexture2D.Get(iconName));
			}
			else
			{
				back = new GUIImage(ResTexture2D.Get("GUI_Toys"));
				back.Alpha = 0;
			}

			back.AHeight = notificationHeight;


			notifierContainer.Background = new GUIImage(ResTexture2D.Get("GUI_level_up_backing"));

			// Size is read after Layout.End, so the slide distance and starting translation
			// reflect the built content.
			notifierContainer.Layout.Begin();
			notifierContainer.Layout.Add(back, GUILocation.CentreLeft);
			notifierContainer.Layout.Add(text, GUILocation.Centre);
			notifierContainer.Layout.End();
			notifierContainer.Background.Alpha = 0.4f;
			GUISlideInOutEffect effect = new GUISlideInOutEffect(notifierContainer.Size.x - offset.x, 0);
			//offscreen right out -> centre -> back off screen right
			effect.SetDurations(0.5f, 3.0f,0.5f);
			effect.SetDelays(0,0);
			effect.OnEffectCompleted += (GUIEffect _effect) =>
			{
				currentScreen.Root.Remove(notifierContainer);
				notifierContainer = null;
				callback();
			};
			notifierContainer.AddEffect(effect);
			effect.Show();

            // layer over screen
            notifierContainer.Translation = new Vector2(notifierContainer.Size.x - offset.x, 0);
            notifierContainer.LayerBias = GUILayer.Text;
            currentScreen.Root.Layout.Add(notifierContainer, GUILocation.BottomRight, offset);
		}

		/// <summary>
		/// The back button plays the back sound and unshows the current screen through the owner's
		/// ScreenManager.
		/// </summary>
		class CertificateBackButton : GUIButtonToUnshowScreen
		{
			public Certificate Owner;
			public CertificateBackButton(Certificate _owner)
			{
				Owner = _owner;
			}

			public override void ReleasedHandler(object _sender, GUIButton.ButtonEventArgs _args)
			{
				GUI.PlayOneShot(GUISounds.ButtonBack);
				Owner.ScreenManager.UnshowScreen();
			}

			public CertificateBackButton(System.UIntPtr dummy) : base(dummy) {}
		}

			

		/// <summary>
		/// Proportions of the background texture, used for the certificate size in
		/// BuildCertificate.
		/// </summary>
		const float m_backgroundAspectRatio = 1.9349846f;
		const float m_backgroundHeightRatio = 0.67291665f;

		PhotoGrab m_photoGrabComponent;
		/// <summary>
		/// Update handles a grab only when both flags are true: a share was requested and a new
		/// render target arrived.
		/// </summary>
		bool m_waitingForTexture = false;
		bool m_newRenderAvailable = false;

		GUIContainer m_centralContainer;
		
		int[] m_newMedalCounts;
		int[] m_oldMedalCounts;
		float[] m_medalUpdates;
		bool[] m_updateMedalCount;
		GUIText[] m_medalCountText;

		bool m_showingFriend = false;

		uint m_rank;
		uint m_coins;
		uint m_gems;
		float m_progress;
		int m_bronzeMedals;
		int m_silverMedals;
		int m_goldMedals;
		string m_name;

		StandardButton m_facebookButton;
		StandardButton m_twitterButton;
		/// <summary>
		/// Chooses the service Update posts to; it is set by whichever share button was pressed.
		/// </summary>
		bool m_sendViaTwitter = true;

		Vector2 m_size;

		float notificationHeight;
		Queue<string> levelUpIconQueue;
		Queue<string> levelUpMessageQueue;
		GUIContainer notifierContainer;

		/// <summary>
		/// Medal indices used by every medal array and by the location order.
		/// </summary>
		const int BRONZE = 2;
		const int SILVER = 1;
		const int GOLD = 0;

        public Certificate(System.UIntPtr dummy) : base(dummy) {}
    }
}
