/*
 * Hosts a running mini-game on a front-end screen. On entry it unpauses the game and adds a pause
 * button, which also serves as the back button, and an exit button. Each update it may build a
 * sliding panel showing one queued pet need. On leaving it pauses the game and detaches these
 * elements, nulling them so the next entry rebuilds them. A mini-game id set before entry sends
 * the player once to the freeplay explanation screen, and screen resizes are passed to the first
 * matching game script found on known scene objects.
 */
using System;
using GameCodeShared;
using GUIEngine;
using UnityEngine;

namespace FrontEnd
{
    public class MiniGame : FrontEndScreen
    {
        private StandardButton m_pauseButton;
        private StandardButton m_exitButton;
        /// <summary>
        /// Read only in OnInboundBegin, where any value other than AnimationTest shows the
        /// explanation screen for that game. Both OnInboundBegin and OnOutboundBegin reset it, so a
        /// value set from outside affects only the next entry.
        /// </summary>
        public MiniGameID m_miniGameId = MiniGameID.AnimationTest;
        /// <summary>
        /// Stays null until Update builds a panel. Update builds only while this is null, so at
        /// most one needs panel exists at a time.
        /// </summary>
        private GUIContainer m_needsContainer = null;

        /// <summary>
        /// While true, Update dims the needs panel to 0.25 alpha and disables its input.
        /// OnInboundEnd clears it.
        /// </summary>
        public bool IsCoinEvent = false;

        public MiniGame( string _name ) : base( _name )
        {
            AllowGUIAdd = true;
        }

        public override void BackButtonPressed()
        {
            // The quit-tutorial popup is offered only when a tutorial index is valid, this screen
            // is the active one, and the root accepts input. In every other case the base back
            // behaviour runs.
            if ( Tutorial.IsIndexValid() == true &&
                ( GUI.ScreenManager.ActiveScreen == this ) &&
                Root.Interactive == true )
            {
                // We're allowing exiting of the tutorial.
                Tutorial.ShowQuitTutorialPopup( delegate( object _sender, GUIButton.ButtonEventArgs _args )
                {
                    // Runs only when the popup's button fires, loading these resource groups
                    // before returning to the start screen.
                    GameController.ResManager.LoadGroup( "GUICollars" );
                    GameController.ResManager.LoadGroup( "GUIPendants" );
                    GameController.ResManager.LoadGroup( "GUISmallBalls" );
                    GameController.ResManager.LoadGroup( "GUILargeBalls" );
                    GameController.ResManager.LoadGroup( "GUISkipping" );
                    GameController.ResManager.LoadGroup( "GUIFlyingDiscs" );
                    GameController.ResManager.LoadGroup( "GUIStageProps" );
                    GUI.GotoStartScreen();
                } );
            }
            else
            {
                // Back out of this game... to the save screen...
                base.BackButtonPressed();
            }
        }

        public override bool IsFullyObscuring()
        {
            return false;
        }

        public override void OnInboundBegin()
        {
            GUI.Pause( false );

            // The buttons are created only while null. OnOutboundEnd and Clear null them, so each
            // fresh entry builds new ones.
            if ( m_pauseButton == null )
            {
				m_pauseButton = new GUIPauseScreenButton(GUI.MiniGamePauseScreen);
                // A negative offset of BorderXOffset times the screen width insets the button from
                // the right edge. The exit button uses the same amount with a positive sign from
                // the left.
                Root.Layout.Add( m_pauseButton, GUILocation.TopRight, new Vector2( -GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0.0f ) );
            }
            // Back presses go to the pause button from now on.
            BackButton = m_pauseButton;

            if ( m_exitButton == null )
            {
                m_exitButton = new StandardButton(
                    StandardButton.DefaultSize,
                    new GUIImage( Rendering.ResTexture2D.Get( "GUI_ButtonBannerBackground" ) ),			// used when not highlighted
                    new GUIImage( Rendering.ResTexture2D.Get( "GUI_ButtonBannerBackgroundHighlight" ) ),	// used when highlighted
                    new GUIImage( Rendering.ResTexture2D.Get( "GUI_Cross" ) )						// used for larger icon
                    );

                // Releasing the exit button is handled by the mini-game pause screen, not by this
                // class.
                m_exitButton.ButtonReleased += GUI.MiniGamePauseScreen.exitInteractionButton_Released;

                Root.Layout.Add( m_exitButton, GUILocation.TopLeft, new Vector2( GUIDefaultStyle.BorderXOffset * GUI.Bounds.Width, 0.0f ) );
            }

            // These flags are set on every entry, including when the button already existed.
            m_exitButton.Visible = m_exitButton.Interactive = true;

            if(m_miniGameId != MiniGameID.AnimationTest)
            {
                //jump to freeplay explanation for minigames
                GUI.FreeplayExplanationScreen.Initialize(m_miniGameId);
                GUI.ScreenManager.ShowScreen( GUI.FreeplayExplanationScreen );              
            }

            // reset this variable here just in case the map happens to have set it funny.
            m_miniGameId = MiniGameID.AnimationTest;

            base.OnInboundBegin();
        }

        public override void OnInboundEnd()
        {
            // Clearing this at the end of entry restores the needs panel to full alpha and input
            // on the next update.
            IsCoinEvent = false;
            base.OnInboundEnd();
        }

        public override void OnOutboundBegin()
        {
            m_miniGameId = MiniGameID.AnimationTest;
            // The game stays paused from the start of the outbound transition until the next
            // OnInboundBegin unpauses it.
            GUI.Pause( true );
            base.OnOutboundBegin();
        }

