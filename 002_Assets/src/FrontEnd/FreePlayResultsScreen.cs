/*
 * Shows the end-of-session results for a free-play mini game: the cat's picture and name, the
 * game's picture and name, and three animated counters for score, XP and coins. Callers run
 * Initialize, which zeroes the totals and re-enables Retry, then set Score, XP and Coins, and then
 * show the screen. OnInboundBegin builds the layout and reads the totals once, so changes after
 * that don't reach the counters or the telemetry line. The first input after showing skips all
 * three counter animations. OK loads either the stage level or the main interaction level,
 * depending on FromStage, and Retry reloads the stored scene.
 */
using System.Xml.Serialization;
using UnityEngine;
using GameCodeShared;
using Rendering;

namespace FrontEnd
{
    using GUIEngine;

    public class FreePlayResultsScreen : FrontEndScreen
    {
        public FreePlayResultsScreen(string _name)
            : base(_name)
        {
        }

        /// <summary>
        /// Screen handed to the loading screen when Retry reloads the scene; only Initialize sets
        /// it.
        /// </summary>
        FrontEndScreen m_screen = null;
        /// <summary>
        /// Level reloaded by Retry and written at the start of the telemetry line.
        /// </summary>
        string m_sceneName;

        /// <summary>
        /// Write-only flag that chooses OK's destination; true sends the player to the stage level
        /// instead of the main interaction level.
        /// </summary>
        public bool FromStage
        {
            set
            {
                m_fromStage = value;
            }
        }

        bool m_fromStage = false;

        /// <summary>
        /// Read once, inside BuildContent during OnInboundBegin, so they must be set after
        /// Initialize (which zeroes them) and before the screen is shown.
        /// </summary>
        uint m_totalScore  = 0;
        uint m_totalXp     = 0;
        uint m_totalCoins  = 0;

        public uint Score
        {
            get
            {
                return m_totalScore;
            }
            set
            {
                m_totalScore = value;
            }
        }

        public uint XP
        {
            get
            {
                return m_totalXp;
            }
            set
            {
                m_totalXp = value;
            }
        }

        public uint Coins
        {
            get
            {
                return m_totalCoins;
            }
            set
            {
                m_totalCoins = value;
            }
        }

        /// <summary>
        /// When false, the Retry button is left out. Initialize and OnOutboundEnd both reset it to
        /// true, so a false lasts for one showing only.
        /// </summary>
        public bool AllowRetry { get; set; }
        
       
        public override void OnInboundBegin()
        {
            // Dropped before BuildContent adds this showing's skip handlers, so handlers left from
            // an earlier showing can't fire.
            m_inputCallback = null;
            // Build up the standard layout & scaffolding
            var containers = CommonMenuItems.AddHeaderFooterToContainer(ref Root, true);

            // AddHeaderFooterToContainer returns the three regions in this order: header, content,
            // footer.
            GUIContainer header        = containers[0];
            GUIContainer content       = containers[1];
            GUIContainer footer        = containers[2];

            // Stick in some heading text
            var headingText = new GUIText(GUIFonts.VeryLarge, GUI.Local("Freeplay_Results"));
            headingText.Colour = GUIColour.YellowGreen;
            header.Layout.Add(headingText, GUILocation.Centre);

            // Build wavey content
            GUIPage resultsPage = this.BuildContent(new GUIRectangle(0.0f, 0.0f, GUI.Bounds.Height + (GUI.Bounds.Height*0.25f), content.AHeight));
            // The results page is 1.25 times the screen height wide (e.g. 720 high gives 900 wide)
            // and as tall as the content region.
            content.Layout.Add(resultsPage, GUILocation.Centre);

            // Now the buttons
            var stack = new GUIContainer();
            stack.Layout.Begin();
            // Retry sits on the left of the footer stack only when allowed; OK is always added on
            // the right.
            if (AllowRetry)
            {
                // Both footer buttons are 3.5 times the standard width and 0.7 times the standard
                // height.
                var bigBtnSize = new Vector2(StandardButton.DefaultSize.x * 3.5f, StandardButton.DefaultSize.y * 0.7f);
                var playAgainBtn = new StandardButton(bigBtnSize, new GUIImage(ResTexture2D.Get("GUI_button_non_select")), new GUIImage(ResTexture2D.Get("GUI_button_selected")), null);
                playAgainBtn.Legend = new GUIText(GUIFonts.Medium, GUI.Local("GUI_Retry"));
                playAgainBtn.Legend.Colour = GUIColour.YellowGreen;
                playAgainBtn.ButtonReleased += RetryButtonClicked;
                stack.Layout.Add(playAgainBtn, GUILocation.CentreLeft);
            }

            {
                var bigBtnSize = new Vector2(StandardButton.DefaultSize.x * 3.5f, StandardButton.DefaultSize.y * 0.7f);
                var okBtn = new StandardButton(bigBtnSize, new GUIImage(ResTexture2D.Get("GUI_button_non_select")), new GUIImage(ResTexture2D.Get("GUI_button_selected")), null);
                okBtn.Name = "OK";
                okBtn.Legend = new GUIText(GUIFonts.Medium, GUI.Local("GUI_OK"));
                okBtn.Legend.Colour = GUIColour.YellowGreen;
                okBtn.ButtonReleased += OkButtonClicked;
                // OK is registered as the screen's BackButton as well as getting its own release
                // handler.
                BackButton = okBtn;
                stack.Layout.Add(okBtn, GUILocation.CentreRight);
            }

            stack.Layout.End();
            footer.Layout.Add(stack, GUILocation.Centre);
        }

