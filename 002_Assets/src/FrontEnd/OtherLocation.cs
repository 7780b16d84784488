/*
 * Builds a screen for a map location that is not the current one, and offers to travel there or to
 * buy it. Entering the screen gathers the cats whose shop items point at this location, then
 * builds a title, a back button and the location details. If the player's level is high enough it
 * adds a travel or purchase button, and otherwise it shows the required level. Buying plays two
 * icon animations, blocks input, and only then unlocks the gathered cats and calls unlockAction.
 * The public fields and SetMapLocation are read in OnInboundBegin, so they must be set before the
 * screen is shown.
 */
namespace FrontEnd
{
	using GUIEngine;
	using GameCodeShared;
	using MediaUtils;
	using Rendering;
	using UnityEngine;
	using System;
	using System.Collections.Generic;

	public class OtherLocation : FrontEndScreen
	{
		/// <summary>
		/// Selects the localised title, which cats are gathered, and the texture group
		/// "GUI_"+locationID unloaded on exit; Unlockable_None skips gathering cats.
		/// </summary>
		public UnlockableItemID locationID = UnlockableItemID.Unlockable_None;
		private MapLocation m_currentMapLocation = null;
		public int UnlockLevel = 1;
		public int CoinCost = 0;
		public int GemCost = 0;
		public GUIButton.ButtonEventHandler exitAction;
		public GUIButton.ButtonEventHandler travelAction;
		public GUIButton.ButtonEventHandler unlockAction;
		private bool doUnloadTexture = false;
		private GUIImage m_priceIcon;
		private GUIImage m_priceIconBurst;
		private List<CatID> m_unlockableCats = new List<CatID>();
		public bool locked;

		public OtherLocation(string _name) : 
				base(_name)
		{
		}

		public void SetMapLocation(MapLocation _mapLocation)
		{
			// Keeps a new MapLocation constructed from the argument rather than the argument
			// itself.
			m_currentMapLocation = new MapLocation( _mapLocation );
		}
	
		public override void BackButtonPressed()
		{
			// Back is ignored while Root is non-interactive, as it is during the purchase
			// animation.
			if( Root.Interactive )
			{
				base.BackButtonPressed();
			}
		}

		public override void OnOutboundBegin()
		{
			//Do a Slide out effect 
			GUIEffect hideEffect = new GUISlideInOutEffect( 2.0f * Screen.width, 0.0f);

			// Slides the root out by twice the screen width.
			Root.AddEffect(hideEffect);

			hideEffect.Rehide();	
			
			base.OnOutboundBegin();
		}
		
		public override void OnOutboundEnd()
		{
			Clear();
			Root.Effects.Clear();
			Root.Translation = Vector2.zero;
			Root.Visible = true; //Hidden in Slide out effects, no longer needed. Always reset this value.
			// Dropped here and rebuilt by OnInboundBegin on the next entry.
			m_unlockableCats = null;

			// Restores input that OnPurchasePressed switched off; nothing else in this class turns
			// it back on.
			Root.Interactive = true;
			// Only the back button sets this flag, so leaving by travel or unlock keeps the
			// texture group loaded.
			if(doUnloadTexture){
				doUnloadTexture = false;
				GameController.ResManager.UnloadGroup("GUI_"+locationID);
			}
			base.OnOutboundEnd();
		}

