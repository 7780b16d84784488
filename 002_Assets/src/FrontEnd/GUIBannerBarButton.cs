/*
 * Builds and drives one need button for the banner bar. The top row holds a need icon and a bar
 * with an arrow that tracks the need value. For every need but Sleepiness, the bottom row holds a
 * stat bar, a number, a prohibited icon and a level-cap notice; Sleepiness gets one or three icons
 * instead. The constructor lays out these parts and copies the starting stat. Update then runs
 * UpdateNeedsBar and UpdateStatBar each frame while the button is visible, and both read and write
 * the shared progress, timer and animation fields. Held and unheld swap the background image, and
 * release runs the supplied action and plays a sound.
 */
using System;

using UnityEngine;

using GUIEngine;
using Rendering;

using GameCodeShared;

namespace FrontEnd
{
    ///---------------------------------------------------------------------------------------------
    /// Overridden to use selected images
    ///
    public class GUIBannerBarButton : GUIButton
    {
        /// <summary>
        /// Length in seconds of the stat bar's climb from the old value to the new one.
        /// m_updateTime is parked at this value whenever no climb is running, which makes the lerp
        /// factor 1.
        /// </summary>
        private const float StatUpdateTime = 1.5f;
        public  GUIImage    BackgroundImg;
        public  GUIImage    HighlightImg;
        private Action      ShowAction;
        protected GUIContainer buttonArea;
        private GUIContainer m_needBarContainer;
        private GUIContainer m_statBarContainer;
        private GUIContainer topBar;
        private GUIContainer bottomBar;
        private GUIText m_statText;
        private GUIImage m_statsBorder;
        private GUIImage m_statsFill;
        private GUIImage m_statIcon;
        private GUIImage m_prohibitedIcon;
        private GUIContainer m_levelCapContainer;
        private Vector2 m_statsSize;
        private GUIImage m_barBackHighlight;
        private GUIImage m_arrow;
        private NeedsAndStats m_stat;
        private float m_currentStatProgress;
        private float m_oldStatProgress;
        private float m_updateTime;
        private bool m_startedAnimation;
        private bool m_areNeedsAlreadyAnimating;
        private GUIBasicEffect m_iconEffect;
        private GUIBasicEffect m_levelCapEffect;
        public AudioClip ReleasedSound;
        private bool m_updateNeedsBar;

