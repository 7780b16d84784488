using System.Collections.Generic;
using System.Linq;
using GameCodeShared;
using Rendering;
using UnityEngine;
using GUIEngine;
using Utils;

namespace FrontEnd
{
    public class ListSelection : FrontEndScreen
    {
		public const float EFFECT_DELAY = 0.1f;

        private List<GUIScrollingListButton> m_items = null;
        private int m_selectedIndex = -1;
        private BottomBarType m_barType = BottomBarType.Blank;
        private StandardButton m_screenSpecificButton = null;
        private GUIScrollingListButton m_selectedButton;

        CommonMenuItems.GiftGemCounter gemCounter;

        public enum BottomBarType
        {
            Blank = 0,
            Counters = 1,
            SingleButton = 2,
            GiftGemCounter = 3,
			CountersGemInput = 4
        }

		public override void BackButtonPressed ()
		{
			if (GameCodeShared.Tutorial.IsIndexValid() && GUI.ScreenManager.ActiveScreen == this && Root.Interactive)
			{
				GameCodeShared.Tutorial.ShowQuitTutorialPopup(delegate(object sender, GUIButton.ButtonEventArgs args)
				                                              {
					GUI.GotoStartScreen();
				});
				return;
			}
			if (Root.Interactive)
			{
				base.BackButtonPressed();
			}
		}

        public string Title { private get; set; }
        private GUIText m_titleText = null;

		/// <summary>
		/// store the selected index
		/// This is mainly to aid with the redraw after a popup box is displayed
		/// E.g. when we have chosen to not purchase a character a popup appears and when we choose to close it. 
		/// the app will redraw the page and must goto the same index that was stored
		/// It can also be used to store the current index in tutorials so when we can re-display where we were.
		/// </summary>        
		public int SelectedIndex
		{
			get { return m_selectedIndex; }
			set { m_selectedIndex = value; }
		}

		/// <summary>
		/// gets the selectedbutton.
		/// </summary>
        public GUIScrollingListButton SelectedButton
        {
            get { return m_selectedButton; }
        }

		public GUIButton.ButtonEventHandler backAction = null;

        // Action to take when the exit button is pressed
        private GUIButton.ButtonEventHandler m_exitAction = null;
        public GUIButton.ButtonEventHandler ExitAction
        {
            set { m_exitAction = value; }
        }

        // Callback to use when this screen has been created (but not yet transitioned to).
        private System.Action m_onInit = null;
        public System.Action OnInitialize
        {
            set { m_onInit = value; }
        }

		public string Background;

		GemGoldXpContainer m_goldGemXp = null;

        GUIScrollingList m_list = null;
        GUIButton rightArrow = null;
        GUIButton leftArrow = null;

        GUIContainer titleBar = null;
        GUIContainer listArea = null;
        GUIContainer bottomBar = null;


		/// <summary>
		/// Initializes a new instance of the <see cref="FrontEnd.ListSelection"/> class.
		/// </summary>
		/// <param name='_legend'>_legend.</param>
        public ListSelection( string _legend )
            : base( _legend )
        {
            m_exitAction = null;
        }

		/// <summary>
		/// The number of objects in the  m_items array.
		/// </summary>
        public int GetNumObjects()
        {
            if ( m_items != null )
            {
                return m_items.Count;
            }

            return 0;
        }
        
		/// <summary>
		/// set the contents with no initial selectee eg new character page
		/// </summary>
		/// <param name='_title'> Title to be set </param>
		/// <param name='_items'> the items to be displayed in the list.</param>
		/// <param name='_barType'>Bar type</param>
		/// <param name='_screenSpecificButton'>Screen specific button</param>
		/// <param name='_hasBackButton'> We are withour a back butotn in some cases has icon to show</param>
		public void SetContents(string _title, List<GUIScrollingListButton> _items, BottomBarType _barType, StandardButton _screenSpecificButton = null, bool _hasBackButton = true)
		{
			SetContents(_title, _items, _barType, _screenSpecificButton, _hasBackButton, (GUIScrollingListButton)null);
		}