		public override void OnInboundBegin()
		{
			m_unlockableCats = new List<CatID>();
			if(locationID != UnlockableItemID.Unlockable_None)
			{
				// Checks every id from 0 up to and including EddyBearcat; ids with no shop item
				// give null and are skipped.
				for (int i = 0; i <= (int)CatID.EddyBearcat; ++i)
				{
					ShopItem item = ShopItem.Get((CatID)i);
					if(item != null && item.UnlockableLocationID == locationID)
					{
						m_unlockableCats.Add((CatID)i);
					}
				}
			}

			GUIContainer content = new GUIContainer( new GUIRectangle(0, 0, GUI.Bounds.Width, GUI.Bounds.Height) );
			Root.Layout.Add( content, GUILocation.Centre );

			GUIContainer[] children = CommonMenuItems.AddHeaderFooterToContainer(ref content, true, 1.0f, 0.55f);

			GUIContainer containerTopBanner = children[0];
			GUIContainer containerGen = children[1];
			GUIContainer containerBottom = children[2]; 

			// For example, content 1000 high gives a 200 bottom band, so shared text buttons are
			// 120 high and a third of the content width wide.
			float bottomBannerHeights = content.Size.y * 0.2f;			
			CommonMenuItems.textButtonSize = new Vector2(content.Size.x / 3.0f, 0.6f * bottomBannerHeights);

			// Back button and label
			GUIText text = new GUIText(GUIFonts.VeryLarge, GUI.Local((locationID).ToString()));
			text.Colour = GUIColour.YellowGreen;
			containerTopBanner.Layout.Add(text, GUILocation.Centre, new Vector2(0, -0.15f * containerTopBanner.Size.y));

			BackButton = new StandardButton
			(
				StandardButton.DefaultSize,
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
				new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundhighlight")),
				new GUIImage(ResTexture2D.Get("GUI_BackIcon"))
			);
			BackButton.ButtonReleased += 
				delegate(object _s, GUIButton.ButtonEventArgs _args)
				{
					GUI.ScreenManager.UnshowScreen();
					doUnloadTexture = true;
				};
			if( exitAction != null )
			{
				// Added after the built-in handler, so it runs after the screen is unshown.
				BackButton.ButtonReleased += exitAction;	
			}
			containerTopBanner.Layout.Add( BackButton, GUILocation.CentreLeft, new Vector2( 0.05f * containerTopBanner.Size.y, -0.1f * containerTopBanner.Size.y ) );

			// Only the player's level is compared here; coin and gem costs are not checked against
			// the player's funds.
			bool userCanAfford = GameState.PlayerStats.Level >= UnlockLevel;
			if(userCanAfford){

				// common Environment details
				CommonMenuItems.ConstructEnvironmentDetail(ref containerGen, locationID, m_currentMapLocation, true, 0, locked, true);

				// add play and back button to containerBottom
				float buttonWidthScale = 5.111111f;
				float buttonHeight = containerBottom.Size.y * 0.45f;
				// For example, a 200-high bottom container gives a button 90 high and 460 wide.
				float buttonWidth = buttonHeight * buttonWidthScale;

				StandardButton playButton = new StandardButton(	new Vector2(buttonWidth, buttonHeight),
																new GUIImage( ResTexture2D.Get("GUI_button_non_select") ),
																new GUIImage( ResTexture2D.Get("GUI_button_selected") ),
																null	// select
															);

				if(locked){
					GUIText legend;

					// A non-zero coin cost wins; the gem price appears only when CoinCost is 0.
					if(CoinCost != 0){
						m_priceIcon = new GUIImage( ResTexture2D.Get("GUI_coins") );
						legend = new GUIText(GUIFonts.Type.Medium, CoinCost.ToString());						
					}else{
						m_priceIcon = new GUIImage( ResTexture2D.Get("GUI_Gem") );
						legend = new GUIText(GUIFonts.Type.Medium, GemCost.ToString());
					}
					// Makes the icon a square as tall as the price text.
					m_priceIcon.ASize = new Vector2(legend.Size.y, legend.Size.y);
					legend.Colour = GUIColour.YellowGreen;

					m_priceIconBurst = new GUIImage( ResTexture2D.Get("GUI_CertificateBurst") );
					m_priceIconBurst.ASize = m_priceIcon.Size * 0.5f;
					m_priceIconBurst.AdditiveBlend = true;

					playButton.Name = "unlock";
					playButton.ReleasedSound = GUISounds.ShopBuy;
					playButton.ButtonReleased += OnPurchasePressed;
					// The legend sits half an icon width right of centre, and the burst and icon
					// share one spot just to its left.
					playButton.Layout.Add( legend, GUILocation.Centre, new Vector2( m_priceIcon.Size.x*0.5f, 0.0f) );
					playButton.Layout.Add( m_priceIconBurst, GUILocation.Centre, new Vector2( -(legend.Size.x*0.5f+m_priceIcon.Size.x*0.5f), 0.0f) );
					playButton.Layout.Add( m_priceIcon, GUILocation.Centre, new Vector2( -(legend.Size.x*0.5f+m_priceIcon.Size.x*0.5f), 0.0f) );
				} else {
					playButton.Name = "travel";
					playButton.Legend = new GUIText(GUIFonts.Type.Medium, GUI.Local("GUI_TRAVEL_BUTTON"));
					playButton.Legend.Colour = GUIColour.YellowGreen;
					playButton.ButtonReleased += travelAction;
				}

				CommonMenuItems.ConstructBottomBarOtherLocation( ref containerBottom, playButton );
			}else{
				// Passes no map location and gives UnlockLevel so the details can show the
				// required level.
				CommonMenuItems.ConstructEnvironmentDetail(ref containerGen, locationID, null, userCanAfford, UnlockLevel, locked, false);				
			}

			base.OnInboundBegin();
		}