        /// <summary>
        /// Reads GameState.Cat while building, so the cat's stats and needs must already exist.
        /// _action runs on release, _needIcon goes into the top row, _statIcon is wrapped into new
        /// images for the bottom row, and _need picks both the textures and which stat is tracked.
        /// </summary>
        public GUIBannerBarButton (Action _action, GUIImage _needIcon,  GUIImage _statIcon, NeedsAndStats _need)
        {
            // The button is 27% of the GUI height tall with a 16:9 width; a bounds height of 1000
            // gives a 270 by 480 button.
            float height_f = GUI.Bounds.Height * 0.27f;

            ASize = new Vector2(height_f * 1.7777778f, height_f);
            ShowAction = _action;

            Texture2D backFer = null;
            Texture2D selectFer = null;
            // Sleepiness has its own backing pair. Both framed images take their full and
            // 16-pixel-inset rectangles from the backing texture's size, so a 128x128 texture
            // gives a centre rect of 16,16,96,96.
            if (_need != NeedsAndStats.Sleepiness)
            {
                backFer = ResTexture2D.Get("GUI_needsbacking_BtmLeft");
                selectFer = ResTexture2D.Get("GUI_needsbacking_BtmLeft_select");
                BackgroundImg = new GUIImageFramed(backFer, new GUIRectangle(0, 0, backFer.GetWidth(), backFer.GetHeight()), new GUIRectangle(16, 16, backFer.GetWidth() - 32, backFer.GetHeight() - 32));
                HighlightImg = new GUIImageFramed(selectFer, new GUIRectangle(0, 0, backFer.GetWidth(), backFer.GetHeight()), new GUIRectangle(16, 16, backFer.GetWidth() - 32, backFer.GetHeight() - 32));
            }
            else
            {
                backFer = ResTexture2D.Get("GUI_needsbacking_Sleep");
                selectFer = ResTexture2D.Get("GUI_needsbacking_Sleep_select");
                BackgroundImg = new GUIImageFramed(backFer, new GUIRectangle(0, 0, backFer.GetWidth(), backFer.GetHeight()), new GUIRectangle(16, 16, backFer.GetWidth() - 32, backFer.GetHeight() - 32));
                HighlightImg = new GUIImageFramed(selectFer, new GUIRectangle(0, 0, backFer.GetWidth(), backFer.GetHeight()), new GUIRectangle(16, 16, backFer.GetWidth() - 32, backFer.GetHeight() - 32));
            }
            Background = BackgroundImg;

            SetBackground();

            m_stat = _need;
            // The starting progress is the current stat minus whatever StatGains.Drain returns for
            // it. When gains are pending, the first UpdateStatBar therefore sees a rise and
            // animates it.
            m_oldStatProgress = GameState.Cat.Stats.Get(m_stat) - GameState.Cat.StatGains.Drain(m_stat);
            // Parking the timer at its limit marks the stat bar as idle rather than mid-animation.
            m_updateTime = StatUpdateTime;
            m_startedAnimation = false;

            // Add the button callbacks
            ButtonHeld += HeldHandler;
            ButtonUnheld += UnheldHandler;
            ButtonReleased += ReleasedHandler;

            // The inner area is 80% by 70% of the button and sits centred, nudged by 3% of the
            // button height. It is split into a top row taking 53% of its height and a bottom row,
            // and the top row is split again into a 27% icon cell and the need bar.
            buttonArea = new GUIContainer();
            buttonArea.RSize = new Vector2(0.8f, 0.7f);
            this.Layout.Add (buttonArea, GUILocation.Centre, new Vector2(0f, Size.y * 0.03f));

            GUIContainer.PartitionVertically(ref buttonArea, 0.53f, out topBar, out bottomBar);

            GUIContainer _iconContainer;
            GUIContainer.PartitionHorizontally(ref topBar, 0.27f, out _iconContainer, out m_needBarContainer);

            // Pulls the need bar left by 7% of the top row's width.
            m_needBarContainer.AOffset = new Vector2(topBar.Size.x * -0.07f, 0);

            m_barBackHighlight = new GUIImage(ResTexture2D.Get("GUI_needs_statbar_green"));
            m_arrow = new GUIImage(ResTexture2D.Get("GUI_needs_statbar_arrow"));

            // The arrow fits into half the bar container. The green backing is then sized to 102%
            // of the container width minus the arrow width, and 90% of its height, so the arrow
            // has room at the right end.
            m_arrow.AFit(m_needBarContainer.Size * 0.5f);

            m_barBackHighlight.ASize = new Vector2(m_needBarContainer.Size.x * 1.02f - m_arrow.Size.x, m_needBarContainer.Size.y * 0.9f);
            m_needBarContainer.Layout.Add(m_barBackHighlight, GUILocation.Centre, new Vector2(m_needBarContainer.Size.x * 0.01f, 0));

            _needIcon.AFit(_iconContainer.Size * 0.9f);
            _iconContainer.Layout.Add(_needIcon, GUILocation.Centre);
            _iconContainer.AOffset = new Vector2(0f,0f);

            // Pulses the need icon's cell forever through alpha keys 0, 1, 0.3 and 1 on a 1.2
            // second cycle. UpdateNeedsBar shows the pulse when the need reaches 0.85 and hides it
            // otherwise.
            m_iconEffect = new GUIBasicEffect();
            m_iconEffect.SetDurations(0f, GUIEffect.Forever, 1.2f);
            m_iconEffect.SetKeyAlphas(new float[]{0.0f, 1f, 0.3f, 1f});
            m_iconEffect.ControlOwnerVisible = false;
            m_iconEffect.SetCycleTime(1.2f);
            _iconContainer.AddEffect(m_iconEffect);

            m_iconEffect.Set();

            bottomBar.AOffset = new Vector2(bottomBar.Size.x * 0.2f, 0);

            // Builds the stat bar from three stacked layers: backing, fill and overlay border.
            // m_statsSize keeps the fill's native size so UpdateStatBar can crop it.
            if (_need != NeedsAndStats.Sleepiness)
            {

                GUIImage _statsBacking = new GUIImage(ResTexture2D.Get("GUI_statsbar_backing"));
                m_statsFill = new GUIImage(ResTexture2D.Get("GUI_statsbar_fill"));
                m_statsBorder = new GUIImage(ResTexture2D.Get("GUI_statsbar_overlay"));

                m_statsFill.Layer = GUILayer.ImageSort;
                m_statsBorder.Layer = GUILayer.OverlayImage;

                m_statBarContainer = new GUIContainer();

                m_statBarContainer.ASize = bottomBar.Size * 1.25f;
                _statsBacking.AFit(m_statBarContainer.Size);
                m_statsFill.AFit(m_statBarContainer.Size);
                m_statsBorder.AFit(m_statBarContainer.Size);

                m_statsSize = m_statsFill.NativeSize;

                // The fill is left out here on purpose, because UpdateStatBar detaches and re-adds
                // it every frame at its cropped size.
                m_statBarContainer.Add (_statsBacking);
                m_statBarContainer.Add (m_statsBorder);

                bottomBar.Layout.Add (m_statBarContainer, GUILocation.BottomLeft);

                m_statIcon = new GUIImage(_statIcon);
                m_statIcon.AFit(bottomBar.Size);

                // The stat icon sits just right of the bar, offset by the border's width.
                bottomBar.Layout.Add(m_statIcon, GUILocation.CentreLeft, new Vector2(m_statsBorder.Size.x, 0f));

                GUIContainer _statTextContainer = new GUIContainer();

                // The starting text "999" only sets the text container's size. UpdateStatBar
                // overwrites the text on its first run.
                m_statText = new GUIText(GUIFonts.Large, "999");
                m_statText.Colour = GUIColour.Turquoise;
                _statTextContainer.Add(m_statText);
                _statTextContainer.ASize = m_statText.Size;
                bottomBar.Layout.Add(_statTextContainer, GUILocation.BottomLeft, new Vector2(m_statIcon.Size.x * 0.8f + m_statsBorder.Size.x, 0));

                // The prohibited icon starts hidden, and DisableStats(false) hides it again.
                m_prohibitedIcon = new GUIImage(ResTexture2D.Get("GUI_statsbar_prohibited"));

                m_prohibitedIcon.AFit(bottomBar.Size.x, bottomBar.Size.y, 1f);
                m_prohibitedIcon.LayerBias = GUILayer.Text;
                m_statBarContainer.Layout.Add(m_prohibitedIcon, GUILocation.CentreLeft, new Vector2(-(m_prohibitedIcon.Size.x * 0.19f), 0));
                m_prohibitedIcon.Visible = false;

                // The level-cap message wraps inside a box 75% of the button wide. Once SetText
                // has broken it into lines, the loop sums line heights and keeps the widest line.
                // The notice is then sized 20% larger; for example, two 20-high lines with the
                // widest at 100 give a 120 by 48 notice, with the text placed 4 down from its top.
                GUIContainer _levelCapTextContainer = new GUIContainer(new GUIRectangle(0, 0, Size.x * 0.75f, bottomBar.Size.y));
                GUIText _levelCapText = new GUIText(GUIFonts.Small, GUI.Local("GUI_Increase_Level"));

                GUIScrollingTextBox _levelCapBox = new GUIScrollingTextBox (_levelCapTextContainer, _levelCapText, null, null, false, GUIScrollingTextBox.Alignment.Centred);
                // The box is fixed in place: not interactive, no fade, no vertical offset, and
                // scrolled to its maximum offset.
                _levelCapBox.Interactive = false;
                _levelCapBox.AllowFade = false;
                _levelCapBox.DisableYOffset = true;
                _levelCapBox.TopOffset = _levelCapBox.MaxOffset;

                _levelCapBox.SetText(_levelCapText.Text); // This actually DOES the word wrapping / linebreaking

                float _biggestWidth = 0f;
                float _sizeFromTop = 0f;
                for (int i = 0; i < _levelCapBox.GetNumberOfLines(); ++i)
                {
                    GUIScrollingText _t = _levelCapBox.GetLine(i);
                    _sizeFromTop += _t.Size.y;
                    _biggestWidth = Math.Max(_biggestWidth, _t.Size.x);
                }

                m_levelCapContainer = new GUIContainer(new GUIRectangle(0, 0, _biggestWidth * 1.2f, _sizeFromTop * 1.2f));
                m_levelCapContainer.Background = new GUIImage(ResTexture2D.Get("GUI_ShopIconButton"));
                m_levelCapContainer.Layout.Add(_levelCapBox, GUILocation.Top, new Vector2(0f, _sizeFromTop * 0.1f));
                m_levelCapContainer.LayerBias = GUILayer.ImageSort;
                bottomBar.Layout.Add(m_levelCapContainer, GUILocation.TopLeft, new Vector2(-bottomBar.Size.x * 0.12f, bottomBar.Size.y * 0.2f));
                // The notice starts fully transparent. Its effect waits 1 second, then fades in
                // over 1 second, holds for 1 second and fades out over 1 second. UpdateStatBar
                // only attaches it when the stat is at its level limit.
                m_levelCapContainer.Alpha = 0f;
                m_levelCapEffect = new GUIBasicEffect();
                m_levelCapEffect.SetDurations(1f, 1f, 1f);
                m_levelCapEffect.SetKeyAlphas(new float[]{0f, 1f, 1f, 0f});
                m_levelCapEffect.SetCycleTime(1f);
                m_levelCapEffect.SetDelays(1f);
            }
            else
            {
                // Sleepiness has no stat bar. Its bottom row is a box 54% of the row's width. When
                // Energy is exactly 1, it shows a central icon at 125% of the row size between two
                // copies fitted to the row size; otherwise it shows one icon at 150%.
                GUIContainer bottomSleepBar = new GUIContainer();
                bottomSleepBar.ASize = new Vector2(bottomBar.Size.x * 0.54f, bottomBar.Size.y);
                bottomSleepBar.AOffset = new Vector2(0f, bottomSleepBar.Size.y * 0.05f);
                if (GameState.Cat.Stats.Energy == 1f)
                {
                    m_statIcon = new GUIImage(_statIcon);
                    m_statIcon.AFit(bottomBar.Size * 1.25f);
                    GUIImage _statIconLeft = new GUIImage(m_statIcon);
                    _statIconLeft.AFit(bottomBar.Size);
                    GUIImage _statIconRight = new GUIImage(m_statIcon);
                    _statIconRight.AFit(bottomBar.Size);
                    bottomSleepBar.Layout.Add(_statIconLeft, GUILocation.CentreLeft);
                    bottomSleepBar.Layout.Add(m_statIcon, GUILocation.Centre);
                    bottomSleepBar.Layout.Add(_statIconRight, GUILocation.CentreRight);
                }
                else
                {
                    m_statIcon = new GUIImage(_statIcon);
                    m_statIcon.AFit(bottomBar.Size * 1.5f);
                    bottomSleepBar.Layout.Add(m_statIcon, GUILocation.Centre);
                }
                bottomBar.Add(bottomSleepBar);
            }

            // While this is true, UpdateNeedsBar recolours the bar backing and toggles the icon
            // pulse. Callers can switch that off through ShouldUpdateNeedsBar.
            m_updateNeedsBar = true;
        }