		/// <summary>
		/// set the contents of the screen.
		/// </summary>
		/// <param name='_title'>_title Title to use.</param>
		/// <param name='_items'>_items the items to be displayed ins scrolling list.</param>
		/// <param name='_barType'>_barType bottom bar going to display (This will always be set differently for the different levels)</param>
		/// <param name='_screenSpecificButton'>_screen specific button.</param>
		/// <param name='_hasBackButton'> does the screen have a back button</param>
		/// <param name='_selectedButton'>The selected item</param>
		public void SetContents(	string _title, 
		                        List<GUIScrollingListButton> _items, 
		                        BottomBarType _barType,
		                        StandardButton _screenSpecificButton,
		                        bool _hasBackButton,
		                        GUIScrollingListButton _selectedButton)
        {
            Title = _title;
            m_items = _items;
            // Set the standard buttons to be used inthe bottom bar
            if ( _barType == BottomBarType.SingleButton && _screenSpecificButton == null )
            {
                UnityEngine.Debug.Log( "The bottom toolbar of the list screen should contain a single button, but none was specified." );
            }
            m_barType = _barType;
            m_screenSpecificButton = _screenSpecificButton;

            // Sort out the mutually exclusive selection for the items
            if ( m_items.Count > 0 )
            {
                if ( null == _selectedButton )
                {
                    m_selectedButton = m_items[0];
                    m_selectedIndex = 0;
                }
                else if ( m_items.Contains( _selectedButton ) )
                {
                    m_selectedButton = _selectedButton;
                    m_selectedIndex = m_items.IndexOf( _selectedButton );
                }
                else
                {
                    m_selectedButton = null;
                    m_selectedIndex = -1;
                }
            }
            else
            {
                m_selectedButton = null;
                m_selectedIndex = -1;
            }
        }

		/// <summary>
		/// Set the contents of the screen and define the selected index
		/// </summary>
		/// <param name='_title'>_title Title to use.</param>
		/// <param name='_items'>_items the items to be displayed ins scrolling list.</param>
		/// <param name='_barType'>_barType bottom bar going to display (This will always be set differently for the different levels)</param>
		/// <param name='_screenSpecificButton'>_screen specific button.</param>
		/// <param name='_hasBackButton'> does the screen have a back button</param>
		/// <param name='_selectedIndex'>The selected index</param>
		public void SetContents(	string _title, 
		                        List<GUIScrollingListButton> _items, 
		                        BottomBarType _barType,
		                        StandardButton _screenSpecificButton,
		                        bool _hasBackButton,
		                        int _selectedIndex)
        {
            Title = _title;
            m_items = _items;
            // Set the standard buttons to be used inthe bottom bar
            if ( _barType == BottomBarType.SingleButton && _screenSpecificButton == null )
            {
                UnityEngine.Debug.Log( "The bottom toolbar of the list screen should contain a single button, but none was specified." );
            }
            m_barType = _barType;
            m_screenSpecificButton = _screenSpecificButton;

            // Sort out the mutually exclusive selection for the items
            if ( m_items.Count > 0 )
            {
                if (_selectedIndex > -1 && _selectedIndex < m_items.Count )
                {
                    m_selectedIndex = _selectedIndex;
                }
                else
                {
                    m_selectedIndex = 0;
                }
                m_selectedButton = m_items[m_selectedIndex];
            }
            else
            {
                m_selectedButton = null;
                m_selectedIndex = -1;
            }
        }

		/// <summary>
		/// Reshows the no transition.
		/// </summary>
		public void ReshowNoTransition()
		{
			State = GUIEffectState.Shown;
			Show();
		}

		/// <summary>
		/// Initialize this instance.
		/// </summary>
		public override void Init()
        {
            if(m_onInit != null)
            {
                m_onInit();
                m_onInit = null;
            }
        }

		/// <summary>
		/// Raises the outbound end event.
		/// </summary>
		public override void OnOutboundEnd()
        {
            // Clean up the event handlers and references
            m_exitAction = null;
            backAction = null;
            m_titleText = null;
			m_goldGemXp = null;
            if (gemCounter != null)
            {
                gemCounter.CleanUp();
                gemCounter = null;
            }
            Clear();

            base.OnOutboundEnd();
        }