        public override void OnOutboundEnd()
        {
            if ( m_exitButton != null )
            {
                // Clear performs the same three detachments in a different order. Both leave every
                // field null.
                m_exitButton.Detach();
                m_exitButton = null;
            }

            if ( m_pauseButton != null )
            {
                m_pauseButton.Detach();
                m_pauseButton = null;
            }

            if ( m_needsContainer != null )
            {
                m_needsContainer.Detach();
                m_needsContainer = null;
            }


            base.OnOutboundEnd();
        }

        public override void Clear()
        {
            if ( m_needsContainer != null )
            {
                m_needsContainer.Detach();
                m_needsContainer = null;
            }

            if ( m_exitButton != null )
            {
                m_exitButton.Detach();
                m_exitButton = null;
            }

            if ( m_pauseButton != null )
            {
                m_pauseButton.Detach();
                m_pauseButton = null;
            }

            base.Clear();
        }

        public override void Update( GUIUpdateContext _context )
        {
            // Checked on every update, so ShowScreen is called on each frame for which the check
            // reports true.
            if(GUI.ShouldPauseDueToSystemMessage())
            {
                ScreenManager.ShowScreen( GUI.MiniGamePauseScreen );
            }

            // CheckPetStats runs on every update in which the screen is fully Shown and no panel
            // exists yet.
            if ( State ==GUIEffectState.Shown && m_needsContainer == null )
            {
                Notifier.CheckPetStats();
                if ( UnlockManager.PetNeeds.Count > 0 )
                {
                    GUIText needsText = new GUIText( GUIFonts.Type.Smaller, "W" );
                    // Dequeue removes one need, so each panel shows exactly one. The next need can
                    // appear only after the panel is detached and set to null.
                    StandardButton needsButton = Notifier.CreateNeedsButton( UnlockManager.PetNeeds.Dequeue(), ref needsText, GUI.MiniGamePauseScreen.needsInteractionButton_Released  );
                    m_needsContainer = new GUIContainer();
                    m_needsContainer.Layout.Begin();

                    GUIContainer needsInnerContainer = new GUIContainer();
                    needsInnerContainer.Background = new GUIImage( Rendering.ResTexture2D.Get( "GUI_coin_backing" ) );
                    // The backing is the text size plus padding. For example, text of 100 by 20
                    // gives a backing of 124 by 23.
                    needsInnerContainer.ASize = new Vector2( needsText.Size.x + 24, needsText.Size.y * 1.15f );
                    needsInnerContainer.Layout.Add( needsText, GUILocation.Centre );

                    m_needsContainer.Layout.Add( needsInnerContainer, GUILocation.Bottom );
                    m_needsContainer.Layout.Add( needsButton, GUILocation.Top );
                    m_needsContainer.Layout.End();

                    // Applied after Layout.End, this shifts the backing vertically by -0.1 of the
                    // default button height relative to its laid-out spot.
                    needsInnerContainer.AOffset = new Vector2( 0f, StandardButton.DefaultSize.y * -0.1f );

                    // The slide distance equals the panel's width. It takes 0.5 seconds in, holds
                    // forever, and takes 0.5 seconds out.
                    GUISlideInOutEffect slideEffect = new GUISlideInOutEffect( m_needsContainer.Size.x, 0.0f );
                    slideEffect.SetDurations( 0.5f, GUIEffect.Forever, 0.5f );
                    m_needsContainer.AddEffect( slideEffect );

                    Root.Layout.Add( m_needsContainer, GUILocation.BottomRight );
                    slideEffect.Show();
                }
            }

            if ( m_needsContainer != null )
            {
                // Re-applied on every update, so changing IsCoinEvent takes effect on the next
                // frame.
                if ( IsCoinEvent )
                {
                    m_needsContainer.Interactive = false;
                    m_needsContainer.Alpha = 0.25f;
                }
                else
                {
                    m_needsContainer.Interactive = true;
                    m_needsContainer.Alpha = 1.0f;
                }
            }

            base.Update( _context );
        }

        public void ShowNeeds()
        {
            if ( m_needsContainer != null )
            {
                // The counter sound plays even when the panel is already visible.
                GUI.PlayOneShot( GUISounds.Counter );
                m_needsContainer.Visible = true;
            }
        }

        public void HideNeeds()
        {
            if ( m_needsContainer != null )
            {
                m_needsContainer.Visible = false;
            }
        }

        protected override void HandleScreenResize( GUIRectangle newBounds )
        {
            base.HandleScreenResize( newBounds );

            // Lookup order is ScriptObject (BallGameScript, then BattingGame), then Script
            // (SkippingGameScript, then AgilityGameScript), then GameScript (TricksGame). The
            // first component found handles the resize and the method returns. If none is found,
            // only the base resize applies.
            GameObject gameGO = GameObject.Find("ScriptObject");
            if(gameGO != null)
            {
                BallGameScript ball = gameGO.GetComponent<BallGameScript>();
                if(ball != null)
                {
                    ball.HandleScreenResize(this);
                    return;
                }

                BattingGame batting = gameGO.GetComponent<BattingGame>();
                if(batting != null)
                {
                    batting.HandleScreenResize(this);
                    return;
                }
            }

            gameGO = GameObject.Find("Script");
            if(gameGO != null)
            {
                SkippingGameScript skippy = gameGO.GetComponent<SkippingGameScript>(); 
                if(skippy != null)
                {
                    skippy.HandleScreenResize(this);
                    return;
                }

                AgilityGameScript agility = gameGO.GetComponent<AgilityGameScript>();
                if(agility != null)
                {
                    agility.HandleScreenResize(this);
                    return;
                }
            }

            gameGO = GameObject.Find("GameScript");
            if(gameGO != null)
            {
                TricksGame tgame = gameGO.GetComponent<TricksGame>();
                if(tgame != null)
                {
                    tgame.HandleScreenResize(this);
                    return;
                }
            }
        }
    }
}