        public GUIContainer TopBar
        {
            get
            {
                return topBar;
            }
        }

        public GUIContainer BottomBar
        {
            get
            {
                return bottomBar;
            }
        }

        public bool ShouldUpdateNeedsBar
        {
            get
            {
                return m_updateNeedsBar;
            }
            set
            {
                m_updateNeedsBar = value;
            }
        }

        /// <summary>
        /// Set by outside code. UpdateNeedsBar clears it once it has started the arrow wobble.
        /// </summary>
        public bool NeedsEventCompleted
        {
            get;
            set;
        }

        /// <summary>
        /// Clears the tutorial-disabled flag and stops input. Visibility is left unchanged.
        /// </summary>
        public override void Deactivate()
        {
            isDisabledByTutorial = false;
            Interactive = false;
        }

        /// <summary>
        /// Both bars update only while the button is visible, and this runs before the base update.
        /// Sleepiness skips the stat bar because its stat parts are never built.
        /// </summary>
        public override void Update(GUIUpdateContext _context)
        {
            if (Visible)
            {
                UpdateNeedsBar();
                if (m_stat != NeedsAndStats.Sleepiness)
                {
                    UpdateStatBar(true);
                }
            }

            base.Update(_context);
        }

        /// <summary>
        /// Works as a small state machine over m_oldStatProgress, m_updateTime and
        /// m_startedAnimation. When idle and the stat has risen, it starts a climb. While the timer
        /// is under StatUpdateTime, it advances by frame time. When the timer expires on a running
        /// climb, it commits the new value. Every call redraws the number and the fill from the
        /// lerped value.
        /// </summary>
        public void UpdateStatBar(bool _animate)
        {
            float _fraction = GameState.Cat.Stats.Get(m_stat);

            if (_animate)
            {
                // With _animate false, no new climb starts, but a climb already running still
                // finishes.
                if (!m_startedAnimation && _fraction > m_oldStatProgress)
                {
                    // Starting a climb calls Drain, resets the timer and swaps the border to its
                    // highlight texture.
                    GameState.Cat.StatGains.Drain(m_stat);
                    m_startedAnimation = true;
                    m_updateTime = 0f;
                    m_statsBorder.Texture = ResTexture2D.Get("GUI_statsbar_highlight");
                }
            }

            // Worked example: old 2.6, new 3.2, 0.75 seconds into the climb gives a lerp of 2.9
            // and a display of 2. At the end the display reads 3.
            if(m_updateTime < StatUpdateTime)
            {
                m_updateTime += Time.deltaTime;
            }
            else if (m_startedAnimation)
            {
                m_updateTime = StatUpdateTime;
                // A notifier appears only when the whole-number level rises, as in 2.6 to 3.2. A
                // rise from 2.6 to 2.9 shows nothing. Only Hunger, Thirst and Dirtiness have a
                // notifier.
                if (Mathf.FloorToInt(_fraction) > Mathf.FloorToInt(m_oldStatProgress))
                {
                    // Stat up notification
                    switch (m_stat)
                    {
                        case NeedsAndStats.Hunger:
                            Notifier.ShowNotifier("gui_icon_strength", GUI.Local("Need_Str"), true, new Vector2(-250f, 0));
                            break;
                        case NeedsAndStats.Thirst:
                            Notifier.ShowNotifier("gui_icon_stamina", GUI.Local("Need_Sta"), true, new Vector2(-250f, 0));
                            break;
                        case NeedsAndStats.Dirtiness:
                            Notifier.ShowNotifier("gui_icon_charm", GUI.Local("Need_Dirt"), true, new Vector2(-250f, 0));
                            break;
                    }
                }
                // Commits the new value, ends the climb and restores the normal border.
                m_oldStatProgress = _fraction;
                m_startedAnimation = false;
                m_statsBorder.Texture = ResTexture2D.Get("GUI_statsbar_overlay");

                // Advances the tutorial only on the button named DrinkButton, during the
                // PurchaseStackable tutorial at breadcrumb 5. UpdateNeedsBar has the same check.
                if(Name == "DrinkButton" && Tutorial.Type == TutorialType.PurchaseStackable && Tutorial.BreadCrumbIndex == 5)
                {
                    Tutorial.AdvanceBreadCrumb();
                }
            }
            else if (_fraction != m_oldStatProgress)
            {
                _fraction = m_oldStatProgress;
            }

            float _overlapFraction = Mathf.Lerp(m_oldStatProgress, _fraction, m_updateTime / StatUpdateTime);

            int _displayValue = Mathf.FloorToInt(_overlapFraction);

            m_statText.Text = _displayValue.ToString();


            // The fractional part of the value maps to 17%–75% of the fill texture; for example,
            // 2.5 gives 0.46. The source rect starts (1 − h) of the texture height down, and the
            // fill is offset by the same fraction of its fitted height. Detaching first stops it
            // being added twice.
            float _height = Mathf.Lerp(0.17f, 0.75f, Mathf.Repeat(_overlapFraction, 1));

            m_statsFill.Detach();
            m_statsFill.SrcRect = new GUIRectangle(0f, m_statsSize.y * (1f - _height), m_statsSize.x, m_statsSize.y);
            m_statsFill.AFit(m_statBarContainer.Size);
            m_statBarContainer.Layout.Add(m_statsFill,
                                          GUILocation.BottomLeft, 
                                          new Vector2(0f,(1f - _height) * m_statsFill.Size.y));
            // The dimmed look is decided only when no climb is pending. At the level limit, the
            // bar dims and the cap notice effect is attached when the button alpha is 1 with none
            // running; it is removed when the alpha is 0. A need of 0.85 or more also dims the
            // bar.
            if (_fraction == m_oldStatProgress)
            {
                if (GameState.Cat.Stats.IsStatAtLevelLimit(m_stat))
                {
                    DisableStats(true);
                    if (m_levelCapContainer.Effects.Count == 0 && Alpha == 1f)
                    {
                        m_levelCapContainer.AddEffect(m_levelCapEffect);
                        m_levelCapEffect.Reshow();
                    }
                    else if (m_levelCapContainer.Effects.Count > 0 && Alpha == 0f)
                    {
                        m_levelCapContainer.RemoveEffect(m_levelCapEffect);
                    }
                }
                else if (GameState.Cat.Needs.GetOldNeed(m_stat) >= 0.85f)
                {
                    DisableStats(true);
                }
                else
                {
                    DisableStats(false);
                }
            }
        }