		private GUIBasicEffect CreatePurchaseBurstEffect()
		{
			GUIBasicEffect effect = new GUIBasicEffect();
			// The burst grows tenfold and shrinks back over 0.25 s each way while turning through
			// half a turn, then removes itself.
			effect.SetKeyScales( new float[]{1.0f,10.0f,1.0f,1.0f} );
			effect.SetDurations( 0.25f, 0.0f, 0.25f );
			effect.SetCycleTime( 1.0f );
			effect.ControlOwnerVisible = false;
			effect.SetKeyAngles( new float[]{0, Mathf.PI*0.5f, Mathf.PI} );
			effect.RemoveFromOwnerOnDone = true;
			
			return effect;
		}
		private GUIBasicEffect CreatePurchaseEffect()
		{
			GUIBasicEffect effect = new GUIBasicEffect();
			// The price icon pulses to 1.5 times its size with the same timing as the burst.
			effect.SetKeyScales( new float[]{1.0f,1.5f,1.0f,1.0f} );
			effect.SetDurations( 0.25f, 0.0f, 0.25f );
			effect.SetCycleTime( 1.0f );
			effect.ControlOwnerVisible = false;
			effect.RemoveFromOwnerOnDone = true;
			
			return effect;
		}

		private void OnPurchasePressed(object _s, GUIButton.ButtonEventArgs _args)
		{
			GUIBasicEffect effectIcon = CreatePurchaseEffect();
			GUIBasicEffect effectBurst = CreatePurchaseBurstEffect();

			m_priceIcon.AddEffect(effectIcon);
			m_priceIconBurst.AddEffect(effectBurst);

			// Blocks presses, including back, while the animation runs.
			Root.Interactive = false;
			// The unlock starts only once the burst finishes, passing null sender and arguments on
			// to unlockAction.
			effectBurst.OnEffectCompleted += delegate(GUIEffect effect){OnUnlockPressed(null, null);};
			
			effectIcon.Reshow();
			effectBurst.Reshow();
		}

		private void OnUnlockPressed(object _s, GUIButton.ButtonEventArgs _args)
		{
			// Does nothing unless an unlockAction is set and the location is still locked.
			if(unlockAction != null && locked)
			{
				// iterate on m_unlockableCats and if not have then add.
				for(int i = 0; i < m_unlockableCats.Count; ++i){

					// A cat qualifies only when it is neither in the shop nor already unlocked and
					// its level is at most the player's; other cats are left as they are.
					if(!GameState.ShopCatItems.ContainsKey(m_unlockableCats[i]) && !GameState.UnlockedCats.ContainsKey(m_unlockableCats[i])) 
					{
						ShopItem item = ShopItem.Get(m_unlockableCats[i]);
						if(item.GetLevel() <= GameState.PlayerStats.Level)
						{
							GameState.UnlockAndAddToShop(m_unlockableCats[i]);
							UnlockManager.HasNewShopItems = true;
						}

					} 

				}

				// Called even when no cat qualified.
				unlockAction(_s,_args);

			}
		}
	}
}