        /// <summary>
        /// Stores where Retry goes and zeroes the totals, so Score, XP and Coins must be set after
        /// this call.
        /// </summary>
        public void Initialize(string _sceneName, FrontEndScreen _frontScreen)
        {
            m_sceneName     = _sceneName;
            m_screen        = _frontScreen;
            m_totalScore    = 0;
            m_totalXp       = 0;
            m_totalCoins    = 0;
            AllowRetry      = true;
        }

        /// <summary>
        /// Undoes per-showing state: drops any unused skip handlers, re-enables Retry and clears
        /// the built widgets before the base class finishes.
        /// </summary>
        public override void OnOutboundEnd()
        {
            m_inputCallback = null;
            AllowRetry      = true;
            Clear();
            base.OnOutboundEnd();
        }

        /// <summary>
        /// Left column (40% wide) holds the cat picture over the game picture. Right column (55%
        /// wide, nudged by -0.05) holds the cat and game names in its top third and the score, XP
        /// and coin rows in its bottom two thirds. Each counter adds a skip handler to
        /// m_inputCallback, and the method also writes one telemetry line.
        /// </summary>
        private GUIPage BuildContent(GUIRectangle bounds)
        {
            GUIPage container      = new GUIPage(bounds);

                  GUIContainer mainContainer   = new GUIContainer();
                               mainContainer.RSize   = new Vector2(1f, 0.8f);
                  container.Layout.Add(mainContainer, GUILocation.Centre);

                  var statContainer = new GUIContainer();
                               statContainer.RSize = new Vector2(0.4f, 1.0f);
                  mainContainer.Layout.Add(statContainer, GUILocation.CentreLeft);

                  var buttonContainer = new GUIContainer();
                               buttonContainer.RSize = new Vector2(0.55f, 1.0f);
                  mainContainer.Layout.Add(buttonContainer, GUILocation.CentreRight,new Vector2(-0.05f,0.0f));

                  var nameContainer = new GUIContainer();
                               nameContainer.RSize = new Vector2(1.0f, 0.5f);
                  statContainer.Layout.Add(nameContainer, GUILocation.Top);

                  var byContainer = new GUIContainer();
                               byContainer.RSize = new Vector2(1.0f, 0.5f);
                  statContainer.Layout.Add(byContainer, GUILocation.Bottom);

            GUIImage backing     = new GUIImage(ResTexture2D.Get("GUI_panel_backing"));

            var nameBackCon     = new GUIContainer();
            nameBackCon.TextPadding = Vector2.zero;
            // The backing is 1.25 times its half-column cell in height, so it extends past the
            // cell.
            nameBackCon.RSize = new Vector2(1.0f, 1.25f);
            nameBackCon.Background = new GUIImage(backing);
            nameContainer.Layout.Add(nameBackCon, GUILocation.Centre);

            // Texture key is "GUI_" followed by the cat's breed; the game picture below uses
            // "GUI_" plus the play item's name in the same way.
            GUIImage catGraphic = new GUIImage(ResTexture2D.Get("GUI_" + GameState.Cat.Breed));
            catGraphic.Scale = new Vector2(0.7f, 0.7f);
            catGraphic.Layer = GUILayer.Text;

            var picCon = new GUIContainer();
            picCon.RSize = new Vector2 (1.0f, 1.8f);
            picCon.Background = catGraphic;
                        // The cat picture is offset by -0.025 of the screen height, e.g. -18 on a
                        // 720-high screen.
                        nameContainer.Layout.Add(picCon, GUILocation.Centre, new Vector2(0f,-0.025f*GUI.Bounds.Height));

            GUIImage byBacking   = new GUIImage(ResTexture2D.Get("GUI_panel_backing"));

            var byNameBackCon   = new GUIContainer();
            byNameBackCon.TextPadding = Vector2.zero;
            byNameBackCon.RSize = new Vector2(1.0f, 1.25f);
            byNameBackCon.Background = new GUIImage(byBacking);
            byContainer.Layout.Add(byNameBackCon, GUILocation.Centre);

            GUIImage gameGraphic = new GUIImage(ResTexture2D.Get("GUI_" + MiniGameSetup.PlayItem.ToString()));
            gameGraphic.Scale = new Vector2(1.0f, 1f);
            gameGraphic.Layer = GUILayer.Text;

            var bandCon = new GUIContainer();
                        bandCon.RSize = new Vector2(0.5f, 1.0f);
                        bandCon.Background = gameGraphic;
                        byContainer.Layout.Add(bandCon, GUILocation.Centre);

            var scoreCon = new GUIContainer();
                        // scoreCon takes the top third of the right column and xpCon the bottom
                        // two thirds; despite the names, scoreCon holds the cat and game names.
                        scoreCon.RSize = new Vector2(0.9f, 0.333f);
                        buttonContainer.Layout.Add(scoreCon, GUILocation.Top);

            var xpCon = new GUIContainer();
                        xpCon.RSize = new Vector2(0.9f, 0.666f);
                        buttonContainer.Layout.Add(xpCon, GUILocation.Bottom);

            GUIImage backing2    = new GUIImage(ResTexture2D.Get("GUI_scroll_text_backing"));

            var middleCon       = new GUIContainer();
            middleCon.TextPadding = Vector2.zero;
            middleCon.RSize = new Vector2(1.0f, 1.1f);
            middleCon.Background = new GUIImage(backing2);
            // A shared scroll backing (1.1 times the column height, offset by -0.1) is placed
            // behind both groups.
            buttonContainer.Layout.Add(middleCon, GUILocation.Centre,new Vector2(0f,-0.1f));

            var catGroup = new GUIContainer();
                         catGroup.RSize = new Vector2(1f, 0.5f);

            var gameGroup = new GUIContainer();
                         gameGroup.RSize = new Vector2(1f, 0.5f);

            scoreCon.Layout.Add(catGroup, GUILocation.Top);
            scoreCon.Layout.Add(gameGroup, GUILocation.Bottom);

            catGroup.TextPadding = Vector2.zero;
            gameGroup.TextPadding = Vector2.zero;

            GUIText catName = new GUIText(GUIFonts.Medium, GameState.Cat.PetName);
            catName.Colour = GUIColour.YellowGreen;
            // Names wider than their group less 8 are shrunk to fit. For example, a 230-wide name
            // in a 200-wide group is fitted to 192 and then placed 8 in from the left.
            if (catName.Size.x > catGroup.Size.x - 8)
                catName.AFit(new Vector2(catGroup.Size.x - 8, catGroup.Size.y));
            catGroup.Layout.Add(catName, GUILocation.CentreLeft, new Vector2(8,0));

            // The play item's name also serves as the localisation key for the displayed game
            // name.
            GUIText gameName = new GUIText(GUIFonts.Medium, GUI.Local(MiniGameSetup.PlayItem.ToString()));
            gameName.Colour = GUIColour.White;
            if (gameName.Size.x > gameGroup.Size.x - 8)
                gameName.AFit(new Vector2(gameGroup.Size.x - 8, gameGroup.Size.y));
            gameGroup.Layout.Add(gameName, GUILocation.CentreLeft, new Vector2(8,0));

            var scoreLabelCon = new GUIContainer();
            scoreLabelCon.RSize = new Vector2(1.0f, 0.3f);
            xpCon.Layout.Add(scoreLabelCon, GUILocation.Top);

            var scoreLabelBack = new GUIImage(ResTexture2D.Get("GUI_scroll_text_backing"));

            var scoreLabelBackCon = new GUIContainer();
            scoreLabelBackCon.TextPadding = Vector2.zero;
            scoreLabelBackCon.RSize = new Vector2(1.0f, 1.0f);
            scoreLabelBackCon.Background = new GUIImage(scoreLabelBack);
            scoreLabelCon.Layout.Add(scoreLabelBackCon, GUILocation.Centre);

            var scoreLabel = new GUIText(GUIFonts.Small, GUI.Local("Freeplay_Total"));
            scoreLabel.Colour = GUIColour.White;
            scoreLabelCon.TextPadding = Vector2.zero;
            scoreLabelCon.Layout.Add(scoreLabel, GUILocation.CentreLeft,new Vector2(10,0));

            // Initial text for each counter; the same variable is reset before each one.
            string outString = "0";

            // Constructed with 0 and the total score and a Duration of 4, then started at once, so
            // it animates while the screen comes in.
            GUITextCounter scoreCounter = new GUITextCounter(GUIFonts.Small, 0, m_totalScore, outString);
            scoreCounter.Alignment = TextAlignment.Left;
            scoreCounter.Colour = GUIColour.YellowGreen;
            scoreCounter.Duration = 4f;
            scoreCounter.Start();
            // Captures this counter so that the first input can jump it to the end.
            m_inputCallback += (context) => { scoreCounter.SkipAnimation(); };
            // Inset from the right by 2.5% of the row width; the XP and coin counters use the same
            // inset.
            scoreLabelCon.Layout.Add(scoreCounter, GUILocation.CentreRight,new Vector2(-scoreLabelCon.Size.x*0.025f,0));


            var xpLabelCon = new GUIContainer();
            xpLabelCon.RSize = new Vector2(1.0f, 0.3f);
            // Each of the three rows is 30% of xpCon's height: score at the top, XP in the centre,
            // coins at the bottom.
            xpCon.Layout.Add(xpLabelCon, GUILocation.Centre);

            var xpLabelBack = new GUIImage(ResTexture2D.Get("GUI_scroll_text_backing"));

            var xpLabelBackCon = new GUIContainer();
            xpLabelBackCon.TextPadding = Vector2.zero;
            xpLabelBackCon.RSize = new Vector2(1.0f, 1.0f);
            xpLabelBackCon.Background = new GUIImage(xpLabelBack);
            xpLabelCon.Layout.Add(xpLabelBackCon, GUILocation.Centre);

            var xpIcon = new GUIImage(ResTexture2D.Get("GUI_XP"));
            xpIcon.Scale = new Vector2(0.6f, 0.6f);
            xpIcon.Layer = GUILayer.Text;

            var xpCon2 = new GUIContainer();
            xpCon2.RSize = new Vector2(0.25f, 1.6f);
            xpCon2.Background = xpIcon;
            // The XP icon container is 1.6 times the row height and offset by -1% of the screen
            // width; the coin icon below uses +1%.
            xpLabelCon.Layout.Add(xpCon2, GUILocation.CentreLeft, new Vector2(-0.01f*GUI.Bounds.Width,0));

            outString = "0";
            GUITextCounter xpCounter = new GUITextCounter(GUIFonts.Small, 0, m_totalXp, outString);
            xpCounter.Alignment = TextAlignment.Left;
            xpCounter.Colour = GUIColour.YellowGreen;
            xpCounter.Duration = 4f;
            xpCounter.Start();
            m_inputCallback += (context) => { xpCounter.SkipAnimation(); };
            xpLabelCon.Layout.Add(xpCounter, GUILocation.CentreRight,new Vector2(-xpLabelCon.Size.x*0.025f,0));

            // coins
            var coinLabelCon = new GUIContainer();
                        coinLabelCon.RSize = new Vector2(1.0f, 0.3f);
                        xpCon.Layout.Add(coinLabelCon, GUILocation.Bottom);

            var coinLabelBack = new GUIImage(ResTexture2D.Get("GUI_scroll_text_backing"));

            var coinLabelBackCon = new GUIContainer();
                        coinLabelBackCon.TextPadding = Vector2.zero;
                        coinLabelBackCon.RSize = new Vector2(1.0f, 1.0f);
                        coinLabelBackCon.Background = new GUIImage(coinLabelBack);
                        coinLabelCon.Layout.Add(coinLabelBackCon, GUILocation.Centre);

            var coinIcon = new GUIImage(ResTexture2D.Get("GUI_Coins"));
            coinIcon.Layer = GUILayer.Text;

            var coinCon = new GUIContainer();
                        coinCon.RSize = new Vector2(0.125f, 0.8f);
                        coinCon.Background = coinIcon;
                        coinLabelCon.Layout.Add(coinCon, GUILocation.CentreLeft,new Vector2(0.01f*GUI.Bounds.Width,0));
            outString = "0";
            GUITextCounter coinCounter = new GUITextCounter(GUIFonts.Small, 0, m_totalCoins, outString);
            coinCounter.Alignment = TextAlignment.Left;
            coinCounter.Colour = GUIColour.YellowGreen;
            coinCounter.Duration = 4f;
            coinCounter.Start();
            m_inputCallback += (context) => { coinCounter.SkipAnimation(); };
            coinLabelCon.Layout.Add(coinCounter, GUILocation.CentreRight,new Vector2(-coinLabelCon.Size.x*0.025f,0));

            //
            // Telemetry stuff
            //
            string telString = m_sceneName + ", coins:" + m_totalCoins + ", xp:" +
                               m_totalXp;
            // Logs the scene name, coins and XP, e.g. "scene, coins:12, xp:40"; the score is not
            // included.
            Telemetry.TManager.Instance.SaveToLogFile(telString);

            return container;
        }