        /// <summary>
        /// Disabling halves the alpha of the fill, border, text and icon. Enabling restores full
        /// alpha and hides the prohibited icon. This relies on the stat parts that only
        /// non-Sleepiness buttons build.
        /// </summary>
        private void DisableStats(bool _disabled)
        {
            if (_disabled)
            {
                m_statsFill.Alpha = 0.5f;
                m_statsBorder.Alpha = 0.5f;
                m_statText.Alpha = 0.5f;
                m_statIcon.Alpha = 0.5f;
            }
            else
            {
                m_statsFill.Alpha = 1.0f;
                m_statsBorder.Alpha = 1.0f;
                m_statText.Alpha = 1.0f;
                m_statIcon.Alpha = 1.0f;
                m_prohibitedIcon.Visible = false;
            }
        }

        /// <summary>
        /// While CubNeeds.AnimateOldValues is set, the bar shows the old need value; otherwise it
        /// shows the live one. The value is clamped to 0.01–1.
        /// </summary>
        private void UpdateNeedsBar()
        {
            float _oldNeed;

            if (CubNeeds.AnimateOldValues)
            {
                _oldNeed = GameState.Cat.Needs.GetOldNeed(m_stat);
            }
            else
            {
                _oldNeed = GameState.Cat.Needs.GetNeed(m_stat);
            }

            float _need = Mathf.Clamp(_oldNeed, 0.01f, 1f);
            // change color of backing image depending on if the cat is getting sick or not
            if (m_updateNeedsBar)
            {
                // From 0.85 upward, the backing ping-pongs between grey and white over a
                // one-second period, and the icon pulse is shown.
                if (_need >= 0.85f && _need <= 1.0f)
                {
                    m_barBackHighlight.Colour = Color.Lerp(GUIColour.Grey, GUIColour.White, Mathf.PingPong(Time.time, 1f));
                    m_iconEffect.Show();
                }
                else
                {
                    m_barBackHighlight.Colour = GUIColour.White;
                    m_iconEffect.Hide();
                }
            }

            // The arrow moves left from the bar's right edge by 80% of the bar width times the
            // need. A 200-wide bar at need 0.5 puts it 80 left. It also drops by 35% of its own
            // height.
            Vector2 _arrowOffset = new Vector2(-m_needBarContainer.Size.x * 0.8f * _need, -m_arrow.Size.y * 0.35f);

            // Fires on the frame where AnimateOldValues turns false after being true on the last
            // frame, when NeedsEventCompleted is set and the arrow has no running effect. The
            // arrow is repositioned first, so the wobble starts from its new place.
            if (NeedsEventCompleted && m_areNeedsAlreadyAnimating && !CubNeeds.AnimateOldValues && m_arrow.Effects.Count == 0)
            {
                if (Name == "DrinkButton" && Tutorial.Type == TutorialType.PurchaseStackable && Tutorial.BreadCrumbIndex == 5)
                {
                    Tutorial.AdvanceBreadCrumb();
                }
                m_arrow.Detach();
                m_needBarContainer.Layout.Add(m_arrow, GUILocation.CentreRight, _arrowOffset);
                GUIBasicEffect _wobbleIt = CreateInitialWobbleEffectChain();
                m_arrow.AddEffect(_wobbleIt);
                _wobbleIt.Show();
                NeedsEventCompleted = false;
            }
            else if (m_arrow.Effects.Count == 0)
            {
                m_arrow.Detach();
                m_needBarContainer.Layout.Add(m_arrow, GUILocation.CentreRight, _arrowOffset);
            }

            // Stores this frame's flag, so the next call can detect the true-to-false change.
            m_areNeedsAlreadyAnimating = CubNeeds.AnimateOldValues;
        }

