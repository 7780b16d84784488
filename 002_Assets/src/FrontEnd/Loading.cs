/*
 * Shows a "Loading" caption over the current screen, runs a queued loading action, and then hands
 * over to a target screen. Go or Setup store the action and the target and reset the flags. Once
 * the screen is shown, Update runs the action on its first shown frame, and Draw then counts down
 * five draws. When that countdown ends, Update shows the target, either as root or without a push.
 * Between BeginAnimatedLoad and EndAnimatedLoad the hand-over is held back while the dot caption
 * cycles.
 */
using System;
using GameCodeShared;
using GUIEngine;
using UnityEngine;

namespace FrontEnd
{
    public class Loading : FrontEndScreen
    {
        public System.Action LoadingAction = null;
        public GUIScreen TargetScreen = null;
        public bool AsRoot;

        private GUIContainer message;
        private GUIText[] textFrames = new GUIText[3];
        private int frame;
        private Vector2 textPos;
        private int showCountdown;
        private bool showGo;

        internal bool animating;
        private float animateTime;

        public Loading( string _name ) : base( _name )
        {
        }

        public override bool IsFullyObscuring()
        {
            return false;
        }

        public override void BackButtonPressed()
        {
            // not allowed to press back during loading
        }

        /// <summary>
        /// Resetting showGo, animating and showCountdown clears what a previous load left behind,
        /// so a reused screen cannot hand over before its new action has run.
        /// </summary>
        public void Setup( System.Action _loadingAction, GUIScreen _targetScreen, bool _asRoot )
        {
            LoadingAction = _loadingAction;
            TargetScreen = _targetScreen;
            AsRoot = _asRoot;
            showGo = false;
            animating = false;
            showCountdown = 0;
        }

        public void Setup( System.Action _loadingAction, string _targetScreen, bool _asRoot )
        {
            Setup( _loadingAction, ScreenManager.GetScreen( _targetScreen ), _asRoot );
        }

        public void Go( System.Action _loadingAction, GUIScreen _targetScreen, bool _asRoot = true )
        {
            Setup( _loadingAction, _targetScreen, _asRoot );
            GUI.ScreenManager.ShowScreen( this );
        }

        public void Go( System.Action _loadingAction, string _targetScreen, bool _asRoot )
        {
            Setup( _loadingAction, _targetScreen, _asRoot );
            GUI.ScreenManager.ShowScreen( this );
        }

        /// <summary>
        /// Starts only while shown and not already animating, so a repeated call does not restart
        /// the half-second timer.
        /// </summary>
        public void BeginAnimatedLoad()
        {
            if ( State == GUIEffectState.Shown && !animating )
            {
                animating = true;
                animateTime = GUI.ElapsedTime;
            }
        }

        /// <summary>
        /// While animating is set, Update cycles the caption instead of switching, even after Draw
        /// has set showGo. Clearing it lets the pending hand-over go ahead.
        /// </summary>
        public void EndAnimatedLoad()
        {
            if ( State == GUIEffectState.Shown )
            {
                animating = false;
            }
        }

        public override void Init()
        {
            textPos = new Vector2( 10.0f, 0 );

            // get "Loading..."
            string loadingStr = GUI.Local( "GUI_LOADING_TITLE" ).Replace( "...", string.Empty ); 

            // The three frames add one, two and three dots to the stripped title and sit at the
            // same position. Only one is visible at a time.
            textFrames[0] = new GUIText( GUIFonts.Large, loadingStr + "." );
            textFrames[1] = new GUIText( GUIFonts.Large, loadingStr + ".." );
            textFrames[2] = new GUIText( GUIFonts.Large, loadingStr + "..." );

            message = new GUIContainer();
            message.TextPadding = Vector2.zero;
            // Sized to the widest frame, the three-dot one, plus textPos on each side: 10 + 10 =
            // 20 extra horizontally and none vertically.
            message.ASize = textFrames[2].Size + 2.0f * textPos;

            message.Add( textFrames[0], textPos );
            message.Add( textFrames[1], textPos );
            message.Add( textFrames[2], textPos );

            // Anchored at the bottom and raised by a tenth of the screen height.
            Root.Layout.Add( message, GUILocation.Bottom, new Vector2( 0, -GUI.Bounds.Height * 0.1f ) );

            AnimateReset();

            base.Init();
        }

        /// <summary>
        /// Starts on the three-dot frame with frame = 2, so the first Animate step wraps round to
        /// the one-dot frame.
        /// </summary>
        private void AnimateReset()
        {
            textFrames[0].Visible = false;
            textFrames[1].Visible = false;
            textFrames[2].Visible = true;
            frame = 2;
        }

        private void Animate()
        {
            // Steps every half second through frames 2 → 0 → 1 → 2, hiding the old frame before
            // showing the new one.
            if ( GUI.ElapsedTime >= animateTime + 0.5f )
            {
                textFrames[frame].Visible = false;
                frame = ( frame + 1 ) % 3;
                textFrames[frame].Visible = true;
                animateTime = GUI.ElapsedTime;
            }
        }

        public override void OnInboundBegin()
        {
            AnimateReset();
            base.OnInboundBegin();
        }

        public override void Update( GUIUpdateContext _context )
        {
            if ( State == GUIEffectState.Shown )
            {
                if ( LoadingAction != null )
                {
                    // The target is cleared before the action runs. The action is then nulled so
                    // it runs only once.
                    TargetScreen.Clear();
                    LoadingAction();
                    LoadingAction = null;
                    // Draw takes the countdown 4, 3, 2, 1, 0 and sets showGo on the fifth draw
                    // after the action, so the switch waits for frames drawn after loading.
                    showCountdown = 5;
                }
                else if ( animating )
                {
                    Animate();
                }
                else if ( TargetScreen != null && showGo )
                {
                    if ( AsRoot )
                    {
                        GUI.ScreenManager.ShowScreenAsRoot( TargetScreen );
                    }
                    else
                    {
                        GUI.ScreenManager.ShowScreenNoPush( TargetScreen );
                    }

                    // Nulling the target stops later Updates from showing it again.
                    TargetScreen = null;
                }
            }

            base.Update( _context );
        }

        public override void Draw( GUIRenderContext _context )
        {
            // Counted in Draw rather than Update, so only frames actually drawn move the hand-over
            // closer.
            if ( showCountdown > 0 )
            {
                --showCountdown;
                showGo = ( showCountdown == 0 );
            }

            base.Draw( _context );
        }
    }
}