        private delegate void InputCallback(GUIInputContext _context);

        /// <summary>
        /// Multicast chain of the three counter skip handlers, built in BuildContent.
        /// </summary>
        private InputCallback m_inputCallback;

        /// <summary>
        /// The first input after showing invokes every skip handler and then discards them, so
        /// later inputs go only to the base handling. That first input is still passed to the base
        /// class, so it can also press a button.
        /// </summary>
        public override void HandleInput(GUIInputContext _context)
        {
            if (m_inputCallback != null)
            {
                m_inputCallback(_context);
                m_inputCallback = null;
            }

            base.HandleInput(_context);
        }

        /// <summary>
        /// Both branches go through the loading screen, which runs the load action and shows the
        /// given screen.
        /// </summary>
        private void OkButtonClicked(object _sender, GUIButton.ButtonEventArgs _args)
        {
            if (m_fromStage)
            {
                // Coming from a stage game, only the stage props group is loaded before the stage
                // level.
                GUI.LoadingScreen.Go(() => 
                {
                    GameController.ResManager.LoadGroup("GUIStageProps");

                    LevelLoader.LoadLevel("StageGame");
                },
                GUI.s_stageMainScreen,true);
            }
            else
            {
                // Otherwise the accessory and toy GUI groups plus the stage props are loaded
                // before the main interaction level, with the free-play overlay shown.
                GUI.LoadingScreen.Go(() => 
                {
                    //preload the this state
                    GameController.ResManager.LoadGroup("GUICollars");
                    GameController.ResManager.LoadGroup("GUIPendants");
                    GameController.ResManager.LoadGroup("GUISmallBalls");
                    GameController.ResManager.LoadGroup("GUILargeBalls");
                    GameController.ResManager.LoadGroup("GUISkipping");
                    GameController.ResManager.LoadGroup("GUIFlyingDiscs");
                    GameController.ResManager.LoadGroup("GUIStageProps");

                    LevelLoader.LoadLevel("MainInteraction");
                },
                GUI.FreePlayOverlayScreen,true);
            }
        }

        private void RetryButtonClicked(object _sender, GUIButton.ButtonEventArgs _args)
        {
            // Reloads the scene stored by Initialize and returns to the screen given there.
            GUI.LoadingScreen.Go(() => LevelLoader.LoadLevel(m_sceneName), m_screen, true);
        }
    }
}
