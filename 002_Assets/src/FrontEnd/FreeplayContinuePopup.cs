/*
 * Offers the player a choice after failing in free play: exit to the results screen or continue
 * with a countdown. UpdateFromFreeplay must be called each frame so that m_counter can reach 60
 * seconds; OnFail shows the popup only after that wait, and never during a tutorial or a
 * challenge. Continue hides the popup, starts the throwing game's countdown if one was set, and
 * runs a 3-2-1-GO banner sequence through later UpdateFromFreeplay calls. Pacabowl sessions never
 * get the popup or the banners.
 */
using UnityEngine;
using GameCodeShared;
using Rendering;
using BallGame;

namespace FrontEnd
{
    using GUIEngine;

    public class FreeplayContinuePopup : FrontEndScreen
    {
        /// <summary>
        /// Seconds of play needed between offers of the popup.
        /// </summary>
        const float c_waitTime = 60.0f;

        FromScreen m_fromScreen;
        ThrowingGame m_throwingGame;
        
        /// <summary>
        /// Counts up to at least c_waitTime and then stops growing. OnFail and Continue reset it.
        /// </summary>
        float m_counter;
        public bool m_failed;
        /// <summary>
        /// Countdown progress in countdown seconds; each whole-number boundary crossed shows one
        /// banner.
        /// </summary>
        private float m_countDownTimer;
        private bool m_showTimer;

        public FreeplayContinuePopup(string _name)
            : base(_name)
        {
        }

        public FromScreen FromScreen
        {
            get
            {
                return m_fromScreen;
            }
        }

        /// <summary>
        /// Reports that the popup doesn't fully cover the screen beneath it.
        /// </summary>
        public override bool IsFullyObscuring()
        {
            return false;
        }

        public override void OnInboundBegin()
        {
            // The popup is rebuilt from scratch on every showing, so the old widgets are cleared
            // first.
            Root.Clear();

            GUIContainer container = new GUIContainer();

            float height = GUI.Bounds.Height * 0.75f;

            container.ASize = new Vector2(height * 1.5f, height);
            container.Background = new GUIImage(ResTexture2D.Get("GUI_PopupBackground"));
            Root.Layout.Add(container, GUILocation.Centre);

            GUIContainer messageCon = new GUIContainer();
            messageCon.ASize = new Vector2(container.Size.x * 0.85f, container.Size.y * 0.5f);
            container.Layout.Add(messageCon, GUILocation.Centre, new Vector2(0f, -messageCon.Size.y * 0.25f));

            GUIText messageCenter = new GUIText(GUIFonts.Medium, string.Format(GUI.Local("GUI_FREEPLAY_POPUP"), GameState.Cat.PetName));
            messageCenter.Colour = GUIColour.YellowGreen;

            GUIScrollingTextBox scrollingText = new GUIScrollingTextBox(messageCon, messageCenter, null, null, false, GUIScrollingTextBox.Alignment.Centred);
            messageCon.Layout.Add(scrollingText, GUILocation.Centre);

            var buttonSize = new Vector2(container.Size.x * 0.4f, container.Size.y * 0.18f);

            StandardButton exitBtn = new StandardButton(buttonSize, new GUIImage(ResTexture2D.Get("GUI_button_non_select")), new GUIImage(ResTexture2D.Get("GUI_button_selected")), null);
            exitBtn.Name = "Exit";
            exitBtn.Legend = new GUIText(GUIFonts.Medium, GUI.Local("GUI_EXIT_GAME"));
            exitBtn.Legend.Colour = GUIColour.White;
            exitBtn.ButtonReleased += ExitButtonClicked;
            container.Layout.Add(exitBtn, GUILocation.BottomRight, new Vector2(-buttonSize.x * 0.25f, -buttonSize.y *0.30f));

            StandardButton cancelBtn = new StandardButton(buttonSize, new GUIImage(ResTexture2D.Get("GUI_button_non_select")), new GUIImage(ResTexture2D.Get("GUI_button_selected")), null);
            cancelBtn.Name = "Continue";
            cancelBtn.Legend = new GUIText(GUIFonts.Medium, GUI.Local("BoastChallengeContinue"));
            cancelBtn.Legend.Colour = GUIColour.White;
            cancelBtn.ButtonReleased += CancelButtonClicked;
            container.Layout.Add(cancelBtn, GUILocation.BottomLeft, new Vector2(buttonSize.x * 0.25f, -buttonSize.y * 0.3f));

            // The countdown stays off until Continue is pressed.
            m_countDownTimer = 0f;
            m_showTimer = false;
            base.OnInboundBegin();
        }