        /// <summary>
        /// Starts the four-step wobble chain, each step lasting 0.25 seconds: left by 20% of the
        /// arrow width, back, left by 6%, back. Each step removes itself once shown, and its
        /// OnEffectShown adds and shows the next step on the same owner.
        /// </summary>
        private GUIBasicEffect CreateInitialWobbleEffectChain()
        {
            GUIBasicEffect _wobbleOutRight = new GUIBasicEffect();
            _wobbleOutRight.SetKeyTranslations(new Vector2[] {Vector2.zero, new Vector2(-m_arrow.Size.x * 0.2f, 0)});
            _wobbleOutRight.SetTransitionDurations(0.25f);
            _wobbleOutRight.RemoveFromOwnerOnShown = true;
            _wobbleOutRight.OnEffectShown += delegate(GUIEffect _e)
            {
                GUIBasicEffect _rightToLeft = CreateWobbleRight();
                _e.Owner.AddEffect(_rightToLeft);
                _rightToLeft.Show();
            };

            return _wobbleOutRight;
        }

        /// <summary>
        /// Second step: returns from the 20% offset to rest, then chains the smaller wobble.
        /// </summary>
        private GUIBasicEffect CreateWobbleRight()
        {
            GUIBasicEffect _rightToLeft = new GUIBasicEffect();
            _rightToLeft.SetKeyTranslations(new Vector2[] {new Vector2(-m_arrow.Size.x * 0.2f, 0), Vector2.zero});
            _rightToLeft.SetTransitionDurations(0.25f);
            _rightToLeft.RemoveFromOwnerOnShown = true;
            _rightToLeft.OnEffectShown += delegate(GUIEffect _e)
            {
                GUIBasicEffect _finalWobble = CreateWobbleLeft();
                _e.Owner.AddEffect(_finalWobble);
                _finalWobble.Show();
            };
            return _rightToLeft;
        }

