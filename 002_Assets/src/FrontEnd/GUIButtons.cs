/*
 * Defines the front-end menu buttons. Several StandardButton subclasses act on release: one starts
 * the first play session through the loading screen, one exits the game, one closes the top
 * screen, and two show a pause or help screen. PetButton shows one pet for selection. Its
 * constructor creates the effect objects, then BuildButton attaches them to a bottom strip of paw
 * icons and a sleep countdown, then UpdateStatus adds the status text, which needs the strip
 * BuildButton created. After that, each Update reads the pet's sleep state from
 * GameState.CubDataStore to refresh the countdown and switch paws. A confirmed release calls
 * GameController.ChangeCat.
 */
using UnityEngine;
using System;
using Rendering;
using GameCodeShared;
using GUIEngine;

namespace FrontEnd
{
    /// <summary>
    /// Releasing this button clears the chosen map location, requests three GUI resource groups and
    /// enters the MainInteraction level through the loading screen.
    /// </summary>
    public class GUIButtonToFirstPlay : StandardButton
    {
        public GUIButtonToFirstPlay()
        {
            // The default constructor widens horizontal text padding to 96 and keeps the shared
            // menu vertical padding; the sized overload leaves padding at its base value.
            TextPadding = new Vector2(96.0f, GUI.MenuButtonTextPadding.y);
            Legend = new GUIText(GUIFonts.Medium, GUI.Local("GUI_PLAY_GAME"));
            Name = "PlayGame";
        }

        public GUIButtonToFirstPlay(Vector2 _size)
        {
            ASize = _size;
            Legend = new GUIText(GUIFonts.Medium, GUI.Local("GUI_PLAY_GAME"));
            Name = "PlayGame";
        }

        public override void ReleasedHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            // The map location is cleared before anything loads, so the location screen holds none
            // when play begins.
            GUI.CurrentLocationScreen.CurrentMapLocation = null;
            GameController.ResManager.LoadGroup("GUILargeBalls");
            GameController.ResManager.LoadGroup("GUIFlyingDiscs");
            GameController.ResManager.LoadGroup("GUITutorial");

            // The lambda is the loading screen's work, and GUI.FreePlayOverlayScreen is passed as
            // its second argument.
            GUI.LoadingScreen.Go(() =>
            {
                // We pass in a fake action because by default the loading screen would move us to the previous space,
                // which in this case happens to be the free play overlay screen.
                MainInteractionScript.ApplyAction("Arrive");
                LevelLoader.LoadLevel("MainInteraction");
            }, GUI.FreePlayOverlayScreen);

