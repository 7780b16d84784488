/*
 * A challenge screen that shows either one challenge's details or the results of a play just
 * finished, and animates between a paging grid of challenges and a detail panel. Assigning Result
 * sets m_showResults and LaunchID, so OnInboundBegin builds the results view; otherwise it builds
 * the detail view for LaunchID. Both views go through BuildInfoFrame, which splits FrameBottom
 * into InfoFrame and Footer and fills them with BuildLeftPane (medal rewards or tutorial help) and
 * BuildRightPane (description with a Play or buy button, or score with OK and Retry). Update moves
 * between Category states: when Desired differs from Current it attaches slide, rotate and fade
 * effects, and once they finish it removes the outgoing frame and detaches them. OnOutboundEnd
 * drops every built widget and resets the flags for the next visit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Rendering;
using GUIEngine;
using GameCodeShared;

namespace FrontEnd
{
	// --- BEGIN CLASS -------------------------------------------------------------------------------
	//	Creates Challenges And Handles Their Launching
	//	Displays History of Best Medals and Top scores
	// -----------------------------------------------------------------------------------------------
	public class Challenges : PagingGridScreen
	{
		/// <summary>
		/// ShowResults and ShowSingleChallenge pass the same shape, 3 rows by 2 columns, to Reset
		/// as literals.
		/// </summary>
		private const int NUMBER_OF_ROWS = 3;
		private const int NUMBER_OF_COLUMNS = 2;

		/// <summary>
		/// One entry of ChallengeList; the grid reads its ID through ItemId and casts it to
		/// ChallengeID.
		/// </summary>
		public class ChallengeItem
		{
			public int ID;
			public bool IsNew;
			public ChallengeHistory.Medal Medal;

			public ChallengeItem()
			{
			}

			/// <summary>
			/// Orders items by ascending ID, in the shape List.Sort accepts as a Comparison; for
			/// IDs 5 and 2 the result is positive, so 2 sorts first.
			/// </summary>
			public static int Compare( ChallengeItem a, ChallengeItem b )
			{
				return a.ID.CompareTo( b.ID );
			}
		}

		/// <summary>
		/// Grid item index i maps straight to ChallengeList[i], so the list order is the on-screen
		/// order, and an index past its end throws ArgumentOutOfRangeException in ItemId.
		/// </summary>
		List<ChallengeItem > ChallengeList = new List<ChallengeItem>();
		
		public Challenges( string _name ) : base( _name )
		{
		}

		/// <summary>
		/// The setter also copies the result's ID into LaunchID and raises m_showResults, so the
		/// next OnInboundBegin builds the results view for that challenge; it reads value.ID, so
		/// assigning null throws.
		/// </summary>
		public ChallengeResult Result
		{
			get
			{
				return m_result;
			}
			set
			{
				m_result = value;
				LaunchID = (ChallengeID)m_result.ID;
				m_showResults = true;
			}
		}
		
		/// <summary>
		/// The quit popup only appears when a tutorial index is valid, this screen is the active
		/// one and the root accepts input; its callback ignores its arguments and returns to the
		/// start screen, and every other case gets the base back handling.
		/// </summary>
		public override void BackButtonPressed()
		{
			// if the tutorial active, give the user the chance to escape
			if( (Tutorial.IsIndexValid()) && ( (object)GUI.ScreenManager.ActiveScreen == (object)this ) && ( Root.Interactive ) )
			{
				Tutorial.ShowQuitTutorialPopup( ( s, args ) =>
				{
					GUI.GotoStartScreen();
				} );
			}
			else
			{
				base.BackButtonPressed();
			}
		}
				
		public override void Init()
		{
			base.Init();
		}
		
		/// <summary>
		/// Removes the old title from FrameTop first, so repeated calls replace the title instead
		/// of stacking one text on another.
		/// </summary>
		private void ResetTitle( String _title )
		{
			if( TitleText != null )
			{
				FrameTop.Remove( TitleText );	
				TitleText = null;
			}
			TitleText = new GUIText( GUIFonts.VeryLarge, GUI.Local( _title ) );
			TitleText.Colour = GUIColour.YellowGreen;
			FrameTop.Layout.Add( TitleText, GUILocation.Top );
			FrameTop.LayerBias = GUILayer.Text;
		}

		/// <summary>
		/// A fresh button is made on each inbound transition and offset from the top-left by
		/// BorderXOffset times the screen width; OnOutboundEnd sets the field back to null.
		/// </summary>
		private void CreateBackButton()
		{
			BackButton = new ChallengeBackButton( this );
			FrameTop.Layout.Add( BackButton, GUILocation.TopLeft, new Vector2( GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0 ) );
		}

		
		/// <summary>
		/// Sets Current and Desired to the same value, so Update sees no change and starts no swap
		/// animation. The back button is hidden and disabled, which leaves the footer's OK and
		/// Retry buttons as the ways out.
		/// </summary>
		private void ShowResults()
		{
			Reset( 0, 3, 2 ); //current page, number of rows, number of columns
			
			//Main Background
			m_contentBackground = new GUIImage( ResTexture2D.Get( "GUI_bg_backing_red" ) );
			m_contentBackground.AWidth = Root.Size.x * 1.1f;
			Root.Layout.Add( m_contentBackground, GUILocation.Centre );
			
			Current = Desired = Category.ChallengeResults;
			
			ResetTitle( "GUI_Challenge_Results" );		
			
			BuildInfoFrame( LaunchID );
	
			// This chained assignment sets ShowSlideInfo, the back button's visibility and its
			// interactivity to false together.
			ShowSlideInfo = BackButton.Visible = 
			BackButton.Interactive = false;
		}
		
		/// <summary>
		/// Same layout as ShowResults but in the details state, with the back button shown and
		/// usable.
		/// </summary>
		private void ShowSingleChallenge()
		{
			Reset( 0, 3, 2 ); //current page, number of rows, number of columns
			
			//Main Background
			m_contentBackground = new GUIImage( ResTexture2D.Get( "GUI_bg_backing_red" ) );
			m_contentBackground.AWidth = Root.Size.x * 1.1f;
			Root.Layout.Add( m_contentBackground, GUILocation.Centre );
			
			Current = Desired = Category.ChallengeDetails;
			
			ResetTitle( "GUI_Challenge_Results" );		
			
			BuildInfoFrame( LaunchID );
	
			ShowSlideInfo = false;
			BackButton.Visible = BackButton.Interactive = true;
			
		}
		
		public override void OnInboundBegin()
		{
			// The back button must exist before ShowResults or ShowSingleChallenge run, since both
			// set its Visible and Interactive, and AttachSwapEffect later rotates its icon.
			CreateBackButton();
			ClearStackedPages();
			
			// m_showResults is only raised by the Result setter and is cleared in OnOutboundEnd,
			// so results show once per assigned result.
			if( m_showResults == true )
			{
				ShowResults();
			}
			else
			{
				ShowSingleChallenge();
			}
			
			base.OnInboundBegin();
		}
		
		//
		// GUIGridScreen Interface
		//
		public override GUIImageFramed ItemButtonBackground( int _itemIndex )
		{			
			// Every grid item gets the same framed backing whatever its index.
			return new GUIImageFramed( ResTexture2D.Get( "GUI_iconbutton" ),      16.0f, 16.0f );
		}
		
		//
		public override GUIImageFramed ItemButtonHighlight( int _itemIndex )
		{
			return new GUIImageFramed( ResTexture2D.Get( "GUI_iconbutton_highlight" ),      16.0f, 16.0f );
		}
		
		public string ItemLegend( int _itemIndex )
		{
			// Index to challenge ID to challenge setup to localised name; an index outside
			// ChallengeList throws in ItemId.
			return GUI.Local( (GameController.GetChallenge((ChallengeID)ItemId( _itemIndex )).Name) );
		}
		
		/// <summary>
		/// Maps a medal to a texture name; None and any value not listed fall through to the empty
		/// image, and Completed uses a green tick instead of a certificate.
		/// </summary>
		public GUIImage ItemMedal( ChallengeHistory.Medal medal )
		{
			string title;
			
			switch( medal )
			{ 
			   case ChallengeHistory.Medal.Bronze: 
					title = "GUI_CertificateAward_Bronze"; 
					break;
			   case ChallengeHistory.Medal.Silver: 
					title = "GUI_CertificateAward_Silver"; 
					break;  
			   case ChallengeHistory.Medal.Gold: 
					title = "GUI_CertificateAward_Gold"; 
					break;  
			   case ChallengeHistory.Medal.Completed: 
					title = "GUI_icon_tick_green"; 
					break;  				
			   default:
					title = "GUI_Empty";
					break;
			}
			
			return new GUIImage( ResTexture2D.Get( title ) );
		}
		
		/// <summary>
		/// If ResTexture2D.Get throws for the requested name, the empty image is used instead; the
		/// fallback lookup itself has no guard.
		/// </summary>
		public GUIImage TutorialImage( String _image )
		{
			Texture2D tex = null;
			try
			{
				tex = ResTexture2D.Get( _image );
			}
			catch
			{
				tex = ResTexture2D.Get( "GUI_Empty" );
			}
			
			return new GUIImage( tex );				
		}
		
		/// <summary>
		/// When _challenge is false the index is ignored and a fixed texture is returned, so the
		/// item IDs passed in by FillRewardInfo and the results view do not affect the picture.
		/// When true, the index goes through ItemId to the challenge's ImageName, and any exception
		/// falls back to the empty image.
		/// </summary>
		public GUIImage ItemImage( int _itemIndex, bool _challenge )
		{
			Texture2D tex = null;
			
			try
			{				
				if( _challenge )
				{
                    tex = ResTexture2D.Get(GameController.GetChallenge((ChallengeID)ItemId(_itemIndex)).ImageName);
				}
				else
				{
					tex = ResTexture2D.Get( "GUI_agility" );
				}
			}
			catch
			{
				tex = ResTexture2D.Get( "GUI_Empty" );
			}
			
			return new GUIImage( tex );
		}
		
		public int ItemId( int _itemIndex )
		{
			return ChallengeList[_itemIndex].ID;
		}

		/// <summary>
		/// True when the two IDs are equal or when their runtime types match.
		/// </summary>
		private bool SameCategory( UnlockableItemID _lhs, UnlockableItemID _rhs )
		{
			return _lhs == _rhs || _lhs.GetType() == _rhs.GetType();
		}
		
		private bool AddSpecificChallenge( ChallengeID _challenge )
		{
			// The override wins whenever it is set to anything other than Unlockable_None;
			// otherwise the mini-game setup's play item is used.
			UnlockableItemID toolItem = (ChallengeItemOverride != UnlockableItemID.Unlockable_None ? ChallengeItemOverride : MiniGameSetup.PlayItem);
			IChallengeSetup challenge = GameController.GetChallenge( _challenge );
			return SameCategory( challenge.PlayItem, toolItem );
		}
		
		/// <summary>
		/// The one-shot callback runs before anything else so the first input can skip the score
		/// counter; grid paging and buttons only get input in the list state, and the detail and
		/// results states route it to the root container.
		/// </summary>
		public override void HandleInput( GUIInputContext _context )
		{
			if( null != m_inputCallback )
			{
				m_inputCallback( _context );
			}
			
			if( Current == Category.ChallengeList )
			{
				base.HandleInput( _context );
			}
			else
			{
				Root.HandleInput( _context );
			}
		}
		
		public override void Draw( GUIRenderContext _context )
		{
			// The results view draws only the root, skipping the base grid drawing.
			if( Current == Category.ChallengeResults )
			{
				Root.Draw( _context );
			}
			else
			{
				base.Draw( _context );
			}
		}
		
		public override void Update( GUIUpdateContext _context )
		{
			// A state change is detected by comparing Desired with Current;
			// GridButtonReleasedHandler and OnPoppedPages set Desired, and this block turns that
			// into one animated swap.
			if( Desired != Current )
			{
				if( Desired == Category.ChallengeDetails )
				{
					//Change the background colour
					m_contentBackground = new GUIImage( ResTexture2D.Get( "GUI_bg_backing_blue" ) );
					// Sized relative to its parent and given alpha 0 further down, so the
					// background fade-in set up in AttachSwapEffect starts from invisible.
					m_contentBackground.RSize = new Vector2( 0.8535f, 0.7235f );
					Root.Layout.Add( m_contentBackground, GUILocation.Centre );
					
					BuildInfoFrame( LaunchID );
					// Going to details, the grid frame slides out and the new InfoFrame slides in;
					// the else branch swaps the same two frames the other way and restores the
					// list title.
					swapOutFrame = FrameBottom;
					swapInFrame = InfoFrame;					
					ShowSlideInfo = false;
					
					m_contentBackground.Alpha = 0;
				}
				else
				{
					swapOutFrame = InfoFrame;
					swapInFrame = FrameBottom;	
					ResetTitle( "GUI_CHOOSE_CHALLENGE" );		 
					ShowSlideInfo = true;
				}
				// The incoming frame must be in the root before AttachSwapEffect adds effects to
				// it.
				Root.Add( swapInFrame );
				
				// AttachSwapEffect reads Current to choose the direction, so it has to run before
				// Current is updated on the next line.
				AttachSwapEffect();
				
				Current = Desired;
			}
			
			// The swap is finished only when the outgoing slide, incoming slide, footer slide and
			// background fade have all reached Shown; the back button rotation is not checked.
			// Each frame until then this test fails and the frames stay in the root.
			if( (null != swapOutFrame) &&
				swapOutEffect != null && swapOutEffect.State == GUIEffectState.Shown && 
				swapInEffect != null && swapInEffect.State == GUIEffectState.Shown &&
				footerInOut != null && footerInOut.State == GUIEffectState.Shown &&
				backgroundFadeInOut != null && backgroundFadeInOut.State == GUIEffectState.Shown )
			{			
				Root.Remove( swapOutFrame );
				
				// Back in the list state, the detail background and footer are taken out of the
				// root, while the fields keep their references until OnOutboundEnd.
				if( Current == Category.ChallengeList )
				{
					if( m_contentBackground != null )
					{
						Root.Remove( m_contentBackground );
					}					
					
					if( Footer != null )
					{
						Root.Remove( Footer );
					}
				}
				
				// Clears swapOutFrame, which stops this completion test from running again until
				// the next swap.
				DetachSwapEffect();				
			}
			
			base.Update( _context );						
		}
		
		public override void OnOutboundEnd()
		{
			BackButton = null;
			
			// InfoFrame is only in the root while a detail or results view is showing.
			if( Current != Category.ChallengeList )
			{
				Root.Remove( InfoFrame );
			}
			
			if( null != Footer )
			{
				Root.Remove( Footer );
			}
			
			if( m_contentBackground != null )
			{
 				Root.Remove( m_contentBackground );
			}
					
			// Resets the flags so the next visit shows a single challenge unless Result is
			// assigned again, and clears the item override used by AddSpecificChallenge.
			m_showResults = false;
			ItemSpecificChallenges = false;
			ChallengeItemOverride = UnlockableItemID.Unlockable_None;
			InfoFrame = null;
			Footer = null;
			m_contentBackground = null;
			m_goldGemXp = null;
			TitleText = null;
			InfoFrame = null;
			swapInEffect = null;
			swapOutEffect = null;
			rotateEffect = null;
			swapInFrame = null;
			swapOutFrame = null;
			OKButton = null;
			backgroundFadeInOut = null;
			footerInOut = null;
							
			// Clear runs after every widget reference is dropped and before the base outbound
			// handling.
			Clear();
			base.OnOutboundEnd();
		}
		
		/// <summary>
		/// Fills one medal row of the left pane. The challenge's history is looked up by
		/// m_challenge, so BuildInfoFrame must have set m_challenge first. A null reward leaves the
		/// container empty. The row gets a Won or Requires label, the required points, the gold
		/// reward when not yet won, the reward item picture and a paw icon; the final branch
		/// chooses dimming or a flying medal.
		/// </summary>
		private void FillRewardInfo( ChallengeReward _reward, GUIContainer _container, ChallengeHistory.Medal _medal, bool _won, bool _shouldAnimate )
		{
			ChallengeHistory history = null;
			
			if( GameState.UnlockedChallenges.ContainsKey( m_challenge.ID ) )
			{
				history = GameState.UnlockedChallenges[m_challenge.ID];
			}
			
			//Have no rewards
			if( _reward == null )
			{
				return;
			}
			
			GUIContainer titleContainer = new GUIContainer();
			titleContainer.TextPadding = Vector2.zero;
			GUIText medalText;
			
			if( _won )
			{
				medalText = new GUIText( GUIFonts.Medium, GUI.Local( "GUI_MEDAL_WON" ) );
				medalText.Colour = GUIColour.White;
			}
			else
			{
				medalText = new GUIText( GUIFonts.Medium, GUI.Local( "GUI_Requires" ) );
				medalText.Colour = GUIColour.YellowGreen;
			}
			// Centres the label on a quarter of the container height: the offset is 0.25 of the
			// height minus half the text height.
			titleContainer.Layout.Add( medalText, GUILocation.TopLeft, new Vector2( 0, _container.Size.y * 0.25f - medalText.Size.y * 0.5f ) );		
			
			//Medal
			_container.Layout.Add( titleContainer, GUILocation.TopLeft, new Vector2( _container.Size.x * 0.26f, _container.Size.y * 0.1f ) );		
						
			GUIText scorePoints = new GUIText( GUIFonts.Medium, _reward.PointsNeededText );
			scorePoints.Colour = GUIColour.YellowGreen;
			_container.Layout.Add( scorePoints, GUILocation.BottomLeft, new Vector2( _container.Size.x * 0.3f, _container.Size.y * -0.14f ) );
			
			if( !_won )
			{
				GUIContainer goldContainer = new GUIContainer();
				goldContainer.TextPadding = Vector2.zero;
				GUIImage gold = new GUIImage( ResTexture2D.Get( "GUI_Coins" ) );
				gold.AHeight = _container.Size.y * 0.25f;
				GUIText goldText = new GUIText( GUIFonts.Medium, _reward.RewardGold.ToString() );
				goldText.Colour = GUIColour.Orange;	
				
				goldContainer.Layout.Begin();
				goldContainer.Layout.Add( gold, GUILocation.CentreLeft );
				goldContainer.Layout.Add( goldText, GUILocation.CentreRight );
				goldContainer.Layout.End();
				
				_container.Layout.Add( goldContainer, GUILocation.BottomRight, new Vector2( -_container.Size.x * 0.1f, _container.Size.y * -0.1f  ) );				
			}
								
			GUIImage image = null;
			
			// A RewardItem of 0 means no item picture for this medal.
			if( _reward.RewardItem != 0 )
			{
				UnlockableItemID item = _reward.RewardItem;
								                                
				//Display Item
				image = ItemImage( (int)item, false );
				_container.Layout.Add( image, GUILocation.CentreRight );
			}
			
			//Paw Print Icon
			GUIImage pawIcon = new GUIImage( ResTexture2D.Get( "GUI_CertificateAward_Paw" ) );
			pawIcon.ASize = new Vector2( _container.Size.y * 0.4f, _container.Size.y * 0.4f );
			_container.Layout.Add( pawIcon, GUILocation.TopLeft, new Vector2( _container.Size.x * 0.08f, (_container.Size.y * 0.35f) - (pawIcon.Size.y * 0.5f) ) );		

			// Order matters: a history with a play count of zero only dims the paw, and skips both
			// the full dimming and the flying medal even if _won is true; otherwise an unwon row
			// dims its paw, points, title and item picture.
			if( history != null && history.History.PlayCount == 0 )
			{
				pawIcon.Alpha = 0.5f;
			}
			else if( !_won )
			{
				pawIcon.Alpha = 0.5f;
				scorePoints.Alpha = 0.5f;
				pawIcon.Alpha = 0.5f;
				titleContainer.Alpha = 0.5f;
				if( image != null )
				{	
					image.Alpha = 0.5f;
				}
			}
			else
			{
				//Won, Show Flying Medal
				GUIImage medalIcon = new GUIImage( ResTexture2D.Get( "GUI_CertificateAward_" + _medal.ToString() ) );
				medalIcon.ASize = new Vector2( _container.Size.y * 0.88f, _container.Size.y * 0.88f );						
				// The medal starts off-screen up and to the left of its container and slides from
				// (startX, startY) to its laid-out place in half a second.
				float startX = -2 * ( _container.Position.x + medalIcon.Size.x ); //don'tknow why 2
				float startY = -( _container.Position.y + medalIcon.Size.y );
							
				GUIBasicEffect be = new GUIBasicEffect();
				be.SetKeyTranslations( new Vector2[] { new Vector2( startX, startY ), Vector2.zero  } );
				be.SetTransitionDurations( 0.5f );
				
				// Staggers the arrivals after the inbound transition: Gold waits InboundDuration,
				// Silver 0.2 seconds more and Bronze 0.3 more, so with an InboundDuration of 0.5
				// they land at 0.5, 0.7 and 0.8 seconds.
				float delay = InboundDuration;
				if( _medal == ChallengeHistory.Medal.Silver )
				{
					delay += 0.2f;
				}
				else if( _medal == ChallengeHistory.Medal.Bronze )
				{
					delay += 0.3f;
				}
				be.SetDelays( delay );
				be.RemoveFromOwnerOnShown = true;
				// When the slide ends, the medal tilts to 0.01 pi radians, then after the same
				// delay starts the swing pair below; each finished effect removes itself from its
				// owner, so only one stays attached at a time.
				be.OnEffectShown += (_effect) =>
				{
					GUIBasicEffect angle = new GUIBasicEffect();
					angle.SetKeyAngles( new float[] { 0, Mathf.PI * 0.01f } );
					angle.SetTransitionDurations( 0.5f );
					angle.RemoveFromOwnerOnShown = true;
					angle.OnEffectShown += (_e) =>
					{
						GUIBasicEffect bSR = CreateSwingRightEffect();
						bSR.SetDelays( delay );
						_e.Owner.AddEffect( bSR );
						bSR.Show();
					};
					_effect.Owner.AddEffect( angle );
					angle.Show();
				};
				medalIcon.AddEffect( be );
				
				_container.Layout.Add( medalIcon, GUILocation.TopLeft, new Vector2( 0, _container.Size.y * 0.1f ) );		
				be.Show();					
			}	
		}
		
		/// <summary>
		/// Swings from -0.01 pi to 0.01 pi radians (about 1.8 degrees each way) over one second,
		/// and on finishing attaches a right swing, so each swing's completion starts the opposite
		/// one.
		/// </summary>
		private GUIBasicEffect CreateSwingLeftEffect()
		{
			GUIBasicEffect swingLeft = new GUIBasicEffect();
			swingLeft.SetKeyAngles( new float[] { -Mathf.PI * 0.01f, Mathf.PI * 0.01f } );
			swingLeft.SetTransitionDurations( 1.0f );
			swingLeft.RemoveFromOwnerOnShown = true;
			swingLeft.OnEffectShown += (_e) =>
			{
				GUIBasicEffect bSR = CreateSwingRightEffect();
				_e.Owner.AddEffect( bSR );
				bSR.Show();
			};
			return swingLeft;
		}
		
		/// <summary>
		/// The mirror of CreateSwingLeftEffect; the two create each other in turn for as long as
		/// the owner keeps running effects.
		/// </summary>
		private GUIBasicEffect CreateSwingRightEffect()
		{
			GUIBasicEffect swingRight = new GUIBasicEffect();
			swingRight.SetKeyAngles( new float[] { Mathf.PI * 0.01f, -Mathf.PI * 0.01f } );	
			swingRight.SetTransitionDurations( 1.0f );
			swingRight.RemoveFromOwnerOnShown = true;	
			swingRight.OnEffectShown += (_e) =>
			{
				GUIBasicEffect bSL = CreateSwingLeftEffect();
				_e.Owner.AddEffect( bSL );
				bSL.Show();
			};
			return swingRight;
		}
	 
		/// <summary>
		/// Builds the left pane at 60 percent of the frame width, shifted left by a tenth of the
		/// frame width. Tutorial challenges get a help text and picture; other challenges get a
		/// gold, silver and bronze row, each filled by FillRewardInfo.
		/// </summary>
		public GUIContainer BuildLeftPane( IChallengeSetup challenge, ChallengeHistory history, GUIContainer frame )
		{			
			GUIContainer leftContainer = new GUIContainer();
			leftContainer.RSize = new Vector2( 0.6f, 1.0f );
            frame.Layout.Add(leftContainer, GUILocation.TopLeft, new Vector2(-frame.Size.x * 0.1f, 0.0f));
			
			GUIImage backing = new GUIImage( ResTexture2D.Get( "GUI_panel_backing_bar" ) );
			
			if( challenge.UseTutorialGUI )
			{
				GUIContainer leftPane = new GUIContainer();
				leftPane.RSize = new Vector2( 1.0f, 0.85f );
				leftPane.Background = new GUIImage( backing );
				leftContainer.Layout.Add( leftPane, GUILocation.Centre );
				
				GUIDialog description = new GUIDialog();
				description.TextPadding = Vector2.zero;
				description.MaxTextWidth = leftPane.Size.x * 0.775f;
				// A null TutorialHelp falls back to the default trace-shape help key.
				GUIText txt = new GUIText( GUIFonts.Small, GUI.Local( challenge.TutorialHelp == null ? "GUI_Trace_shape_with_your_finger" : challenge.TutorialHelp ) );
				txt.Colour = GUIColour.Yellow;
				description.Legend = txt;
				leftPane.Layout.Add( description, GUILocation.Bottom, new Vector2( leftPane.Size.x * 0.05f, -leftPane.Size.y * 0.15f ) );
				
				//Image
				GUIImage image = TutorialImage( challenge.TutorialImage == null ? " " : challenge.TutorialImage );
				image.AHeight = frame.Size.y * 0.4f;
				leftPane.Layout.Add( image, GUILocation.Centre, new Vector2( frame.Size.x * 0.025f, -leftPane.Size.y * 0.15f ) );
			}
			else
			{    
				GUIContainer goldContainer = new GUIContainer( new GUIImage( backing ), null );
				GUIContainer silverContainer = new GUIContainer( new GUIImage( backing ), null );
				GUIContainer bronzeContainer = new GUIContainer( new GUIImage( backing ), null );
				
				goldContainer.TextPadding = Vector2.zero;
				silverContainer.TextPadding = Vector2.zero;
				bronzeContainer.TextPadding = Vector2.zero;
				
				leftContainer.Add( goldContainer );
				leftContainer.Add( silverContainer );
				leftContainer.Add( bronzeContainer );
				// The grid has one row per child, three here, in a single column, with rows spaced
				// by 5 percent of the frame height.
				leftContainer.Layout = new GridLayout( leftContainer.Children.Count, 1, new Vector2( 0, frame.Size.y * -0.05f ) );
				
				if( history != null )
				{
					//Gold - is requirement need to get gold medal	or medal recieved for gold			
					ChallengeHistory.Medal medal = ( Result != null ? Result.Medal : ChallengeHistory.Medal.None );
					// The won flags rely on the enum's integer order: gold counts only for a Gold
					// best, while silver and bronze count for any best at or above them, so a
					// Silver best marks silver and bronze as won but not gold.
					FillRewardInfo( challenge.GoldReward, goldContainer, ChallengeHistory.Medal.Gold, history.BestMedal == ChallengeHistory.Medal.Gold, medal == ChallengeHistory.Medal.Gold || ( Desired != Category.ChallengeResults ) );
					
					//Silver
					FillRewardInfo( challenge.SilverReward, silverContainer, ChallengeHistory.Medal.Silver, (int)history.BestMedal >= (int)ChallengeHistory.Medal.Silver, medal == ChallengeHistory.Medal.Silver || ( Desired != Category.ChallengeResults ) );
					
					//Bronze			
					FillRewardInfo( challenge.BronzeReward, bronzeContainer, ChallengeHistory.Medal.Bronze, (int)history.BestMedal >= (int)ChallengeHistory.Medal.Bronze, medal == ChallengeHistory.Medal.Bronze || ( Desired != Category.ChallengeResults ) );
				}
				else
				{
					// With no history nothing is won, so every row shows its requirement and gold
					// cost, dimmed.
					FillRewardInfo( challenge.GoldReward, goldContainer, ChallengeHistory.Medal.Gold, false, false );
					FillRewardInfo( challenge.SilverReward, silverContainer, ChallengeHistory.Medal.Silver, false, false );
					FillRewardInfo( challenge.BronzeReward, bronzeContainer, ChallengeHistory.Medal.Bronze, false, false );
				}
			}
			
			return leftContainer;
		}
		
		/// <summary>
		/// Builds the right pane at half the frame width and 90 percent of its height, over a
		/// backing 94 percent of the pane wide. Its content depends on Desired: details show the
		/// description and a Play or buy button, and results show score, medal, reward and the OK
		/// and Retry buttons. Buttons go into Footer, so BuildInfoFrame must set Footer first.
		/// </summary>
		public GUIContainer BuildRightPane( IChallengeSetup challenge, ChallengeHistory history, GUIContainer frame )
		{
			GUIContainer rightContainer = new GUIContainer();
			GUIContainer playContainer = new GUIContainer();
			playContainer.TextPadding = Vector2.zero;
			rightContainer.RSize = new Vector2( 0.5f, 0.9f );
			frame.Layout.Add( rightContainer, GUILocation.CentreRight, new Vector2( frame.Size.x * 0.01f, 0.0f ) );

			GUIImage leftPaneBacking = new GUIImage( ResTexture2D.Get( "GUI_scroll_text_backing" ) );
			leftPaneBacking.ASize = new Vector2( rightContainer.Size.x * 0.94f, rightContainer.Size.y );
			rightContainer.Layout.Add( leftPaneBacking, GUILocation.CentreLeft );			
			
			if( challenge.UseTutorialGUI )
			{		
				playContainer.RSize = new Vector2( 1.0f, 0.65f );
				rightContainer.Layout.Add( playContainer, GUILocation.Top );				
				
				GUIContainer rewardContainer = new GUIContainer();
				rewardContainer.TextPadding = Vector2.zero;
				rewardContainer.RSize = new Vector2( 0.9f, 0.3f );				
				
				rewardContainer.TextPadding = Vector2.zero;
				rightContainer.Layout.Add( rewardContainer, GUILocation.Bottom, new Vector2( 0, frame.Size.y * -0.05f ) );
				
				if( history != null )
				{
					GUIText won;
					if( history.BestMedal == ChallengeHistory.Medal.Completed )
					{
						won = new GUIText( GUIFonts.Medium, GUI.Local( "GUI_Won" ) );
					}
					else
					{
						won = new GUIText( GUIFonts.Medium, GUI.Local( "GUI_Reward" ) );
					}
					won.Colour = GUIColour.Orange;
					rewardContainer.Layout.Add( won, GUILocation.TopLeft, new Vector2( 0, -rewardContainer.Size.y * 0.05f ) );		
				
					GUIContainer goldContainer = new GUIContainer();
					goldContainer.TextPadding = Vector2.zero;
					GUIImage gold = new GUIImage( ResTexture2D.Get( "GUI_Coins" ) );
					gold.AHeight = rewardContainer.Size.y * 0.6f;
					// A tutorial challenge with no gold reward shows 0 as its reward.
					GUIText points = new GUIText( GUIFonts.Medium, challenge.GoldReward != null ? challenge.GoldReward.RewardGold.ToString() : "0" );
					points.Colour = GUIColour.White;
					
					goldContainer.Layout.Begin();
					goldContainer.Layout.Add( gold, GUILocation.CentreRight );
					goldContainer.Layout.Add( points, GUILocation.CentreLeft );
					goldContainer.Layout.End();
					
					rewardContainer.Layout.Add( goldContainer, GUILocation.BottomRight, new Vector2( -rewardContainer.Size.x * 0.03f, 0 ) );				
				}
			}
			else
			{
				playContainer.RSize = Vector2.one;
				rightContainer.Layout.Add( playContainer, GUILocation.Centre );
			}
			
				
			// A fifth of the screen width by an eighth of its height, so a 1000 by 800 screen
			// gives 200 by 100 buttons.
			Vector2 buttonSize = new Vector2( GUI.Bounds.Width  / 5.0f, GUI.Bounds.Height  / 8.0f );
			
			if( Desired == Category.ChallengeDetails )
			{				
				GUIText longMenuText = new GUIText( GUIFonts.Small, GUI.Local( challenge.Description ) );
				GUIScrollingTextBox longMenu = new GUIScrollingTextBox( playContainer, longMenuText, true );	
				playContainer.Layout.Add( longMenu, GUILocation.TopLeft );
				
				if( challenge.ID.IsPracticeChallenge() )
				{
					GUIColourEffect colourEffect = new GUIColourEffect();
					// Runs forever, cycling the description text through white, white, yellow and
					// white every two seconds.
					colourEffect.SetDurations( 0.0f, GUIEffect.Forever, 0.0f );
					colourEffect.SetKeyColours( new Color[] 
					{
						GUIColour.White,
						GUIColour.White,
						GUIColour.Yellow,
						GUIColour.White						
					} );	
					colourEffect.SetCycleTime( 2.0f );
					longMenu.AddTextEffect( ref colourEffect );
					colourEffect.Show();
				}
	
				// An unlocked challenge gets a Play button; a locked one gets a price button that
				// buys its play item. Both sit in from the footer's right edge by half the gap
				// between screen and frame width, so 1000 wide with an 800 frame gives 100.
				if( GameState.UnlockedChallenges.ContainsKey( challenge.ID ) )
				{
					OKButton = new StandardButton( new GUIImage( ResTexture2D.Get( "GUI_button_non_select" ) ),
											   new GUIImage( ResTexture2D.Get( "GUI_button_selected" ) ) );

					OKButton.ASize = buttonSize;				
					OKButton.Legend = new GUIText( GUIFonts.Medium, GUI.Local( "GUI_Play" ) );
					OKButton.Legend.Colour = GUIColour.YellowGreen;

					OKButton.ButtonReleased += LaunchButtonReleasedHander;				
					Footer.Layout.Add( OKButton, GUILocation.CentreRight, new Vector2( -(GUI.Bounds.Width - frame.Size.x) * 0.5f, 0 ) );
					OKButton.Name = "OK";
				}
				else
				{
					OKButton = new StandardButton( new GUIImage( ResTexture2D.Get( "GUI_button_non_select" ) ),
											   new GUIImage( ResTexture2D.Get( "GUI_button_selected" ) ) );
					
					// For whistle and stopwatch challenges the lookup also writes
					// TrickWhistleStopwatchItem through its out parameter, and
					// PurchaseChallengeAction later buys that item; other challenges reset it to
					// Unlockable_None.
					ShopItem shopItem = null;
					if( m_challenge.PlayItem == UnlockableItemID.Trick_Whistle )
					{
						shopItem = ShopItem.GetChallengeItemRequirementForTrickWhistle( m_challenge.ID, out TrickWhistleStopwatchItem );
					}
					else if( m_challenge.PlayItem == UnlockableItemID.Stopwatch )
					{
						shopItem = ShopItem.GetChallengeItemRequirementForStopwatch( m_challenge.ID, out TrickWhistleStopwatchItem );
					}
					else
					{
						TrickWhistleStopwatchItem = UnlockableItemID.Unlockable_None;
						shopItem = ShopItem.Get( m_challenge.PlayItem );
					}
					
					// The price shows coins unless Cost_Coins is INVALID_VALUE, in which case it
					// shows gems; the same test picks the icon.
					GUIText coinText = shopItem.Cost_Coins != ShopItem.INVALID_VALUE ? new GUIText( GUIFonts.Medium, shopItem.Cost_Coins.ToString() ) : new GUIText( GUIFonts.Medium, shopItem.Cost_Gems.ToString() );
					GUIImage coinIcon = shopItem.Cost_Coins != ShopItem.INVALID_VALUE ? new GUIImage( ResTexture2D.Get( "GUI_Coins" ) ) : new GUIImage( ResTexture2D.Get( "GUI_Gem" ) );					
					coinText.Colour = GUIColour.YellowGreen;
					
					// The icon is a square as tall as the price text, and the button is as wide as
					// the text plus two icon widths.
					coinIcon.ASize = new Vector2( coinText.Size.y, coinText.Size.y );
					OKButton.ASize = new Vector2( coinText.Size.x + coinIcon.Size.x * 2, buttonSize.y );
					
					OKButton.Layout.Add( coinText, GUILocation.Centre, new Vector2( -coinIcon.Size.x * 0.25f, 1.0f ) );
					OKButton.Layout.Add( coinIcon, GUILocation.Centre, new Vector2( coinText.Size.x * 0.5f + coinIcon.Size.x * 0.25f, 1.0f ) );
					
					OKButton.ButtonReleased += PurchaseChallengeAction;
					
					if( !OKButton.Interactive )
					{
						OKButton.Alpha = 0.5f;	
					}
					
					Footer.Layout.Add( OKButton, GUILocation.CentreRight, new Vector2( -(GUI.Bounds.Width - frame.Size.x) * 0.5f, 0 ) );
					OKButton.Name = "OK";
					
					// The wallet display only exists in this buy branch, and
					// PurchaseChallengeAction updates it. The XP value joins level and progress,
					// so level 4 with a quarter of the way to level 5 shows 4.25.
					m_goldGemXp = new GemGoldXpContainer( GUI.Bounds.Height * 0.1f );
					m_goldGemXp.SetGemPurchaseInteractive( false );
					Footer.Layout.Add( m_goldGemXp, GUILocation.CentreLeft, new Vector2( GUI.Bounds.Width * GUIDefaultStyle.BorderXOffset, 0 ) );
					m_goldGemXp.SetGold( (uint)GameState.Money );
					m_goldGemXp.SetGems( GameState.Gems );
					m_goldGemXp.SetXP( (float)GameState.PlayerStats.Level + GameState.PlayerStats.GetProgressTowardsNextLevel() );
				}
			}
			else if( Desired == Category.ChallengeResults )
			{
				// awards tracks where the medal text goes, starting 1.75 legend heights below the
				// top-left.
				GUIText resultLegend = new GUIText( GUIFonts.Large, GUI.Local( "GUI_Challenge_Result" ) );
				resultLegend.Colour = GUIColour.YellowGreen;
				playContainer.Layout.Add( resultLegend, GUILocation.TopLeft, new Vector2( playContainer.Size.x * 0.125f, playContainer.Size.y * 0.05f ) );
				
				Vector2 awards = new Vector2( 0.0f, resultLegend.Size.y * 1.75f );

				// Completed challenges have no score, so the counter and failure text are skipped;
				// otherwise the counter runs from 0 to Result.Score over four seconds.
				if( Result.Medal != ChallengeHistory.Medal.Completed )
				{	
					GUIContainer score = new GUIContainer();
					score.TextPadding = Vector2.zero;
					GUIText scoreLegend = new GUIText( GUIFonts.Large, GUI.Local( "GUI_Score" ) + ": " );
					scoreLegend.Colour = GUIColour.YellowGreen;
					string initialScore = "0";
				
					GUITextCounter scoreVal = new GUITextCounter( GUIFonts.Large, 0, Result.Score, initialScore );
					scoreVal.Alignment = TextAlignment.Left;
					scoreVal.Duration = 4;
					score.Layout.Add( scoreLegend, GUILocation.CentreLeft, new Vector2( playContainer.Size.x * 0.2f, 0 ) );
					score.Layout.Add( scoreVal, GUILocation.CentreLeft, new Vector2( playContainer.Size.x * 0.225f + scoreLegend.Size.x, 0 ) );
					
					if( Result.Medal == ChallengeHistory.Medal.None )
					{
						GUIText failLegend = new GUIText( GUIFonts.Large, GUI.Local( "PackChallengeFailure" ) );
						failLegend.Colour = GUIColour.White;
						score.Layout.Add( failLegend, GUILocation.CentreLeft, new Vector2( playContainer.Size.x * 0.2f, score.Size.y * 1.5f ) );
					}
	
					scoreVal.Start();
			
					// The first input after the counter starts jumps it to its final value and
					// then clears the callback so later input is not affected.
					m_inputCallback += ( context ) =>
					{
						scoreVal.SkipAnimation();		
						m_inputCallback = null;
					};
			
					playContainer.Layout.Add( score, GUILocation.TopLeft, awards );
										
					// Moves the medal text 10 percent of the pane width in and 1.5 score rows
					// below the score.
					awards += new Vector2( playContainer.Size.x * 0.1f, score.Size.y * 1.5f );										
				}
				else
				{
					awards += new Vector2( playContainer.Size.x * 0.1f, 0 );
				}
				
				if( Result.Medal != ChallengeHistory.Medal.None )
				{
					GUIDialog result = new GUIDialog();
					result.MaxTextWidth = playContainer.Size.x * 0.8f;
					// The label key is built from the medal name, for example GUI_Won_Silver.
					result.Legend = new GUIText( GUIFonts.Large, GUI.Local( "GUI_Won_" + Result.Medal.ToString() ) );
					playContainer.Layout.Add( result, GUILocation.TopLeft, awards + new Vector2( 15, 0 ) );
				}
				
				// A null reward or a reward item of Unlockable_None shows no picture.
				if( Result.Reward != null )
				{
		            UnlockableItemID rewardForChallenge = Result.Reward.RewardItem;
					if( rewardForChallenge != UnlockableItemID.Unlockable_None )
					{	
		                GUIImage img = ItemImage( (int)rewardForChallenge, false );
						img.AWidth = playContainer.Size.y * 0.25f;
						playContainer.Layout.Add( img, GUILocation.Bottom, new Vector2( 0, img.Size.y * 0.8f ) );
					}
				}
							
				// Leaving goes back to the main interaction level with the free-play overlay,
				// except Tricks games, which return to the stage level and screen.
				string levelToLoad = "MainInteraction";
				GUIScreen targetScreen = GUI.FreePlayOverlayScreen;
				if( challenge.Game == MiniGameID.TricksGame )
				{
					levelToLoad = "StageGame";
					targetScreen = GUI.s_stageMainScreen;
				}
				OKButton = new StandardButton( new GUIImage( ResTexture2D.Get( "GUI_button_non_select" ) ),
											   new GUIImage( ResTexture2D.Get( "GUI_button_selected" ) ) );
				OKButton.ASize = buttonSize;				
				OKButton.Legend = new GUIText( GUIFonts.Medium, GUI.Local( "GUI_OK" ) );
				OKButton.Legend.Colour = GUIColour.YellowGreen;
				OKButton.Name = "OK";			
				// Exits the challenge, then the loading screen loads the needed resource groups,
				// sets the arrival action for the main interaction level (a different one for
				// agility challenges) and loads the chosen level.
				OKButton.ButtonReleased += ( o, e ) =>
				{
					GameController.ExitChallenge();
					GUI.LoadingScreen.Go( () =>
					{
						GameController.ResManager.LoadGroup("GUIStageProps");
						if( levelToLoad == "MainInteraction" )
						{	
							GameController.ResManager.LoadGroup( "GUICollars" );
							GameController.ResManager.LoadGroup( "GUIPendants" );
							GameController.ResManager.LoadGroup( "GUISmallBalls" );
							GameController.ResManager.LoadGroup( "GUILargeBalls" );		
							GameController.ResManager.LoadGroup( "GUISkipping" );			
							GameController.ResManager.LoadGroup( "GUIFlyingDiscs" );	
							GameController.ResManager.LoadGroup("GUIStageProps");
							if(m_challenge.ID.IsAgilityChallenge())
							{
								MainInteractionScript.ApplyAction("Arrive 4");
							}
							else
							{
								MainInteractionScript.ApplyAction( "Arrive" );
							}
						}
						LevelLoader.LoadLevel(  levelToLoad );
					}, targetScreen, true );
				};
				
				Footer.Layout.Add( OKButton, GUILocation.CentreRight, new Vector2( -(GUI.Bounds.Width - frame.Size.x) * 0.5f, 0 ) );
				
				// Retry reuses the launch handler, so it replays the challenge in LaunchID, which
				// the Result setter set to the result's ID.
				GUIButton tryAgain = new StandardButton( new GUIImage( ResTexture2D.Get( "GUI_button_non_select" ) ),
														 new GUIImage( ResTexture2D.Get( "GUI_button_selected" ) ) );
				tryAgain.ASize = buttonSize;
				tryAgain.Legend = new GUIText( GUIFonts.Medium, GUI.Local( "GUI_Retry" ) );
				tryAgain.Legend.Colour = GUIColour.YellowGreen;				
				tryAgain.ButtonReleased += LaunchButtonReleasedHander;
				Footer.Layout.Add( tryAgain, GUILocation.CentreLeft, new Vector2( (GUI.Bounds.Width - frame.Size.x)  * 0.5f,0 ) );					
			}
					
			return rightContainer;
		}
				
		//
		//
		public void BuildInfoFrame( ChallengeID _id )
		{
			// m_challenge is set here and read later by FillRewardInfo, the buy branch of
			// BuildRightPane, PurchaseChallengeAction and the OK callback, so it must be set
			// before the panes are built.
			IChallengeSetup challenge = GameController.GetChallenge( _id );
			m_challenge = challenge;
			
			ChallengeHistory history = null;
			
			if( GameState.UnlockedChallenges.ContainsKey( _id ) )
			{
				history = GameState.UnlockedChallenges[_id];
			}

			// frames[0] becomes the info area and frames[1] the footer; Footer must be set before
			// BuildRightPane adds its buttons to it.
			GUIContainer [] frames = CommonMenuItems.AddFooterToContainer( ref FrameBottom, false, 0.8f, 1.0f ); 
			InfoFrame = frames[0];
			Footer = frames[1];
			
			GUIContainer container = new GUIContainer();
			container.RSize = new Vector2( 0.95f, 0.95f );
			InfoFrame.Layout.Add( container, GUILocation.Centre );			
			
			//Build Left
			GUIContainer leftContainer = BuildLeftPane( challenge, history, container );
			
			//Build Right
			GUIContainer rightContainer = BuildRightPane( challenge, history, container );
			
			// If either pane is hidden, both are hidden, so the panel never shows half its
			// content.
			if( leftContainer.Visible == false || rightContainer.Visible == false )
			{
				leftContainer.Visible = rightContainer.Visible = false;
			}

			// This runs last, so the challenge name replaces any title set before BuildInfoFrame,
			// such as the one ShowResults and ShowSingleChallenge set.
			ResetTitle( challenge.Name );
		}
				
		/// <summary>
		/// Builds the five swap effects; the direction comes from Current, which still holds the
		/// state being left. Leaving details, the frames slide down a screen height, the back icon
		/// turns from pi/2 to 0, the footer drops out and the background fades out. Leaving the
		/// list, everything runs the other way and the background fades in after SwapOutDuration.
		/// Input is blocked until DetachSwapEffect.
		/// </summary>
		private void AttachSwapEffect()
		{
			swapOutEffect = new GUIBasicEffect();
			swapInEffect = new GUIBasicEffect();
			rotateEffect = new GUIBasicEffect();
			footerInOut = new GUIBasicEffect();
			backgroundFadeInOut = new GUIBasicEffect();
			
			if( Current == Category.ChallengeDetails )
			{
				swapOutEffect.SetKeyTranslations( new Vector2[] { Vector2.zero, new Vector2( 0, GUI.Bounds.Height ) } );
				swapOutEffect.SetTransitionDurations( SwapOutDuration );
				swapOutEffect.SetDelays( SwapOutDuration * 0.5f );
				swapInEffect.SetKeyTranslations( new Vector2[] { new Vector2( 0, -bottomBounds.Height ), Vector2.zero } );
				swapInEffect.SetTransitionDurations( SwapOutDuration );	
				swapInEffect.SetDelays( SwapOutDuration * 0.5f );
				rotateEffect.SetKeyAngles( new float[] { Mathf.PI * 0.5f, 0 } );
				rotateEffect.SetTransitionDurations( SwapOutDuration * 0.5f );
				rotateEffect.SetDelays( SwapOutDuration * 0.5f );
				footerInOut.SetKeyTranslations( new Vector2[] { Vector2.zero, new Vector2( 0, GUI.Bounds.Height ) } );
				footerInOut.SetTransitionDurations( SwapOutDuration );
				footerInOut.SetDelays( SwapOutDuration * 0.5f );
				backgroundFadeInOut.SetKeyAlphas( new float[] { 1, 0 } );
				backgroundFadeInOut.SetTransitionDurations( SwapOutDuration * 0.5f );				
			}
			else
			{
				swapOutEffect.SetKeyTranslations( new Vector2[] { Vector2.zero, new Vector2( 0, -GUI.Bounds.Height ) } );
				swapOutEffect.SetTransitionDurations( SwapOutDuration );
				swapInEffect.SetKeyTranslations( new Vector2[] { new Vector2( 0, bottomBounds.Height ), Vector2.zero } );
				swapInEffect.SetTransitionDurations( SwapOutDuration );	
				rotateEffect.SetKeyAngles( new float[] { 0, Mathf.PI * 0.5f } );
				rotateEffect.SetTransitionDurations( SwapOutDuration * 0.5f );
				footerInOut.SetKeyTranslations( new Vector2[] { new Vector2( 0, GUI.Bounds.Height ), Vector2.zero } );
				footerInOut.SetTransitionDurations( SwapOutDuration );
				backgroundFadeInOut.SetKeyAlphas( new float[] { 0, 1 } );
				backgroundFadeInOut.SetTransitionDurations( SwapOutDuration * 0.5f );
				backgroundFadeInOut.SetDelays( SwapOutDuration );
			}	
			
			// Needs the background, footer, both swap frames and the back button to be non-null
			// here; they are all built before Update calls this.
			m_contentBackground.AddEffect( backgroundFadeInOut );	
			Footer.AddEffect( footerInOut );
			
			swapOutFrame.AddEffect( swapOutEffect );
			swapInFrame.AddEffect( swapInEffect );	
			BackButton.IconImg.AddEffect( rotateEffect );
			
			backgroundFadeInOut.Show();
			footerInOut.Show();
			swapOutEffect.Show();
			swapInEffect.Show();
			rotateEffect.Show();
			
			ScreenManager.InhibitInput = true;
		}
		
		/// <summary>
		/// Removes the effects and sets both frames' translations back to zero so they are not left
		/// offset; the background and footer checks guard against fields already cleared.
		/// </summary>
		private void DetachSwapEffect()
		{			
			swapOutFrame.RemoveEffect( swapOutEffect );
			swapOutFrame.Translation = Vector2.zero;
			swapInFrame.RemoveEffect( swapInEffect );
			swapInFrame.Translation = Vector2.zero;		
			BackButton.IconImg.RemoveEffect( rotateEffect );
			if( m_contentBackground != null )
			{
				m_contentBackground.RemoveEffect( backgroundFadeInOut );
			}
			if( Footer != null )
			{
				Footer.RemoveEffect( footerInOut );
			}
			swapOutFrame			= null;
			swapInFrame				= null;
			swapOutEffect			= null;
			swapInEffect			= null;
			rotateEffect			= null;
			backgroundFadeInOut		= null;
			footerInOut				= null;
			
			// Input is allowed again only now, after the swap has fully finished.
			ScreenManager.InhibitInput = false;
		}
		
		/// <summary>
		/// Popping pages returns to the list, and the next Update animates the swap back.
		/// </summary>
		public override void OnPoppedPages( int _newStackDepth )
		{
			Desired = Category.ChallengeList;
			base.OnPoppedPages( _newStackDepth );
		}
		
		/// <summary>
		/// Decorates the grid buttons in page, row, column order with one running index, so button
		/// i always shows ChallengeList[i] across pages; cells past NumItems are skipped. Each
		/// button gets the challenge image, a star if never played, its best medal, its best score
		/// and its name.
		/// </summary>
		public void Populate()
		{	
			Vector2 size = PageLayout.CellSize;
			int itemIndex = 0;
			for( int currentPage = 0; currentPage < NumPages; ++currentPage )
			{
				for( int rowIndex = 0; rowIndex < NumRows; ++rowIndex )
				{
					for( int colIndex = 0; colIndex < NumCols; ++colIndex )
					{						
						if( itemIndex < NumItems )
						{							
							PagingGridButton button = Items[itemIndex];
							button.TextPadding = Vector2.zero;
							int id = ItemId( itemIndex );
							button.ID = id;
							button.Name = id.ToString();
							ChallengeID challengeId = (ChallengeID)id;
							IChallengeSetup challenge = GameController.GetChallenge( challengeId );

							ChallengeHistory history = null;
							if( GameState.UnlockedChallenges.ContainsKey( challengeId ) )
							{
								history = GameState.UnlockedChallenges[challengeId];
							}
							
							GUIImage img = ItemImage( itemIndex, true );
							
				            // Images take 95 percent of the cell height up to 120 units scaled by
				            // SuperResolutionMultiplier, so a 100-high cell at a multiplier of 1
				            // gives 95.
				            float imgSize = Mathf.Min( size.y * 0.95f, 120 * GUI.SuperResolutionMultiplier );
				            if(img != null){
								img.AWidth = imgSize;
				            	button.Layout.Add( img, GUILocation.CentreLeft, new Vector2( -imgSize * 0.33f, 0 ) );
							}
							
							if( history != null )
							{
								if( history.History.PlayCount == 0 )
								{
									GUIImage starIcon = new GUIImage( ResTexture2D.Get( "GUI_icon_star" ) );
									float starSize = Mathf.Min( size.y * 0.4f, 64 * GUI.SuperResolutionMultiplier );
									starIcon.AHeight = starSize;
									button.Layout.Add( starIcon, GUILocation.TopRight, new Vector2( size.y * 0.1f, -starSize * 0.25f ) );
								}
								
								if( history.BestMedal != ChallengeHistory.Medal.None )
								{								
									GUIImage medalImg = ItemMedal( history.BestMedal );									
									medalImg.ASize = new Vector2( size.y * 0.25f, size.y * 0.25f );									
									button.Layout.Add( medalImg, GUILocation.BottomRight, new Vector2( -size.x * 0.05f, -size.y * 0.075f ) );
								}
								
								if( history.HighScore > 0 && history.BestMedal != ChallengeHistory.Medal.Completed )
								{
									// The score format comes from the first non-null of the gold,
									// silver and bronze rewards; Completed challenges show no best
									// score.
									string bestScore = ChallengeReward.ConvertScore( history.HighScore, ( challenge.GoldReward ?? challenge.SilverReward ?? challenge.BronzeReward ).ScoreType );
									GUIText bestScoreText = new GUIText( GUIFonts.Small, GUI.Local( "GUI_Best" ) + ": " + bestScore );
									bestScoreText.Colour = GUIColour.YellowGreen;
									button.Layout.Add( bestScoreText, GUILocation.BottomLeft, new Vector2( size.y - size.x * 0.1f, -size.y * 0.07f ) );
								}
							}
							
							GUIDialog legendText = new GUIDialog();							
							// The name wraps in the space left of the image, so a 300-wide cell
							// with a 95 image leaves 300 - 1.32 × 95 = 174.6.
							legendText.MaxTextWidth = size.x - imgSize * 1.32f;
							legendText.TextPadding = Vector2.zero;
							legendText.Legend = new GUIText( GUIFonts.Small, ItemLegend( itemIndex ) );
							button.Layout.Add( legendText, GUILocation.TopLeft, new Vector2( imgSize * 0.64f, size.y * 0.11f ) );

							itemIndex++;
						}
					}
				}
			}				
		}

		/// <summary>
		/// Every grid button shares one handler, which tells them apart by the ID Populate set.
		/// </summary>
		public override GUIButton.ButtonEventHandler ItemEventHandler( int _itemIndex )
		{
			return GridButtonReleasedHandler;
		}

		public void GridButtonReleasedHandler( object _sender, GUIButton.ButtonEventArgs _args )
		{
			// The sender's ID is the challenge ID Populate stored on the button, and setting
			// Desired makes the next Update open its details.
			LaunchID = (ChallengeID)((GUIObject)_sender).ID;
			Desired = Category.ChallengeDetails;
		}
		
		public void LaunchButtonReleasedHander( object _sender, GUIButton.ButtonEventArgs _args )
		{
			// PhotoCat challenges go through the loading screen with their own target and flag;
			// all other games use the MiniGame target. Both then run LoadingAction.
			if( GameController.GetChallenge( LaunchID ).Game == MiniGameID.PhotoCat )
			{
				GUI.LoadingScreen.Go( LoadingAction, "PhotoCat", false );
			}
			else
			{
				GUI.LoadingScreen.Go(LoadingAction, "MiniGame", true);
			}
		}
		
		
		
		
		/// <summary>
		/// Buys the play item of a locked challenge. Whistle and stopwatch challenges buy the item
		/// BuildRightPane stored in TrickWhistleStopwatchItem, so this handler only works after
		/// that pane was built. If gems or coins are short, the purchase screen opens and nothing
		/// is spent or unlocked. After paying, the item is unlocked, every challenge the shop item
		/// lists is unlocked, the location's challenge list is rebuilt and the buy button is
		/// swapped for Play.
		/// </summary>
		public void PurchaseChallengeAction(object _sender, GUIButton.ButtonEventArgs _args)
		{			
			ShopItem shopItem = null;
			UnlockableItemID uItemID = UnlockableItemID.Unlockable_None;
			if( m_challenge.PlayItem == UnlockableItemID.Trick_Whistle ||
				m_challenge.PlayItem == UnlockableItemID.Stopwatch ) //stups players into buying the whistle or stopwatch depending on challenge. Update: change to return uitemid here, so can generalise for any challenge play item
			{
				uItemID = TrickWhistleStopwatchItem;
				shopItem = ShopItem.Get( TrickWhistleStopwatchItem );
			}
			else
			{
				uItemID = m_challenge.PlayItem;
				shopItem = ShopItem.Get( m_challenge.PlayItem );	
			}
							
			// The currency choice matches the price shown on the button: gems when Cost_Gems is
			// valid, otherwise coins.
			if(shopItem.Cost_Gems != ShopItem.INVALID_VALUE)
			{
				if(shopItem.Cost_Gems > GameState.Gems)
				{
					InAppPurchase.InAppPurchaseManagerBase.Instance.ShowGemPurchasingScreen(true);
					return;
				}
				else
				{
					GUI.PlayOneShot( GUISounds.ShopBuy );
					GameState.SpendGems(shopItem.Cost_Gems,(uint)uItemID);
					m_goldGemXp.SetGems( GameState.Gems );
				}
				
			}
			else
			{
				if( shopItem.Cost_Coins > GameState.Money )
				{
					InAppPurchase.InAppPurchaseManagerBase.Instance.ShowCoinPurchasingScreen(true);
					return;
				}
				else
				{
					GUI.PlayOneShot( GUISounds.ShopBuy );
					GameState.SpendCoins(shopItem.Cost_Coins,(uint)uItemID);
					m_goldGemXp.SetGold( (uint)GameState.Money );
				}
			}
			
			// Items still in the shop are unlocked and removed from it; otherwise a locked item is
			// unlocked and given to the player, and an item in neither list is left as is.
			if( GameState.ShopUnlockableItems.ContainsKey( uItemID ) )
			{
			
				GameState.UnlockAndRemoveFromShop( uItemID );
			}
			else
			{	
				if( GameState.LockedItems.ContainsKey( uItemID ) ) //in game purchihsed, add them if not in already
				{
					GameState.UnlockAndGiveToPlayer( uItemID );
				}
			}
	
	
			if( shopItem.m_unlockChallengeIDs != null )
			{
				for(int i = 0; i < shopItem.m_unlockChallengeIDs.Count; i++ )
				{
					// Challenges that are already unlocked are skipped, so each is unlocked at
					// most once.
					if( !GameState.UnlockedChallenges.ContainsKey( shopItem.m_unlockChallengeIDs[i] ) )
					{
						GameState.UnlockChallenge( shopItem.m_unlockChallengeIDs[i] );
					}
				}
			}
					
			MapLocationActivity ml = GUI.CurrentLocationScreen.GetActivityFromChallenge( m_challenge.ID );
			GUI.CurrentLocationScreen.CreateChallengeList( ml, m_challenge.ID );

			Vector2 buttonSize = new Vector2( GUI.Bounds.Width  / 5.0f, GUI.Bounds.Height  / 8.0f );
			Footer.Remove( OKButton );
			OKButton = new StandardButton( new GUIImage( ResTexture2D.Get( "GUI_button_non_select" ) ),
					   new GUIImage( ResTexture2D.Get( "GUI_button_selected" ) ) );
		
			OKButton.ASize = buttonSize;				
			OKButton.Legend = new GUIText( GUIFonts.Medium, GUI.Local( "GUI_Play" ) );
			OKButton.Legend.Colour = GUIColour.YellowGreen;
		
			OKButton.ButtonReleased += LaunchButtonReleasedHander;				
			// The offset uses 95 percent of InfoFrame's width, the same as the container
			// BuildInfoFrame sized inside it, so the new Play button lands where the old one was.
			Footer.Layout.Add( OKButton, GUILocation.CentreRight, new Vector2( -(GUI.Bounds.Width - InfoFrame.Size.x*0.95f) * 0.5f, 0 ) );
			OKButton.Name = "OK";	
		}
		
		public void LoadingAction()
		{
			// Called by the loading screen; launches whatever LaunchID holds at that time.
			GameController.LaunchChallenge( GameController.GetChallenge( LaunchID ) );
		}
		
		/// <summary>
		/// Sets the challenge to show but leaves m_showResults alone, so it does not cancel a
		/// pending Result.
		/// </summary>
		public void SetSingleChallenge( ChallengeID _challengeId )
		{
			LaunchID = _challengeId;
		}
				
			
		/// <summary>
		/// The three views: the grid, one challenge's details, and the results after a play.
		/// </summary>
		public enum Category
		{
			ChallengeList,
			ChallengeDetails,
			ChallengeResults
		};
		
		/// <summary>
		/// Current is the view on screen and Desired the requested one; Update animates between
		/// them whenever they differ.
		/// </summary>
		internal Category Current, Desired;
		
		private delegate void InputCallback( GUIInputContext _context );
		/// <summary>
		/// A one-shot input hook run before normal input routing; the results view uses it to skip
		/// the score counter.
		/// </summary>
		private InputCallback m_inputCallback;
		
		private bool									m_showResults;
		
		private IChallengeSetup m_challenge;
		
		private ChallengeResult m_result;
		
		private GUIText 								TitleText;
		/// <summary>
		/// The challenge opened from the grid, set by SetSingleChallenge or the Result setter, and
		/// launched by LoadingAction.
		/// </summary>
		private ChallengeID 	    					LaunchID;	
		/// <summary>
		/// Built by BuildInfoFrame from FrameBottom; InfoFrame holds the panes and Footer the
		/// action buttons.
		/// </summary>
		private GUIContainer							InfoFrame,					
														Footer;
		private	GUIImage								m_contentBackground;
		private GemGoldXpContainer						m_goldGemXp;
		
		/// <summary>
		/// The swap effects and frames only exist during a transition: AttachSwapEffect creates
		/// them and DetachSwapEffect clears them.
		/// </summary>
		private GUIBasicEffect							swapInEffect;
		private GUIBasicEffect							swapOutEffect;
		private GUIBasicEffect							rotateEffect;
		private GUIContainer							swapInFrame;
		private GUIContainer							swapOutFrame;
		private GUIBasicEffect							footerInOut;	
		private GUIBasicEffect							backgroundFadeInOut;	
		
		/// <summary>
		/// Rebuilt by each BuildRightPane and replaced by PurchaseChallengeAction, which first
		/// removes the old one from Footer.
		/// </summary>
		private GUIButton								OKButton;
		
		private int										LastChosenPage;

		public bool ItemSpecificChallenges;
		public UnlockableItemID ChallengeItemOverride;
		/// <summary>
		/// Written by the whistle and stopwatch requirement lookups in BuildRightPane and read by
		/// PurchaseChallengeAction.
		/// </summary>
		public UnlockableItemID TrickWhistleStopwatchItem;
		
		private static GUIButton.ButtonEventHandler st;

		/// <summary>
		/// The outcome of one play: ID selects the challenge to show, Score drives the counter,
		/// Reward supplies the reward picture and Medal decides which parts of the results view
		/// appear.
		/// </summary>
		public class ChallengeResult
		{
			public ChallengeResult( int _id, uint _score, string _scoreText, ChallengeReward _reward, ChallengeHistory.Medal _medal )
			{
				ID 					= _id;			
				Score 				= _score;
				ScoreText			= _scoreText;
				Reward 				= _reward;
				Medal				= _medal;
			}
			
			public int						ID;
			public uint						Score;
			public string					ScoreText;
			public ChallengeReward 			Reward;
			public ChallengeHistory.Medal	Medal;
		}
	}
	// --- END CLASS -------------------------------------------------------------------------------	
}