        /// <summary>
        /// Third step: moves left by 6% of the arrow width, then chains the final return.
        /// </summary>
        private GUIBasicEffect CreateWobbleLeft()
        {
            GUIBasicEffect _leftWobble = new GUIBasicEffect();
            _leftWobble.SetKeyTranslations(new Vector2[] {Vector2.zero, new Vector2(-m_arrow.Size.x * 0.06f, 0)});
            _leftWobble.SetTransitionDurations(0.25f);
            _leftWobble.RemoveFromOwnerOnShown = true;
            _leftWobble.OnEffectShown += delegate(GUIEffect _e)
            {
                GUIBasicEffect _endWobble = CreateWobbleEndChain();
                _e.Owner.AddEffect(_endWobble);
                _endWobble.Show();
            };

            return _leftWobble;
        }

        /// <summary>
        /// Last step: back to rest. It chains nothing, so the arrow's effects empty out and
        /// UpdateNeedsBar resumes positioning it.
        /// </summary>
        private GUIBasicEffect CreateWobbleEndChain()
        {
            GUIBasicEffect _leftChain = new GUIBasicEffect();
            _leftChain.SetKeyTranslations(new Vector2[] {new Vector2(-m_arrow.Size.x * 0.06f, 0), Vector2.zero});
            _leftChain.SetTransitionDurations(0.25f);
            _leftChain.RemoveFromOwnerOnShown = true;

            return _leftChain;
        }

        /// <summary>
        /// Pressing swaps to the highlight image when one exists. SetBackground applies whichever
        /// image is current.
        /// </summary>
        public virtual void HeldHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            if(HighlightImg != null)
            {
                Background = HighlightImg;
            }
            SetBackground();
        }

        /// <summary>
        /// Releasing the hold restores the normal backing when it is not already set.
        /// </summary>
        public virtual void UnheldHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            if(BackgroundImg != null && Background != BackgroundImg)
            {
                Background = BackgroundImg;
            }
            SetBackground();
        }

        /// <summary>
        /// Acts only while the button is visible. It runs the constructor's action, then plays the
        /// custom ReleasedSound if set, otherwise the default bleep.
        /// </summary>
        public virtual void ReleasedHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            if (Visible)
            {
                ShowAction();
                if (ReleasedSound != null)
                {
                    GUI.PlayOneShot(ReleasedSound);
                }
                else
                {
                    GUI.PlayOneShot(GUISounds.ButtonBleep);
                }
            }
        }
    }
}