            // Base release handling still runs after the load has been scheduled.
            base.ReleasedHandler(_sender, _args);
        }
    }

    public class GUIButtonToExitGame : StandardButton
    {
        /// <summary>
        /// The parameterless form builds a default-sized banner button with a cross icon and no
        /// legend or name.
        /// </summary>
        public GUIButtonToExitGame()
            : base(DefaultSize,
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                   new GUIImage(ResTexture2D.Get("GUI_Cross")))
        {
        }

        public GUIButtonToExitGame(string _legend)
        {
            TextPadding = GUI.MenuButtonTextPadding;

            // A null legend leaves the button without text.
            if (_legend != null)
            {
                Legend = new GUIText(GUIFonts.Medium, _legend);
            }

            Name = "exit";
        }

        /// <summary>
        /// This override only calls GUI.ExitGame; unlike the other overrides in this file, it does
        /// not call the base handler.
        /// </summary>
        public override void ReleasedHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            GUI.ExitGame();
        }
    }

    /// <summary>
    /// Releasing this button removes the current screen through GUI.ScreenManager.UnshowScreen.
    /// </summary>
    public class GUIButtonToUnshowScreen : StandardButton
    {
        public GUIButtonToUnshowScreen()
            : base(DefaultSize,
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                   new GUIImage(ResTexture2D.Get("GUI_BackIcon")))
        {
            ReleasedSound = GUISounds.ButtonBack;
            Name = "unshow";
        }

        /// <summary>
        /// This constructor only forwards to the base, so no back sound or name is set.
        /// </summary>
        public GUIButtonToUnshowScreen(System.UIntPtr dummy) : base(dummy)
        {
        }

        /// <summary>
        /// The supplied icon is wrapped in a new GUIImage before it reaches the base constructor.
        /// </summary>
        public GUIButtonToUnshowScreen(GUIImage _icon)
            : base(DefaultSize,
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                   new GUIImage(_icon))
                
        {
            ReleasedSound = GUISounds.ButtonBack;
            Name = "unshow";
        }

        public override void ReleasedHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            // The screen is unshown before base release handling runs.
            GUI.ScreenManager.UnshowScreen();
            base.ReleasedHandler(_sender, _args);
        }
    }  

    /// <summary>
    /// Pause and help buttons differ only in icon and name; both pass the target screen to
    /// GUIButtonToShowScreen and use the back sound.
    /// </summary>
    public class GUIPauseScreenButton : GUIButtonToShowScreen
    {
        public GUIPauseScreenButton(GUIScreen _screen)
            : base(_screen,
                   DefaultSize,
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                   new GUIImage(ResTexture2D.Get("GUI_Pause")))
        {
            ReleasedSound = GUISounds.ButtonBack;
            Name = "pause";
        }
    }

    public class GUIHelpScreenButton : GUIButtonToShowScreen
    {
        public GUIHelpScreenButton(GUIScreen _screen)
            : base(_screen,
                   DefaultSize,
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                   new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                   new GUIImage(ResTexture2D.Get("GUI_Help")))
        {
            ReleasedSound = GUISounds.ButtonBack;
            Name = "help";
        }
    }

    /// <summary>
    /// Selection button for one pet. It shows the pet icon, an optional XP bonus badge, an optional
    /// unlimited-energy badge, a paw status strip with a sleep countdown, and a status label. It
    /// ignores input while the pet sleeps.
    /// </summary>
    public class PetButton : GUIButton
    {
        /// <summary>
        /// The held and unheld handlers swap these in as the background when they are non-null;
        /// nothing in this class assigns them.
        /// </summary>
        public GUIImage BackgroundImg;
        public GUIImage HighlightImg;
        
        /// <summary>
        /// Compared with GameState.Cat.Breed to decide whether this is the current pet, and used as
        /// the key into GameState.CubDataStore.
        /// </summary>
        private CatID m_petID;
        
        /// <summary>
        /// Sized to 90% of the button's width and its full height; the icon, countdown and status
        /// layout all scale from it.
        /// </summary>
        protected GUIContainer buttonArea;

        // Pet icon constructor
        public PetButton(Vector2 _size, CatID _petID, GUIImage _petIcon)
        {
            /* Get the size right and set the button text/background */
            AFit(_size.x, _size.y, 1.7777778f);
            // The ID must be stored first, because BuildButton, UpdateStatus and the bonus lookups
            // below read it.
            m_petID = _petID;
                          
            // The name is the CatID's string form followed by "Button".
            Name = _petID.ToString() + "Button";
            
            SetBackground();

            /* Wire up the button-related events */
            ButtonHeld += HeldHandler;
            // Held and unheld swap between HighlightImg and BackgroundImg; released opens the
            // pet-change confirmation.
            ButtonUnheld += UnheldHandler;
            ButtonReleased += ReleasedHandler;

            /* Add the button text/background */
            buttonArea = new GUIContainer(new GUIRectangle(0, 0, Size.x * 0.9f, Size.y));
            // Centring buttonArea leaves a 5% horizontal margin on each side.
            Layout.Add(buttonArea, GUILocation.Centre);
                
            /* Add the current pet effect */
            m_petCurrentEffect = new MushroomEffect(new Vector2(1.0f, 1.0f), new Vector2(1.25f, 1.25f), new Vector2(1.5f, 1.5f));
            // The three durations appear to be show, hold and hide, matching the sleep-text
            // comment below: 0.4 s in, held until hidden, 0.4 s out.
            m_petCurrentEffect.SetDurations(0.4f, GUIEffect.Forever, 0.4f);
            
            // Fades the current paw in and out with alpha keys 0, 1, 1, 0; it is shown when a pet
            // change is confirmed.
            m_petShowCurrentEffect = new GUIBasicEffect();
            m_petShowCurrentEffect.SetKeyAlphas(new float[] { 0, 1, 1, 0 });                        
            m_petShowCurrentEffect.SetDurations(0.4f, GUIEffect.Forever, 0.4f);

            /* Add the pet waiting to release effect */
            m_petWaitingEffect = new GUIBasicEffect();
            // The waiting paw and its highlight both pulse on a 2 s cycle; the highlight's alpha
            // keys are offset by one step, so it peaks where the paw's alpha is 0.
            m_petWaitingEffect.SetCycleTime(2.0f);
            m_petWaitingEffect.SetKeyAlphas(new float[] { 0, 1, 0, 0.25f });                        
            m_petWaitingEffect.SetDurations(0.4f, GUIEffect.Forever, 0.4f);

            m_petWaitingHighlightEffect = new GUIBasicEffect();
            m_petWaitingHighlightEffect.SetCycleTime(2.0f);
            m_petWaitingHighlightEffect.SetKeyAlphas(new float[] { 0, 0, 1, 0.25f });
            m_petWaitingHighlightEffect.SetDurations(0.4f, GUIEffect.Forever, 0.4f);

            /* Add the pet sleeping effect */
            m_petSleepingEffect = new GUIScaleInOutEffect(Vector2.zero, Vector2.one);            
            // The sleeping paw scales from zero to full size as it fades in, appears instantly and
            // takes 0.6 s to hide.
            m_petSleepingEffect.SetKeyAlphas(new float[] { 0, 1 });
            m_petSleepingEffect.SetDurations(0, GUIEffect.Forever, 0.6f);
                             
            // pet sleeping text: appear -> stay -> hide
            m_sleepTextEffect = new GUIBasicEffect();
            m_sleepTextEffect.SetKeyScales(new float[] { 0, 1 });
            // On hide, the countdown is translated by 20% of buttonArea's height while its alpha
            // drops from 1 to 0 over 0.9 s.
            m_sleepTextEffect.SetKeyTranslations(new Vector2[] { Vector2.zero, Vector2.zero, new Vector2(0, buttonArea.Size.y * -0.2f) });
            m_sleepTextEffect.SetKeyAlphas(new float[] { 1, 1, 0 });
            m_sleepTextEffect.SetDurations(0, GUIEffect.Forever, 0.9f);
            // The owner is m_sleepTimeContainer, which adds this effect in BuildButton. When it
            // finishes hiding after the pet wakes, the status text is rebuilt and the countdown is
            // hidden.
            m_sleepTextEffect.OnEffectCompleted += (GUIEffect effect) =>
            {
                UpdateStatus();
                effect.Owner.Visible = false;
            };

            // pet flashing
            m_flashingEffect = new GUIBasicEffect();
            m_flashingEffect.SetDurations(0.0f, GUIEffect.Forever, 0.75f);
            m_flashingEffect.SetKeyAlphas(new float[] { 0.0f, 1.0f, 0.3f, 1.0f });
            m_flashingEffect.ControlOwnerVisible = false;
            m_flashingEffect.SetCycleTime(0.5f);

            // The pet icon is fitted to 1.5 times buttonArea's size, so it extends beyond that
            // area from its bottom anchor.
            _petIcon.AFit(buttonArea.Size * 1.5f);
            buttonArea.Layout.Add(_petIcon, GUILocation.Bottom);

            float xpBonus = GameState.CubDataStore.GetCubData(_petID).GetBonus( Bonus.BonusType.XP_AllMinigames );
            // The bonus is turned into a percentage for the badge, for example 0.25 becomes 25 and
            // is shown as "+25%".
            xpBonus *= 100.0f;

            // The badge is built only for a positive bonus; zero or negative adds nothing.
            if( xpBonus > 0 )
            {
                Vector2 size = StandardButton.DefaultSize * 0.6f;
                GUIContainer icon = new GUIContainer( new GUIRectangle( 0.0f, 0.0f, size.x, size.y ) );
                Layout.Add( icon, GUILocation.BottomLeft, new Vector2( Size.x * 0.025f, Size.y * -0.1f ) );

                GUIImage bonusBase = new GUIImage( ResTexture2D.Get( "Bonus_XP_Minigame" ) );
                bonusBase.AFit( size );
                icon.Layout.Add( bonusBase, GUILocation.Centre );

                GUIText label = new GUIText( GUIFonts.Small, string.Format( "+{0}%", xpBonus.ToString() ) );
                label.Colour = GUIColour.Yellow;

                GUIContainer icon2 = new GUIContainer( new GUIRectangle( 0.0f, 0.0f, label.Size.x, label.Size.y ) );
                // The percentage label sits just right of the badge image: 12.5% of the button's
                // width from the left, against 2.5% for the image.
                Layout.Add( icon2, GUILocation.BottomLeft, new Vector2( Size.x * 0.125f, Size.y * -0.1f ) );
                icon2.RotationAngle = -0.15f;
                icon2.Add( label );
            }

            // An energy stat of 1.0 or more adds the unlimited-energy badge at the top right,
            // pushed outward by a quarter of its own size.
            if ( GameState.CubDataStore.GetCubData( _petID ).Stats.Energy >= 1.0f )
            {
                GUIImage unlimitedEnergyImage = new GUIImage( ResTexture2D.Get( "GUI_Unlimited_Energy" ) );
                unlimitedEnergyImage.AFit( StandardButton.DefaultSize * 0.75f );
                unlimitedEnergyImage.Layer = GUILayer.ImageSort;
                Layout.Add( unlimitedEnergyImage, GUILocation.TopRight, new Vector2( unlimitedEnergyImage.Size.x * 0.25f, unlimitedEnergyImage.Size.y * -0.25f ) );
            }

            /* Finally, create the button display */
            BuildButton();
            
            /* Get the text positioned nicely */
            TextPadding = Vector2.zero;

            // isSelected must be set before UpdateStatus so the current pet's label reads as
            // selected.
            isSelected = ( m_petID == GameState.Cat.Breed );
            UpdateStatus();
        }

        float m_imageSizeCounter = 0.0f;

        /// <summary>
        /// Runs every frame. A sleeping pet has its countdown digits rewritten and its sleep
        /// visuals shown. An awake pet switches to the waiting paw once it is neither current nor
        /// already waiting.
        /// </summary>
        public override void Update(GUIUpdateContext _context)
        {
            if( GameState.CubDataStore.GetCubData( m_petID ).IsSleeping )
            {
                m_petSleepingEffect.Show();
                m_sleepTextEffect.Show();

                TimeSpan timeRemaining = GameState.CubDataStore.GetCubData( m_petID ).SleepTimeRemaining;

                int digit, tens;

                // Hours, minutes and seconds are each split into a tens digit and a units digit
                // for the eight slots. Slot 5 is never written and keeps the ':' set in
                // BuildButton.
                digit = timeRemaining.Hours % 10;
                tens = timeRemaining.Hours / 10;

                // Example: 0 h 4 m 30 s. Slots 0 to 2 go blank, and slot 3 is also blank because
                // the minutes' tens digit is 0 and the hours are 0, so the display reads "4:30".
                if( timeRemaining.Hours < 1 )
                {
                    m_sleepDigitText[0].Text = string.Empty;
                    m_sleepDigitText[1].Text = string.Empty;
                    m_sleepDigitText[2].Text = string.Empty;
                    // With the hour slots blank, the container moves left by half the distance
                    // between slot 0 and slot 5, which keeps the shorter text centred.
                    m_sleepTimeContainer.AOffset = new Vector2( m_buttonContainer.Size.x * 0.09f - ( m_sleepDigitText[5].Position.x - m_sleepDigitText[0].Position.x ) * 0.5f, 0.0f );
                }
                else
                {
                    m_sleepDigitText[0].Text = tens > 0 ? tens.ToString() : string.Empty;
                    m_sleepDigitText[1].Text = digit.ToString();
                    m_sleepDigitText[2].Text = ":";
                    m_sleepTimeContainer.AOffset = new Vector2( m_buttonContainer.Size.x * 0.09f, 0.0f );
                }

                digit = timeRemaining.Minutes % 10;
                tens = timeRemaining.Minutes / 10;

                // Example: 1 h 5 m 9 s fills the slots as blank, "1", ":", "0", "5", ":", "0",
                // "9". The minutes' zero is kept because the hours are shown.
                m_sleepDigitText[3].Text = ( tens > 0 || timeRemaining.Hours > 0 ) ? tens.ToString() : string.Empty;
                m_sleepDigitText[4].Text = digit.ToString();

                digit = timeRemaining.Seconds % 10;
                tens = timeRemaining.Seconds / 10;

                m_sleepDigitText[6].Text = tens.ToString();
                m_sleepDigitText[7].Text = digit.ToString();
            }
            else
            {
                // The waiting paw is hidden both while the pet sleeps and while it is the current
                // pet. This branch therefore runs once, when a pet wakes or stops being current,
                // and setting Visible stops it repeating.
                if( m_petID != GameState.Cat.Breed
                    && !m_petWaitingImage.Visible )
                {
                    m_petCurrentEffect.Hide();
                    m_sleepTextEffect.Hide();

                    m_petSleepingEffect.Hide();
                    m_petWaitingImage.Visible = true;
                    m_petWaitingHighlight.Visible = true;
                    m_petWaitingEffect.Reshow();
                    m_petWaitingHighlightEffect.Reshow();
                    UpdateStatus();
                }
                else
                {
                    // An awake pet that is current or already waiting only needs its sleep visuals
                    // hidden.
                    m_petSleepingEffect.Hide();
                    m_sleepTextEffect.Hide();
                }
            }
            
            base.Update(_context);
        }

        /// <summary>
        /// The waiting paw and its additive highlight mark a pet that can be picked; both sit at
        /// the same anchor as the current and sleeping paws.
        /// </summary>
        private GUIImage m_petWaitingImage;
        private GUIBasicEffect m_petWaitingEffect;

        private GUIImage m_petWaitingHighlight;
        private GUIBasicEffect m_petWaitingHighlightEffect;

        private GUIBasicEffect m_petCurrentEffect;
        private GUIBasicEffect m_petShowCurrentEffect;
        private GUIImage m_petCurrentImage;

        private GUIImage m_petSleepingImage;
        private GUIBasicEffect m_petSleepingEffect;

        private GUIBasicEffect m_flashingEffect;
        private GUIBasicEffect m_sleepTextEffect;

        /// <summary>
        /// There are eight countdown slots matching "00:00:00": 0 and 1 hold hours, 2 and 5 colons,
        /// 3 and 4 minutes, and 6 and 7 seconds.
        /// </summary>
        private GUIContainer m_sleepTimeContainer;
        private GUIText[] m_sleepDigitText;

        /// <summary>
        /// Created on the first UpdateStatus call and cleared and refilled on later calls.
        /// </summary>
        private GUIContainer m_statusText;

        private GUIContainer m_buttonContainer;

        /// <summary>
        /// If this is left null, a release plays GUISounds.ButtonBleep instead.
        /// </summary>
        public AudioClip ReleasedSound = null;

        private void BuildButton()
        {
            // The strip is as wide as buttonArea and 1.25 times the height of "W" in the small
            // font.
            m_buttonContainer = new GUIContainer(new GUIRectangle(0, 0, buttonArea.Size.x, GUIFontTypeExtensions.MeasureString(GUIFonts.Small, "W").y * 1.25f));
            m_buttonContainer.Background = new GUIImage(ResTexture2D.Get("GUI_button_non_select"));

            Vector2 iconSize = m_buttonContainer.Size * 0.75f;
            m_petWaitingImage = new GUIImage(ResTexture2D.Get("PawSelect"));
            m_petWaitingImage.AFit(iconSize);
            m_petWaitingImage.AddEffect(m_petWaitingEffect);

            m_petWaitingHighlight = new GUIImage(ResTexture2D.Get("PawSelectHighlight"));
            m_petWaitingHighlight.AFit(iconSize);
            m_petWaitingHighlight.AddEffect(m_petWaitingHighlightEffect);
            m_petWaitingHighlight.AdditiveBlend = true;

            m_petCurrentImage = new GUIImage(ResTexture2D.Get("PawCurrent"));
            m_petCurrentImage.AFit(iconSize);
            m_petCurrentImage.AddEffect(m_petCurrentEffect);
            m_petCurrentImage.AddEffect(m_petShowCurrentEffect);

            m_petSleepingImage = new GUIImage(ResTexture2D.Get("PawTimeout"));
            m_petSleepingImage.Layer = GUILayer.ImageSort;
            m_petSleepingImage.AFit(iconSize);
            m_petSleepingImage.AddEffect(m_petSleepingEffect);

            string digitText = "00:00:00";
            m_sleepDigitText = new GUIText[digitText.Length];

            m_sleepTimeContainer = new GUIContainer(new GUIRectangle(0, 0, buttonArea.Size.x, 20));

            Vector2 runningOffset = Vector2.zero;

            // Each character gets its own container placed left to right. runningOffset adds up
            // the widths, so each slot's x is the sum of the widths before it.
            for( int i = 0; i < digitText.Length; ++i )
            {
                m_sleepDigitText[i] = new GUIText(GUIFonts.Smaller, digitText.Substring(i, 1));
                m_sleepDigitText[i].Colour = GUIColour.Purple;

                GUIContainer digitContainer = new GUIContainer( new GUIRectangle(0, 0, m_sleepDigitText[i].Size.x, m_sleepDigitText[i].Size.y) );
                digitContainer.Layout.Add(m_sleepDigitText[i], GUILocation.Centre);

                m_sleepTimeContainer.Add(digitContainer, runningOffset);
                runningOffset.x += m_sleepDigitText[i].Size.x;
            }

            // Width runs from the first slot's left edge to the last slot's right edge, and height
            // is one slot's height; the result is then fitted to buttonArea.
            m_sleepTimeContainer.ASize = new Vector2( ( m_sleepDigitText[digitText.Length - 1].Size.x + m_sleepDigitText[digitText.Length - 1].Position.x ) - m_sleepDigitText[0].Position.x, m_sleepDigitText[0].Size.y );
            m_sleepTimeContainer.AFit(buttonArea.Size);
            m_sleepTimeContainer.AddEffect(m_sleepTextEffect);

            // Initial visibility follows the pet's state. A sleeping pet gets the sleeping paw and
            // countdown, the current pet gets the current paw, and any other pet gets the waiting
            // paws.
            if ( GameState.CubDataStore.GetCubData( m_petID ).IsSleeping )
            {
                m_petSleepingEffect.Show();
                m_sleepTextEffect.Show();
                m_petCurrentImage.Visible = m_petWaitingImage.Visible = m_petWaitingHighlight.Visible = false;
            }
            else if (m_petID == GameState.Cat.Breed)
            {
                m_petCurrentEffect.Set();
                m_petSleepingImage.Visible = m_petWaitingImage.Visible = m_petWaitingHighlight.Visible = m_sleepTimeContainer.Visible = false;
            }
            else
            {
                m_petWaitingEffect.Set();
                m_petWaitingHighlightEffect.Set();
                m_petSleepingImage.Visible = m_petCurrentImage.Visible = m_sleepTimeContainer.Visible = false;
            }

            // These two handlers hand off between paws: when the waiting effect finishes hiding,
            // the current paw is shown and restarted, and when the current effect finishes hiding,
            // the waiting paws come back.
            m_petWaitingEffect.OnEffectCompleted += (GUIEffect effect) =>
            {
                m_petCurrentImage.Visible = true;
                m_petCurrentEffect.Reshow();
            };

            m_petCurrentEffect.OnEffectCompleted += (GUIEffect effect) =>
            {
                effect.Owner.Visible = false;
                m_petWaitingImage.Visible = true;
                m_petWaitingHighlight.Visible = true;
                m_petWaitingEffect.Reshow();
                m_petWaitingHighlightEffect.Reshow();
            };

            // All four paws share one centre-right anchor, inset by 9% of the strip's width, so
            // they overlap and visibility decides which one shows.
            m_buttonContainer.Layout.Add(m_sleepTimeContainer, GUILocation.CentreLeft);
            m_buttonContainer.Layout.Add(m_petCurrentImage, GUILocation.CentreRight, new Vector2(m_buttonContainer.Size.x * -0.09f, 0));
            m_buttonContainer.Layout.Add(m_petWaitingImage, GUILocation.CentreRight, new Vector2(m_buttonContainer.Size.x * -0.09f, 0));
            m_buttonContainer.Layout.Add(m_petWaitingHighlight, GUILocation.CentreRight, new Vector2(m_buttonContainer.Size.x * -0.09f, 0));
            m_buttonContainer.Layout.Add(m_petSleepingImage, GUILocation.CentreRight, new Vector2(m_buttonContainer.Size.x * -0.09f, 0));

            // The strip is anchored to the button's bottom, offset by a quarter of its own height.
            Layout.Add(m_buttonContainer, GUILocation.Bottom, new Vector2(0, m_buttonContainer.Size.y * 0.25f));
        }

        private void UpdateStatus()
        {
            if( m_statusText == null )
            {
                m_statusText = new GUIContainer(new GUIRectangle(0, 0, m_buttonContainer.Size.x, m_buttonContainer.Size.y));
                m_buttonContainer.Layout.Add(m_statusText, GUILocation.CentreLeft, new Vector2(buttonArea.Size.x * 0.09f, 0));
            }
            else
            {
                m_statusText.Clear();
            }

            GUIText status;

            // A sleeping pet gets an empty label because the countdown takes its place; a selected
            // pet gets GUI_SELECTED; any other pet gets a flashing GUI_PICKME.
            if ( GameState.CubDataStore.GetCubData( m_petID ).IsSleeping )
            {
                status = new GUIText( GUIFonts.Small, string.Empty );
            }
            else if (isSelected)
            {
                status = new GUIText(GUIFonts.Small, GUI.Local("GUI_SELECTED"));
            }
            else
            {
                status = new GUIText(GUIFonts.Small, GUI.Local("GUI_PICKME"));

                status.AddEffect(m_flashingEffect);
                // Reshow restarts the shared flashing effect on the new label, because the
                // previous label was removed by Clear.
                m_flashingEffect.Reshow();
            }
            
            // The label sits 12.5% of the container's height from its origin.
            m_statusText.Add(status, new Vector2(0.0f, m_statusText.Size.y * 0.125f));
        }

        /// <summary>
        /// The setter is public so other code can change the selection; only UpdateStatus reads the
        /// value.
        /// </summary>
        public bool isSelected { private get; set; }

        // Sleeping/awake for this pet

        public override bool HandleInput(GUIInputContext _context)
        {
            // Returning false skips base input handling entirely while the pet sleeps.
            if ( GameState.CubDataStore.GetCubData( m_petID ).IsSleeping )
            {
                return false;
            }

            return base.HandleInput(_context);
        }

        // event handlers...

        public virtual void HeldHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            // change the background...

            if (HighlightImg != null)
            {
                // HighlightImg replaces the background while the button is held, then
                // SetBackground reapplies it.
                Background = HighlightImg;
            }

            // update...

            SetBackground();
        }

        public virtual void UnheldHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            // reset the background...

            if (BackgroundImg != null && Background != BackgroundImg)
            {
                // The original image is restored only if it is set and not already the background.
                Background = BackgroundImg;
            }

            // update...

            SetBackground();
        }

        public virtual void ReleasedHandler(object _sender, GUIButton.ButtonEventArgs _args)
        {
            // Releases are ignored when the button is hidden or the pet is already the current
            // one.
            if (!Visible || m_petID == GameState.Cat.Breed) return;

            // The lambda runs only if the change is confirmed. It switches the cat, hides the
            // waiting paws, fades the current paw in and relabels the button as selected.
            GUI.ShowConfirmPetChange(
                (object sender, GUIButton.ButtonEventArgs args) => 
                {
                    GameController.ChangeCat(m_petID);
                    m_petWaitingEffect.Hide();
                    m_petWaitingHighlightEffect.Hide();
                    m_petCurrentImage.Visible = true;
                    m_petShowCurrentEffect.Show();
                    
                    isSelected = true;
                    UpdateStatus(); 
                }, m_petID );
            
            // The sound plays straight away, whether or not the change is later confirmed.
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