		/// <summary>
		/// Refreshes the list.
		/// </summary>
		public void RefreshList()
		{
            Root.Interactive = false;
            if( m_goldGemXp != null)
            {
                m_goldGemXp.SetGold(GameState.Money);
                m_goldGemXp.SetGems(GameState.Gems);
                // Update the gold/gems
			    m_goldGemXp.UpdateLayout();
            }

            GUIBasicEffect fadeOut = new GUIBasicEffect();
            fadeOut.SetDurations( 0.25f, 0f, 0.25f );
            fadeOut.SetKeyAlphas( new float[] {1.0f, 0.0f, 0.0f, 0.0f} );
            fadeOut.RemoveFromOwnerOnShown = true;
            fadeOut.ControlOwnerVisible = false;
            fadeOut.OnEffectShown += this.OnListFadeOut;
            m_list.AddEffect( fadeOut );
            fadeOut.Reshow();
		}

		/// <summary>
		/// Raises the list fade out event.
		/// </summary>
		/// <param name='_effect'>_effect.</param>
		private void OnListFadeOut( GUIEffect _effect )
        {
            m_list.Detach();
            m_list = null;

            const float idealsFrameCenter = 0.70666665f;
            float listHeight = listArea.Size.y;
            float listIdealsFrameHeight = listHeight * idealsFrameCenter;
            float listAspectRatio = listArea.Size.x / listIdealsFrameHeight;

            m_list = new GUIScrollingList( listAspectRatio );
            m_list.RSize = new Vector2( 0.90f, 1.0f );

            m_list.Alpha = 0.0f;
            listArea.Layout.Add( m_list, GUILocation.Centre );

            // Describe the layout
            m_list.NearEdgeThreshold = 0.2f;
            m_list.NearEdgeStrength = 0.3f;

            foreach ( GUIScrollingListButton button in m_items )
            {
                GUIScrollingListButton actualButton = button;
                m_list.AddButton( actualButton );
            }

            m_list.Selected = m_selectedButton;
            m_selectedIndex = m_items.IndexOf( m_selectedButton );
            m_list.Init();

            m_titleText.Text = Title;

            GUIBasicEffect fadeInTitle = new GUIBasicEffect();
            fadeInTitle.SetDelays( 0.3f );
            fadeInTitle.SetDurations( 0.25f, 0f, 0.25f );
            fadeInTitle.SetKeyAlphas( new float[] {0.0f, 1.0f, 1.0f, 1.0f} );
            fadeInTitle.RemoveFromOwnerOnShown = true;
            fadeInTitle.ControlOwnerVisible = false;
            fadeInTitle.OnEffectShown += FadeOutMultiPlayerEffectShown;
            m_list.AddEffect( fadeInTitle );

            fadeInTitle.Reshow();
		}

		/// <summary>
		/// Raises the fade out multi player effect shown event.
		/// Fade out
		/// </summary>
		/// <param name='_effect'>_effect.</param>
		private void FadeOutMultiPlayerEffectShown( GUIEffect _effect )
		{
			Root.Interactive = true;
		}