        public override void OnOutboundBegin()
        {
            m_throwingGame = null;
            Root.Clear();
            base.OnOutboundBegin();
        }

        private void PlayCountDown()
        {
            if (m_fromScreen == FromScreen.Pacabowl)
                return;

            // Below one-second frames, the timer runs at double speed. At 60 fps (deltaTime about
            // 0.0167) it gains about 0.033 per frame, so one banner appears roughly every half
            // second. After the agility game sets timeScale to 0.5, Unity's deltaTime halves, and
            // each step takes about one real second.
            int oldSecond = (int)Mathf.Floor(m_countDownTimer);
            if (Time.deltaTime < 1f)
                m_countDownTimer += Time.deltaTime * 2f;
            else
                m_countDownTimer += Time.deltaTime;

            int newSecond = (int)Mathf.Floor(m_countDownTimer);

            if (oldSecond == newSecond)
                return;

            string newstring = null;
            // Reaching 1 shows "2" (and slows the agility game), 2 shows "1", and 3 shows GO,
            // restores normal time scale and ends the countdown. Any other value shows "3".
            switch (newSecond)
            {

                case 1:
                    newstring = "2";
                    if (m_fromScreen == FromScreen.AgilityGame)
                        Time.timeScale = 0.5f;
                    break;
                case 2:
                    newstring = "1";
                    break;
                case 3:
                    newstring = GUI.Local("GUI_GO");
                    m_showTimer = false;
                    Time.timeScale = 1f;
                    break;
                default:
                    newstring = "3";
                    break;
            }
            if (newstring != null)
            {
                GUIBanner gamebanner = new GUIBanner(null, new GUIText(GUIFonts.Large, newstring), 0.9f);
                gamebanner.Colour = GUIColour.Yellow;
                GUI.Add(gamebanner, GUILocation.Centre);
            }
        }

        /// <summary>
        /// Must run every frame while in free play: it accrues wait time and drives the countdown
        /// banners once Continue has started them.
        /// </summary>
        public void UpdateFromFreeplay()
        {
            if (m_counter < c_waitTime)
                m_counter += Time.deltaTime;

            if (m_showTimer)
                PlayCountDown();
        }

        /// <summary>
        /// Resets the wait counter, so the popup can't appear until another 60 seconds have passed.
        /// </summary>
        public void Initialize(FromScreen _screen)
        {
            m_fromScreen = _screen;
            m_counter = 0.0f;
            m_failed = false;
            m_throwingGame = null;
        }

        /// <summary>
        /// The _streak argument isn't read. In Pacabowl the fail is still recorded and the counter
        /// reset, but the popup isn't shown.
        /// </summary>
        public void OnFail(uint _streak)
        {
            if (Tutorial.IsIndexValid())
                return; 
            
            if (m_counter < c_waitTime || MiniGameSetup.Challenge!=null) 
                return;

            m_failed = true;
            m_counter = 0f;

            if (m_fromScreen != FromScreen.Pacabowl)
                GUI.ScreenManager.ShowScreen(GUI.FreeplayPopupScreen);
        }

        void ExitButtonClicked(object _sender, GUIButton.ButtonEventArgs _args)
        {
            
            // Passes on whether the session came from a stage game, so the results screen's OK
            // returns there.
            GUI.FreePlayResults.FromStage =  m_fromScreen == FromScreen.Stage;
            
            ScreenManager.ShowScreen(GUI.FreePlayResults);
        }

        /// <summary>
        /// Clears the fail state and restarts the wait, hides the popup, then turns the countdown
        /// on for UpdateFromFreeplay.
        /// </summary>
        void CancelButtonClicked(object _sender, GUIButton.ButtonEventArgs _args)
        {
            m_failed = false;
            m_counter = 0f;
            m_countDownTimer = 0f;
            GUI.ScreenManager.UnshowScreen();
            m_showTimer = true;

            if (m_throwingGame != null)
                m_throwingGame.BeginCountDown();
        }

        public void SetThrowGame(ThrowingGame _throwGame)
        {
            m_throwingGame = _throwGame;
        }
    }
}