		/// <summary>
		/// Raises the inbound begin event.
		/// </summary>
		public override void OnInboundBegin()
        {
            // Construct screen
            if (Background != null)
            {
                Root.Background = new GUIImage( ResTexture2D.Get( Background ) );
            }
            else
            {
                Root.Background = new GUIImage( ResTexture2D.Get( "GUI_bg_backing_green" ) );
            }

            // Create a container for the entire screen to control the subdivision into sections.
            GUIContainer screen = new GUIContainer( new GUIRectangle( 0, 0, GUI.Bounds.Width, GUI.Bounds.Height ) );
            Root.Layout.Add( screen, GUILocation.Centre );

            // Now create specific containers for each of the sections, supporting the respective area with useful subsections.
            float[] heightProportions = new float[] { 0.2f, 0.8f };
            GUIContainer[] parts;
            GUIContainer.PartitionVerticallyMultiple( ref screen, heightProportions, out parts );
            titleBar = parts[0];
            listArea = parts[1];
            bottomBar = parts[2];

            // Add the folding back button to the top left and the title in the middle
            Root.Layout.Add( titleBar, GUILocation.Top );
            titleBar.Background = new GUIImage( ResTexture2D.Get( "GUI_header_blue" ) );

            // Construct the background for the bottom bar of the screen
            float bottomSectionHeight = 0.2f * GUI.Bounds.Height;
            GUIImage topBackground = new GUIImage( ResTexture2D.Get( "GUI_header_blue" ) );
            topBackground.RotationAngle = Mathf.PI;
            topBackground.ASize = new Vector2( GUI.Bounds.Width, bottomSectionHeight );
            bottomBar.Layout.Add( topBackground, GUILocation.BottomLeft );

            // Construct the title bar with the appropriate back/map buttons
            ConstructTitleBar( ref titleBar );

            // Create the list object
            const float idealsFrameCenter = 0.70666665f;
            float listHeight = listArea.Size.y;
            float listIdealsFrameHeight = listHeight * idealsFrameCenter;
            float listAspectRatio = listArea.Size.x / listIdealsFrameHeight;

            m_list = new GUIScrollingList( listAspectRatio );
            m_list.RSize = new Vector2( 0.90f, 1.0f );
            listArea.Layout.Add( m_list, GUILocation.Centre );

            // Describe the layout
            m_list.NearEdgeThreshold = 0.2f;
            m_list.NearEdgeStrength = 0.3f;

            // Create arrows
            GUIImage arrowImage = new GUIImage( ResTexture2D.Get( "GUI_icon_arrow_large" ) );
            Vector2 arrowChildBoxSize = new Vector2( listArea.Size.y * 0.30f, listArea.Size.y * 0.25f );

            GUIBasicEffect wiggleLeftEffect = new GUIBasicEffect();
            wiggleLeftEffect.SetDurations( 0.5f, GUIEffect.Forever, 0.5f );
            wiggleLeftEffect.SetCycleTime( 2.0f );
            wiggleLeftEffect.SetKeyTranslations( new[] {
                Vector2.zero, 
                Vector2.zero,
                new Vector2( arrowImage.Size.x * -0.1f, 0f ),
                Vector2.zero } );

            GUIBasicEffect wiggleRightEffect = new GUIBasicEffect();
            wiggleRightEffect.SetDurations( 0.5f, GUIEffect.Forever, 0.5f );
            wiggleRightEffect.SetCycleTime( 2.0f );
            wiggleRightEffect.SetKeyTranslations( new[] {
                Vector2.zero, 
                Vector2.zero,
                new Vector2( arrowImage.Size.x * EFFECT_DELAY, 0f ),
                Vector2.zero } );

			// Create the left and right arrows
            leftArrow = new GUIButton();
			leftArrow.Background = new GUIImage( arrowImage );
			leftArrow.ASize = arrowChildBoxSize;
			leftArrow.ButtonHeld += HandleLeftArrowButtonHeld;
			leftArrow.Background.Scale = new Vector2(-1,1);

            rightArrow = new GUIButton();
            rightArrow.Background = new GUIImage( arrowImage );
			rightArrow.ButtonHeld += HandleRightArrowButtonHeld;
            rightArrow.ASize = arrowChildBoxSize;

            // The arrow animations
            leftArrow.AddEffect( wiggleLeftEffect );
            rightArrow.AddEffect( wiggleRightEffect );

            // Containers for the arrow buttons
            GUIContainer leftArrowCont = new GUIContainer();
            GUIContainer rightArrowCont = new GUIContainer();
            leftArrowCont.ASize = new Vector2( arrowChildBoxSize.x * 1.25f, arrowChildBoxSize.y );
            rightArrowCont.ASize = new Vector2( arrowChildBoxSize.x * 1.25f, arrowChildBoxSize.y );
            leftArrowCont.Layout.Add( leftArrow, GUILocation.CentreLeft, new Vector2( arrowChildBoxSize.x * 0.14f, 0.0f ) );
            rightArrowCont.Layout.Add( rightArrow, GUILocation.CentreRight, new Vector2( arrowChildBoxSize.x * -0.14f, 0.0f ) );
            leftArrowCont.LayerBias = GUILayer.Image;
            rightArrowCont.LayerBias = GUILayer.Image;
            listArea.Layout.Add( leftArrowCont, GUILocation.CentreLeft );
            listArea.Layout.Add( rightArrowCont, GUILocation.CentreRight );

            wiggleLeftEffect.Show();
            wiggleRightEffect.Show();

            // Bind the items
            foreach ( GUIScrollingListButton button in m_items )
            {
                GUIScrollingListButton actualButton = button;
                m_list.AddButton( actualButton );
                actualButton.ButtonReleased += delegate
                {
                    int index = m_items.IndexOf( actualButton );
                    if ( index >= 0 )
                    {
                        GUIScrollingListButton selectedButton = actualButton;
                        m_list.Selected = selectedButton;
                        m_selectedButton = selectedButton;
                        m_selectedIndex = m_items.IndexOf( m_selectedButton );
                    }
                };
            }
            m_list.Selected = m_selectedButton;
            m_selectedIndex = m_items.IndexOf( m_selectedButton );
            m_list.Init();

            GUIContainer leftBit, rightBit;
            GUIContainer.PartitionHorizontally( ref bottomBar, out leftBit, out rightBit );

            // Control the display of the bottom bar
            switch ( m_barType )
            {
                case BottomBarType.Blank:
                    break;
                case BottomBarType.Counters:
                    m_goldGemXp = new GemGoldXpContainer( GUI.Bounds.Height * 0.1f );
                    m_goldGemXp.SetGemPurchaseInteractive( false );
                    leftBit.Layout.Add( m_goldGemXp, GUILocation.CentreLeft, new Vector2( GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0f ) );
                    m_goldGemXp.SetGold(GameState.Money);
                    m_goldGemXp.SetGems(GameState.Gems);
                    m_goldGemXp.SetXP(GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel());
                    break;
                case BottomBarType.SingleButton:
                    CommonMenuItems.ConstructButtonContainer( ref bottomBar, m_screenSpecificButton );
                    break;
                case BottomBarType.GiftGemCounter:
                    gemCounter = new CommonMenuItems.GiftGemCounter(bottomBar.ASize);
                    bottomBar.Layout.Add( gemCounter, GUILocation.Centre );
                    break;
				case BottomBarType.CountersGemInput:
					CommonMenuItems.ConstructGoldGemsCounter( ref leftBit, true );
					break;
                default:
                    // Shout about the error as an empty bottom bar means there's a programming error
                    GUIText error = new GUIText( GUIFonts.Large, "This bar does not have a valid type, fix me" );
                    bottomBar.Layout.Add( error, GUILocation.Centre );
                    break;
            }

            base.OnInboundBegin();
        }

		/// <summary>
		/// Handles the input.
		/// </summary>
		/// <param name='_context'>_context.</param>
        public override void HandleInput( GUIInputContext _context )
        {
            if ( Root.Interactive )
            {
                if ( !leftArrow.HandleInput( _context ) && !rightArrow.HandleInput( _context ) )
                {
                    m_list.HandleInput( _context );
                }
                titleBar.HandleInput( _context );
                bottomBar.HandleInput( _context );
            }
        }

		/// <summary>
		/// Handles the right arrow button held.
		/// </summary>
		/// <param name='_sender'>_sender.</param>
		/// <param name='_args'>_args.</param>
		private void HandleRightArrowButtonHeld(object _sender, GUIButton.ButtonEventArgs _args)
		{
			if(rightArrow.Alpha > 0.001f)
			{
				m_list.ScrollRight();
			}
		}

		/// <summary>
		/// Handles the left arrow button held.
		/// </summary>
		/// <param name='_sender'>_sender.</param>
		/// <param name='_args'>_args.</param>
		private void HandleLeftArrowButtonHeld(object _sender, GUIButton.ButtonEventArgs _args)
		{
			if(leftArrow.Alpha > 0.001f)
			{
				m_list.ScrollLeft();
			}
		}

		/// <summary>
		/// Update the specified game state.
		/// </summary>
		/// <param name='_context'>_context.</param>
        public override void Update( GUIUpdateContext _context )
        {
            rightArrow.Alpha = UnityEngine.Mathf.Lerp( 0f, 0.75f, m_list.FarRightOffset / ( m_list.NearEdgeThreshold * m_list.Size.x ) );
            leftArrow.Alpha = UnityEngine.Mathf.Lerp( 0f, 0.75f, 1f - m_list.FarLeftOffset / ( m_list.NearEdgeThreshold * m_list.Size.x ) );

            base.Update( _context );
		}

		/// <summary>
		/// Constructs the title bar with the back button, the optional exit button and the title.
		/// </summary>
		/// <param name='o_container'>The container to fill.</param>
		private void ConstructTitleBar( ref GUIContainer o_container )
		{
			m_titleText = new GUIText( GUIFonts.VeryLarge, Title );
			m_titleText.Colour = GUIColour.YellowGreen;

			BackButton = new GUIButtonToUnshowScreen();
			BackButton.ButtonReleased += delegate( object _sender, GUIButton.ButtonEventArgs _args )
			{
				if ( backAction != null )
				{
					backAction( _sender, _args );
					backAction = null;
				}
			};
			GUI.DeclarePopupBackButton( BackButton );
			o_container.Layout.Add( BackButton, GUILocation.TopLeft, new Vector2( GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0f ) );

			// The exit button is only shown when there is an action for it
			if ( m_exitAction != null )
			{
				StandardButton exitButton = new StandardButton( BackButton.Size,
				                                                new GUIImage( ResTexture2D.Get( "GUI_ButtonBannerBackground" ) ),
				                                                new GUIImage( ResTexture2D.Get( "GUI_ButtonBannerBackgroundhighlight" ) ),
				                                                new GUIImage( ResTexture2D.Get( "GUI_Cross" ) ) );
				exitButton.ReleasedSound = AudioLibrary.GetClip( "GUI_select_map" );
				exitButton.ButtonReleased += delegate
				{
					backAction = null;
				};
				exitButton.ButtonReleased += m_exitAction;
				exitButton.Name = "MapButton";
				o_container.Layout.Add( exitButton, GUILocation.TopRight, new Vector2( -GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0f ) );
			}

			if ( m_items.Count > 1 )
			{
				o_container.Layout.Add( m_titleText, GUILocation.Top, new Vector2( 0f, -o_container.Size.y * 0.08f ) );

				// Pick a font for the swipe hint that fits between the buttons
				GUIText swipeText;
				Vector2 swipeSize = GUIFontTypeExtensions.MeasureString( GUIFonts.Medium, GUI.Local( "GUI_Swipe_For_More" ) );
				float availableWidth = GUI.Bounds.Width - ( 2f * StandardButton.DefaultSize.x + GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width );
				if ( swipeSize.x < 0.9f * availableWidth )
				{
					swipeText = new GUIText( GUIFonts.Medium, GUI.Local( "GUI_Swipe_For_More" ) );
				}
				else
				{
					swipeText = new GUIText( GUIFonts.Small, GUI.Local( "GUI_Swipe_For_More" ) );
				}
				swipeText.Colour = GUIColour.White;

				GUIContainer swipeCont = new GUIContainer();
				swipeCont.Layout.Begin();
				swipeCont.Layout.Add( swipeText, GUILocation.Centre );
				swipeCont.Layout.End();
				o_container.Layout.Add( swipeCont, GUILocation.Bottom, new Vector2( 0f, -o_container.Size.y * 0.2f ) );
			}
			else
			{
				o_container.Layout.Add( m_titleText, GUILocation.Centre );
			}
		}

		/// <summary>
		/// Sets the selected by index.
		/// </summary>
		/// <param name='_index'>_index.</param>
		public void SetSelectedByIndex(int _index)
		{
			if (m_items != null)
			{
				m_selectedButton = m_items[_index];
				m_selectedIndex = _index;
			}
		}
     
		/// <summary>
		/// Get the item index with element identifier.
		/// </summary>
		/// <returns>The item index with element identifier.</returns>
		public int GetItemIndexWithElementId(int _elementId)
		{
			int index = -1;
			if (m_items != null)
			{
				for (int i = 0; i < m_items.Count; ++i)
				{
					if (m_items[i].elementId == _elementId)
					{
						index = i;
						break;
					}
				}
			}

			return index;
		}

		/// <summary>
		/// Removes the with element identifier and returns true if last item
		/// </summary>
		/// <returns><c>true</c> if this instance remove with element identifier the specified _elementId; otherwise, <c>false</c>.</returns>
		public bool RemoveWithElementId(int _elementId)
		{
			bool isLastItem = true;
			if (m_items != null)
			{
				for (int i = 0; i < m_items.Count; ++i)
				{
					if (m_items[i].elementId == _elementId)
					{
						m_items.RemoveAt(i);
						break;
					}
				}
				isLastItem = (m_items.Count <= 0);
			}
			return isLastItem;
		}
   }

}
