/*
 * Draws a HUD strip of gold, gem and XP bars side by side over a half-transparent backing, and
 * animates changes to them. Setup builds the three bar containers, then UpdateLayout packs the
 * visible bars left to right and UpdateProgress sizes the XP fill and level label. Callers queue
 * animated changes with IncrementGoldCount, IncrementGemCount and MoveXPToProgress, or jump
 * straight to a value with SetGold, SetGems and SetXP. Update drains the queues at most once every
 * 15 ms, shows a highlight on any bar while it changes, and reruns both layout passes whenever
 * Dirty is set. Tapping the gold or gem bar opens the matching purchase screen.
 */
using System;
using Rendering;
using GUIEngine;
using UnityEngine;
using GameCodeShared;
using InAppPurchase;

namespace FrontEnd
{
	/// <summary>
	/// HUD container whose Size.y is the height of one bar; every other size and offset is derived
	/// from that height.
	/// </summary>
	public class GemGoldXpContainer : GUIEngine.GUIContainer
	{
        /// <summary>
        /// The aspect ratio of any elements composed of the backing, fill etc.
        /// </summary>
        private static float m_backingAspectRatio = 2.1484375f;

        /// <summary>
        /// The scale of the backing highlight, should just keep it 0.2 higher than the actual backing.
        /// </summary>
        private static float m_barHighlightBackingScale = 1.2f;

        /// <summary>
        /// Fade out the backing highlighting parts if no change happens after this time.
        /// </summary>
        private static float m_timeBeforeFadeOut = 0.5f;
        
        // the gold part of the new bar
        private GUIContainer m_goldContainer = null;
        private GUIContainer m_gemContainer = null;
        // the xp part of this new bar
        private GUIContainer m_xpContainer = null;
        
        // gold bar components
        private GUIImage m_goldBacking = null;
        /// <summary>
        /// Each bar has its own highlight image because each one carries its own fade effect and
        /// fades on its own.
        /// </summary>
        private GUIImage m_goldBackingHighlight = null;

        // gem bar components
        private GUIImage m_gemBacking = null;
        private GUIImage m_gemBackingHighlight = null;

        private GUIImage m_goldImage = null;
        private GUIImage m_gemImage = null;
        
        // xp bar components
        private GUIImage m_xpBarBack = null;
        private GUIImage m_xpBarBackHighlight = null;
        private GUIImage m_xpBarFill = null;
        private GUIImage m_xpImage = null;

        private GUIImage m_backing = null;

        private ClearButton m_gemButton = null;
        private ClearButton m_coinButton = null;

        /// <summary>
        /// These highlight effects are shown while a value is changing and hidden by Update once
        /// the value has been idle for m_timeBeforeFadeOut.
        /// </summary>
        private GUIFadeInOutEffect m_goldBackingHighlightFadeEffect = null;
        private GUIFadeInOutEffect m_gemBackingHighlightFadeEffect = null;
        private GUIFadeInOutEffect m_xpBarBackHighlightFadeEffect = null;

        /// <summary>
        /// These effects fade whole bars in and out together through FadeIn, FadeOut and Reset.
        /// </summary>
        private GUIFadeInOutEffect m_fadeEffectXP = null;
        private GUIFadeInOutEffect m_fadeEffectCoin = null;
        private GUIFadeInOutEffect m_fadeEffectGem = null;

        // labels for the gold, gem and xp bars
        private GUIText m_goldLabel = null;
        private GUIText m_gemLabel = null;
        private GUIText m_xpLabel = null;

        /// <summary>
        /// adjust this value to increase/decrease the size of the signage
        /// </summary>
        public float FontScale = 0.725f;

        private Vector2 m_fillImageNativeSize;
        /// <summary>
        /// The displayed counts start at 0, while the labels are first filled from GameState; call
        /// SetGold or SetGems before queuing increments, or the first step counts up from 0.
        /// </summary>
        private uint m_currentGoldCount = 0;
        private uint m_currentGemCount = 0;
        private uint m_goldToAdd = 0;
        private uint m_gemsToAdd = 0;

        /// <summary>
        /// The integer part is the level and the fractional part is progress within that level, so
        /// 3.4 means level 3 with the bar 40% full.
        /// </summary>
        private float m_xpProgress = 0;
        private float m_lastUpdateTime = 0f;

        // Animate towards this progress amount
        private float m_xpProgressTarget = 0;
        /// <summary>
        /// Starts at 0, so the level label stays empty until progress reaches level 1 and
        /// UpdateProgress sees a change.
        /// </summary>
        private uint m_displayedLevel = 0;

        /// <summary>
        /// These hold the GUI.ElapsedTime of the last step, not a duration; Update subtracts them
        /// from the current time.
        /// </summary>
        private float m_timeSinceLastGoldAdded = 0f;
        private float m_timeSinceLastGemAdded = 0f;
        private float m_timeSinceLastXpAdded = 0f;

        /// <summary>
        /// Cached by UpdateLayout for GetVisibleWidth, so it is only current after a layout pass.
        /// </summary>
        private float m_visibleWidth = 0f;
        
        /// <summary>
        /// The square rectangle only sets the height; bar widths come from height times
        /// m_backingAspectRatio.
        /// </summary>
        public GemGoldXpContainer(float _height, float _fontScale)
            : base(new GUIRectangle (
            0f,
            0f,
            _height,
            _height))
        {
            FontScale = _fontScale;
            Setup ();
        }

        public GemGoldXpContainer(float _height)
            : base(new GUIRectangle (
            0f,
            0f,
            _height,
            _height))
        {
            Setup ();
        }

        /// <summary>
        /// Setup builds the images, labels, buttons and effects first, because UpdateLayout and
        /// UpdateProgress at the end read all of them.
        /// </summary>
        private void Setup ()
        {
            TextPadding = Vector2.zero;

            m_goldBackingHighlightFadeEffect = new GUIFadeInOutEffect();
            m_gemBackingHighlightFadeEffect = new GUIFadeInOutEffect();

            m_xpBarBackHighlightFadeEffect = new GUIFadeInOutEffect();

            m_fadeEffectXP     = new GUIFadeInOutEffect();
            m_fadeEffectCoin   = new GUIFadeInOutEffect();
            m_fadeEffectGem    = new GUIFadeInOutEffect();

            m_fadeEffectXP.ControlOwnerVisible = false;
            m_fadeEffectCoin.ControlOwnerVisible = false;
            m_fadeEffectGem.ControlOwnerVisible = false;

            m_goldBackingHighlight = new GUIImage (ResTexture2D.Get (@"GUI_ProgressBar_backing_highlight"));
            m_gemBackingHighlight = new GUIImage (ResTexture2D.Get (@"GUI_ProgressBar_backing_highlight"));

            m_xpBarBackHighlight = new GUIImage (ResTexture2D.Get (@"GUI_ProgressBar_backing_highlight"));

            m_goldBacking = new GUIImage (ResTexture2D.Get (@"GUI_ProgressBar_backing"));
            m_gemBacking = new GUIImage (ResTexture2D.Get (@"GUI_ProgressBar_backing"));

            m_goldImage = new GUIImage (ResTexture2D.Get (@"GUI_Coins"));
            m_gemImage = new GUIImage (ResTexture2D.Get (@"GUI_Gem"));
            m_xpBarBack = new GUIImage (ResTexture2D.Get (@"GUI_ProgressBar_backing"));
            m_xpBarFill = new GUIImage (ResTexture2D.Get (@"GUI_ProgressBar_fill"));

            m_xpImage = new GUIImage (ResTexture2D.Get (@"Bonus_XP_Minigame"));
            // The fill texture's native size is kept so that UpdateProgress can crop its source
            // rectangle to the progress fraction instead of stretching the whole texture.
            m_fillImageNativeSize = m_xpBarFill.NativeSize;

            m_goldBackingHighlight.AddEffect(m_goldBackingHighlightFadeEffect);
            m_gemBackingHighlight.AddEffect(m_gemBackingHighlightFadeEffect);
            m_xpBarBackHighlight.AddEffect(m_xpBarBackHighlightFadeEffect);

            // HACK TO KEEP THEM INVISIBLE UNTIL THEY FADE IN
            m_goldBackingHighlightFadeEffect.Rehide();
            m_gemBackingHighlightFadeEffect.Rehide();
            m_xpBarBackHighlightFadeEffect.Rehide();
            // END HACK

            m_gemButton = new ClearButton();
            m_coinButton = new ClearButton();

            // The clear buttons fill the bar area, so a release anywhere on a bar opens its
            // purchase screen.
            m_gemButton.ButtonReleased += (_sender, _args) => {
                InAppPurchaseManagerBase.Instance.ShowGemPurchasingScreen(false);
            };
            m_coinButton.ButtonReleased += (_sender, _args) => {
                InAppPurchaseManagerBase.Instance.ShowCoinPurchasingScreen(false);
            };

            // The labels show the GameState values here, but later updates write from
            // m_currentGoldCount and m_currentGemCount.
            m_goldLabel = new GUIText(GUIFonts.Small, GameState.Money.ToString());
            m_gemLabel = new GUIText(GUIFonts.Small, GameState.Gems.ToString());

            m_xpLabel = new GUIText(GUIFonts.Small, string.Empty);

            m_goldLabel.Colour = GUIColour.YellowGreen;
            m_goldLabel.DropShadow = true;
            m_goldLabel.ShadowColour = GUIColour.Grey;
            m_gemLabel.Colour = GUIColour.YellowGreen;
            m_gemLabel.DropShadow = true;
            m_gemLabel.ShadowColour = GUIColour.Grey;

            m_xpLabel.Colour = GUIColour.YellowGreen;
            m_xpLabel.DropShadow = true;
            m_xpLabel.ShadowColour = GUIColour.Grey;

            m_backing = new GUIImage (ResTexture2D.Get (@"GUI_level_up_backing"));
            // This is a first size only: one bar wide and 1.65 bar heights tall. UpdateLayout
            // later widens it to cover every visible bar.
            m_backing.ASize = new Vector2 (Size.y * m_backingAspectRatio, Size.y * 1.65f);
            m_backing.Alpha = 0.5f;
            
            Layout.Add(m_backing, GUILocation.CentreLeft, new Vector2(0f, m_backing.Size.y * 0.05f));

            // With a height of 40: bar width is 85.94, width margin 4.30, height margin 4, and
            // icon size 24.
            float containerHeight = Size.y;
            float containerWidth = containerHeight * m_backingAspectRatio;
            float backingHighlightWidthMargin = containerWidth * 0.05f;
            float backingHighlightHeightMargin = 0.1f * containerHeight;
            float imageSize = containerHeight * 0.6f;

            m_goldImage.AFit (imageSize, imageSize, 1f);
            m_gemImage.AFit (imageSize, imageSize, 1f);
            m_xpImage.AFit (imageSize, imageSize, 1f);

            //
            // Gold bar
            //
            m_goldContainer = new GUIContainer (new GUIRectangle (0f, 0f, containerWidth, containerHeight));
            m_goldContainer.Layout.Add(m_coinButton, GUILocation.TopLeft);
            m_goldContainer.Layout.Add(m_goldBacking, GUILocation.TopLeft);
            m_goldContainer.Layout.Add(m_goldBackingHighlight, GUILocation.TopLeft);
            // The icon sits one width margin in from the left. It is centred vertically and then
            // pushed down by the height margin: with a height of 40, (40 - 24) * 0.5 + 4 = 12.
            m_goldContainer.Layout.Add(m_goldImage, GUILocation.TopLeft, new Vector2(backingHighlightWidthMargin, backingHighlightHeightMargin + (containerHeight - m_goldImage.Size.y) * 0.5f));
            
            // The label area is the bar width minus the icon and two margins, 85.94 - 24 - 8.59 =
            // 53.35 at a height of 40, so the text stays clear of the icon.
            GUIContainer goldLabelContainer = new GUIContainer(new GUIRectangle(0f, 0f, containerWidth-imageSize - backingHighlightWidthMargin*2f, m_goldLabel.MeasureString().y));
            goldLabelContainer.Layout.Add(m_goldLabel, GUILocation.CentreRight);
            goldLabelContainer.TextPadding = Vector2.zero;
            m_goldLabel.AFit(goldLabelContainer.Size.x, m_gemLabel.MeasureString().y);
            m_goldContainer.Layout.Add(goldLabelContainer, GUILocation.TopRight, new Vector2(-backingHighlightWidthMargin, backingHighlightHeightMargin + (containerHeight - goldLabelContainer.Size.y) * 0.5f));

            // The coin and gem fade effects are attached to this whole container, while the XP
            // effect goes on m_xpContainer itself.
            AddEffect(m_fadeEffectCoin);

            // All three bars are anchored CentreLeft at the same spot; only the horizontal AOffset
            // set in UpdateLayout separates them.
            Layout.Add(m_goldContainer, GUILocation.CentreLeft);
            
            //
            // Gem bar
            //
            m_gemContainer = new GUIContainer (new GUIRectangle (0f, 0f, Size.y * m_backingAspectRatio, Size.y));
            // The button is added before the images so it covers the same top-left area as the
            // backing.
            m_gemContainer.Layout.Add(m_gemButton, GUILocation.TopLeft);
            m_gemContainer.Layout.Add(m_gemBacking, GUILocation.TopLeft);
            m_gemContainer.Layout.Add(m_gemBackingHighlight, GUILocation.TopLeft);
            m_gemContainer.Layout.Add(m_gemImage, GUILocation.TopLeft, new Vector2(backingHighlightWidthMargin, backingHighlightHeightMargin + (containerHeight - m_gemImage.Size.y) * 0.5f));

            GUIContainer gemLabelContainer = new GUIContainer(new GUIRectangle(0f, 0f, containerWidth-imageSize - backingHighlightWidthMargin*2f, m_gemLabel.MeasureString().y));
            gemLabelContainer.Layout.Add(m_gemLabel, GUILocation.CentreRight);
            gemLabelContainer.TextPadding = Vector2.zero;
            m_gemLabel.AFit(gemLabelContainer.Size.x, m_gemLabel.MeasureString().y);
            m_gemContainer.Layout.Add(gemLabelContainer, GUILocation.TopRight, new Vector2(-backingHighlightWidthMargin, backingHighlightHeightMargin + (containerHeight - gemLabelContainer.Size.y) * 0.5f));

            AddEffect(m_fadeEffectGem);

            Layout.Add(m_gemContainer, GUILocation.CentreLeft);

            //
            // XP Bar
            //

            m_xpContainer = new GUIContainer (new GUIRectangle (0f, 0f, Size.y * m_backingAspectRatio, Size.y));
            m_xpContainer.Layout.Add(m_xpBarBack, GUILocation.TopLeft);
            m_xpContainer.Layout.Add(m_xpBarBackHighlight, GUILocation.TopLeft);
            m_xpContainer.Layout.Add(m_xpBarFill, GUILocation.TopLeft);

            m_xpContainer.Layout.Add(m_xpImage, GUILocation.TopLeft, new Vector2(backingHighlightWidthMargin, backingHighlightHeightMargin + (containerHeight - m_xpImage.Size.y) * 0.5f));
            // The level label gets its real size and offset in UpdateProgress, once a level is
            // first shown.
            m_xpContainer.Layout.Add(m_xpLabel, GUILocation.TopLeft);

            m_xpContainer.AddEffect(m_fadeEffectXP);

            Layout.Add(m_xpContainer, GUILocation.CentreLeft);

            // HACK: Manually force these out of their hidden 0's, so they can be updated
            m_fadeEffectXP.Show();
            m_fadeEffectCoin.Show();
            m_fadeEffectGem.Show();

            LayerBias = GUILayer.ImageSort;

            // Running both passes here sizes everything before the first frame; Dirty then makes
            // the first Update run them again.
            UpdateLayout();
            UpdateProgress ();
            
            Dirty = true;
        }

        #region Layout and Progress
        /// <summary>
        /// Setting the count drops any queued increment, so a running count-up stops at the new
        /// value.
        /// </summary>
        public void SetGold(uint _gold)
        {
            m_currentGoldCount = _gold;
            m_goldToAdd = 0;
            m_goldLabel.Text = m_currentGoldCount.ToString();
            // The label is fitted to the width of its own label container, which Setup made its
            // parent.
            m_goldLabel.AFit(m_goldLabel.Parent.ASize.x, m_goldLabel.MeasureString().y);
    
            Dirty = true;
        }

        public void SetGems(uint _gems)
        {
            m_currentGemCount = _gems;
            m_gemsToAdd = 0;
            m_gemLabel.Text = m_currentGemCount.ToString();
            m_gemLabel.AFit(m_gemLabel.Parent.ASize.x, m_gemLabel.MeasureString().y);
            
            Dirty = true;
        }

        /// <summary>
        /// Sets whatever the current xp is directly, no animation of change
        /// </summary>
        /// <param name="_xpFraction"></param>
        public void SetXP(float _xpFraction)
        {
            // The target is set to the same value, so Update sees no gap and does not animate or
            // highlight the change.
            m_xpProgress = _xpFraction;
            m_xpProgressTarget = m_xpProgress;

            Dirty = true;
        }

        public override void Update(GUIUpdateContext _context)
        {
            // only step the animations if more than 15 milliseconds passed since last update
            float delta = GUI.ElapsedTime - m_lastUpdateTime;
            // The animations step per update call, not per second, so the 15 ms gate caps their
            // speed when frames are short.
            if (delta > 0.015f)
            {
                m_lastUpdateTime = GUI.ElapsedTime;

                if (m_goldToAdd > 0)
                {
                    // Each step adds a fifth of what is still queued, kept between 1 and 1000. For
                    // example, 23 queued adds 4, 3 queued adds 1 instead of 0, and 10000 queued
                    // adds 1000. The step never exceeds the remaining amount, so the subtraction
                    // cannot wrap. The int cast is in range because dividing a uint by 5 keeps it
                    // below int.MaxValue.
                    uint goldChange = m_goldToAdd/5;
                    goldChange = (uint) Mathf.Clamp((int)goldChange, 1, 1000);
                    m_currentGoldCount += goldChange;
                    m_goldLabel.Text = m_currentGoldCount.ToString ();
                    m_goldToAdd -= goldChange;

                    m_goldBackingHighlightFadeEffect.Show();
                    m_timeSinceLastGoldAdded = GUI.ElapsedTime;

                    Dirty = true;
                }
                else if (GUI.ElapsedTime - m_timeSinceLastGoldAdded > m_timeBeforeFadeOut)
                {
                    m_goldBackingHighlightFadeEffect.Hide();
                }

                if (m_gemsToAdd > 0)
                {
                    uint gemChange = m_gemsToAdd/5;
                    // Gems use the same fifth-of-remaining rule as gold, but capped at 100 per
                    // step.
                    gemChange = (uint) Mathf.Clamp((int)gemChange, 1, 100);
                    m_currentGemCount += gemChange;
                    m_gemLabel.Text = m_currentGemCount.ToString ();
                    m_gemsToAdd -= gemChange;
                    
                    m_gemBackingHighlightFadeEffect.Show();
                    m_timeSinceLastGemAdded = GUI.ElapsedTime;

                    Dirty = true;
                }
                else if (GUI.ElapsedTime - m_timeSinceLastGemAdded > m_timeBeforeFadeOut)
                {
                    m_gemBackingHighlightFadeEffect.Hide();
                }

                if (m_xpProgress < m_xpProgressTarget)
                {
                    // Each step moves a tenth of the gap, kept between 0.01 and 1, and never past
                    // the target. For example, from 2.0 to 3.5 the first step is 0.15; a gap of
                    // 0.05 steps by 0.01. Only upward moves are stepped.
                    float amount = Mathf.Clamp((m_xpProgressTarget - m_xpProgress) / 10f, 0.01f, 1f);
                    m_xpProgress += amount;
                    if (m_xpProgress > m_xpProgressTarget)
                    {
                        m_xpProgress = m_xpProgressTarget;
                    }

                    m_xpBarBackHighlightFadeEffect.Show();
                    m_timeSinceLastXpAdded = GUI.ElapsedTime;

                    Dirty = true;
                }
                else if (GUI.ElapsedTime - m_timeSinceLastXpAdded > m_timeBeforeFadeOut)
                {
                    m_xpBarBackHighlightFadeEffect.Hide();
                }
            }

            // Layout and progress are recomputed on any frame where a setter or a step marked the
            // container Dirty.
            if (Dirty)
            {
                // update layout and progress here to animate the changes
                UpdateLayout();
                UpdateProgress ();
            }

            base.Update(_context);
        }

        /// <summary>
        /// Runs both passes at once without waiting for Update, for callers that need sizes or
        /// positions right away.
        /// </summary>
        public void ForceUpdate()
        {
            UpdateLayout();
            UpdateProgress ();
        }

        /// <summary>
        /// Recomputes every size from the current height and packs only the visible bars, each
        /// separated by one width margin.
        /// </summary>
        public void UpdateLayout()
        {
            float containerHeight = Size.y;
            // The highlights are 1.175 times as tall and 1.1 times as wide as a bar, and are
            // offset by minus half the difference to centre them. With a height of 40 they are
            // 94.53 by 47 at (-4.30, -3.5). The XP highlight uses 0.6 of the vertical difference,
            // so it sits 4.2 higher.
            float backingHeight = containerHeight * 1.175f;
            float backingHeightHighlightDiff = backingHeight - containerHeight;
            
            float containerWidth = containerHeight * m_backingAspectRatio;
            float backingWidth = containerWidth * 1.1f;
            float backingWidthHighlightDiff = backingWidth - containerWidth;
            
            float backingHighlightWidthMargin = containerWidth * 0.05f;

            float imageSize = containerHeight * 0.6f;

            // update sizes and positions of highlights
            m_goldBackingHighlight.ASize = new Vector2(backingWidth, backingHeight);
            m_goldBackingHighlight.AOffset = new Vector2(-backingWidthHighlightDiff * 0.5f, -backingHeightHighlightDiff * 0.5f);

            m_gemBackingHighlight.ASize = new Vector2(backingWidth, backingHeight);
            m_gemBackingHighlight.AOffset = new Vector2(-backingWidthHighlightDiff * 0.5f, -backingHeightHighlightDiff * 0.5f);
            
            m_xpBarBackHighlight.ASize = new Vector2(backingWidth, backingHeight);
            m_xpBarBackHighlight.AOffset = new Vector2(-backingWidthHighlightDiff * 0.5f, -backingHeightHighlightDiff * 0.6f);

            m_goldBacking.ASize = new Vector2(containerWidth, containerHeight);
            m_gemBacking.ASize = new Vector2(containerWidth, containerHeight);

            m_gemButton.ASize = new Vector2(containerWidth, containerHeight);
            m_coinButton.ASize = new Vector2(containerWidth, containerHeight);

            m_xpBarBack.ASize = new Vector2(containerWidth, containerHeight);

            // Packing starts 4 margins from the left. With a height of 40 and all bars visible,
            // gold starts at 17.19, gem at 107.42 and XP at 197.66, and gapWidth ends at 287.89.
            float gapWidth = backingHighlightWidthMargin*4f; // need to add a gap between each of the elements
            
            if (m_goldContainer.Visible)
            {
                m_goldContainer.AOffset = new Vector2(gapWidth, 0f);
                
                // The label is re-added at CentreRight inside its label container so it is
                // re-anchored after its text and size may have changed.
                m_goldLabel.Parent.Layout.Add(m_goldLabel, GUILocation.CentreRight);
                gapWidth += containerWidth + backingHighlightWidthMargin;
            }

            if (m_gemContainer.Visible)
            {
                m_gemContainer.AOffset = new Vector2(gapWidth, 0f);
                
                m_gemLabel.Parent.Layout.Add(m_gemLabel, GUILocation.CentreRight);
                gapWidth += containerWidth + backingHighlightWidthMargin;
            }
            
            if (m_xpContainer.Visible)
            {
                m_xpContainer.AOffset = new Vector2(gapWidth, 0f);
                gapWidth += containerWidth + backingHighlightWidthMargin;
            }

            // The trailing margin is removed: 287.89 - 4.30 = 283.59 in the example. With no bars
            // visible, three margins remain; the 0.1 floor only applies when the height is tiny.
            m_visibleWidth = gapWidth - backingHighlightWidthMargin;
            m_visibleWidth = Mathf.Max(m_visibleWidth, 0.1f);

            m_goldLabel.AFit(containerWidth-imageSize - backingHighlightWidthMargin*2f, m_gemLabel.MeasureString().y);
            m_gemLabel.AFit(containerWidth-imageSize - backingHighlightWidthMargin*2f, m_gemLabel.MeasureString().y);

            // The backing spans gapWidth plus seven more margins, 317.97 in the example, and is
            // shifted one margin left so it frames the first bar.
            m_backing.ASize = new Vector2(gapWidth-backingHighlightWidthMargin+(backingHighlightWidthMargin*8f), containerHeight * 1.65f);
            m_backing.AOffset = new Vector2(-backingHighlightWidthMargin, m_backing.Size.y * 0.05f);
        }

        /// <summary>
        /// Sets the progress bar fill and the levels being animated in the label
        /// </summary>
        public void UpdateProgress()
        {
            // The fill width is the bar width times the fractional progress. At an exact whole
            // level it still shows the 0.01 minimum sliver, unless the maximum level has been
            // reached.
            float containerWidth = m_backingAspectRatio * Size.y;

            float progress = Mathf.Clamp(m_xpProgress - (int)m_xpProgress, 0.01f, 1f);

            // fill the bar completely at the max level.
            if (m_xpProgress >= GameState.PlayerStats.GetMaxLevel())
            {
                progress = 1f;
            }

            // The source rectangle and the on-screen size are scaled by the same fraction, so the
            // fill shows its left part at native proportions. At 3.4 with a height of 40, the fill
            // is 34.4 wide.
            m_xpBarFill.SrcRect = new GUIRectangle(0f, 0f, m_fillImageNativeSize.x * progress, m_fillImageNativeSize.y);
            m_xpBarFill.ASize = new Vector2(containerWidth * progress, Size.y);

            // The label is rebuilt only when the integer level changes, so a change to FontScale
            // shows only at the next level change.
            if (m_displayedLevel != (uint)m_xpProgress)
            {
                m_displayedLevel = (uint)m_xpProgress;
                string formattedString = GUI.Local("GUI_Level_Requirement_Abr");
                // The localized format string gets the level in place of its {0} placeholder.
                formattedString = formattedString.Replace("{0}", m_displayedLevel.ToString());

                m_xpLabel.Text = formattedString;

                float yMargin = 0.1f * Size.y;

                Vector2 enlargedLevelLabelSize = m_xpLabel.MeasureString ();
                // The label is sized at the measured text times FontScale, then placed 76% of the
                // way across the spare width and centred vertically below a 10% margin.
                enlargedLevelLabelSize = enlargedLevelLabelSize * FontScale;
                m_xpLabel.ASize = enlargedLevelLabelSize;
                m_xpLabel.AOffset = new Vector2((containerWidth - enlargedLevelLabelSize.x) * 0.76f, yMargin + (Size.y - enlargedLevelLabelSize.y) * 0.5f);
            }
        }
        #endregion

        #region Animation interface

        /// <summary>
        /// Returns the horizontal middle of the gold bar, position plus half the bar width (42.97
        /// at a height of 40), but keeps the container's own y. Returns Vector2.zero while the bar
        /// is hidden.
        /// </summary>
        public Vector2 GetGoldContainerCentre()
        {
            if (m_goldContainer.Visible)
            {
                float halfHeight = Size.y*0.5f;
                return new Vector2(m_goldContainer.Position.x + (m_backingAspectRatio * halfHeight), m_goldContainer.Position.y);
            }
            return Vector2.zero;
        }

        public Vector2 GetGemContainerCentre()
        {
            if (m_gemContainer.Visible)
            {
                float halfHeight = Size.y*0.5f;
                return new Vector2(m_gemContainer.Position.x + (m_backingAspectRatio * halfHeight), m_gemContainer.Position.y);
            }
            return Vector2.zero;
        }

        public Vector2 GetXpContainerCentre()
        {
            if (m_xpContainer.Visible)
            {
                float halfHeight = Size.y*0.5f;
                return new Vector2(m_xpContainer.Position.x + (m_backingAspectRatio * halfHeight), m_xpContainer.Position.y);
            }
            return Vector2.zero;
        }

        public float GetVisibleWidth()
        {
            return m_visibleWidth;
        }

        /// <summary>
        /// Only queues the amount; Update adds it to the display a step at a time.
        /// </summary>
        public void IncrementGoldCount(uint count)
        {
            m_goldToAdd += count;
        }

        public void IncrementGemCount(uint count)
        {
            m_gemsToAdd += count;
        }

        /// <summary>
        /// Only sets the target, in the same level-plus-fraction form as SetXP; Update moves toward
        /// it only if it is above the current progress.
        /// </summary>
        public void MoveXPToProgress(float _progress)
        {
            m_xpProgressTarget = _progress;
        }

        public bool IsIncrementingGold()
        {
            return m_goldToAdd > 0;
        }

        public bool IsIncrementingGem()
        {
            return m_gemsToAdd > 0;
        }

        public bool IsIncrementingXp()
        {
            // An exact comparison is enough, because Update sets the progress equal to the target
            // when it reaches it.
            return m_xpProgress != m_xpProgressTarget;
        }

        public bool IsAnimating()
        {
            return IsIncrementingGold() || IsIncrementingGem() || IsIncrementingXp();
        }

        #endregion

        #region Layout interface

        /// <summary>
        /// Hiding a bar marks the container Dirty, so the next Update repacks the remaining bars
        /// and shrinks the backing.
        /// </summary>
        public void SetGoldBarVisibility (bool _visible)
        {
            m_goldContainer.Visible = _visible;
            Dirty = true;
        }
        
        public void SetGemBarVisibility (bool _visible)
        {
            m_gemContainer.Visible = _visible;
            Dirty = true;
        }

        public void SetXpBarVisibility (bool _visible)
        {
            m_xpContainer.Visible = _visible;
            Dirty = true;
        }

        /// <summary>
        /// The backing is made transparent rather than removed, so UpdateLayout still sizes it.
        /// </summary>
        public void SetBackingVisibility (bool _visible)
        {
            m_backing.Alpha = _visible ? 0.5f : 0f;
            Dirty = true;
        }

        /// <summary>
        /// This and the two methods below act only on the three whole-bar effects; the change
        /// highlights are left to Update.
        /// </summary>
        public void Reset ()
        {
            m_fadeEffectXP.Reset ();
            m_fadeEffectCoin.Reset ();
            m_fadeEffectGem.Reset ();
        }

        public void FadeIn ()
        {
            m_fadeEffectXP.Show ();
            m_fadeEffectCoin.Show ();
            m_fadeEffectGem.Show ();
        }

        public void FadeOut ()
        {
            m_fadeEffectXP.Hide ();
            m_fadeEffectCoin.Hide ();
            m_fadeEffectGem.Hide ();
        }

        /// <summary>
        /// Enables or disables both the gem and the coin purchase buttons together.
        /// </summary>
        public void SetGemPurchaseInteractive (bool _interactive)
        {
            m_gemButton.Interactive = _interactive;
            m_coinButton.Interactive = _interactive;
        }
        #endregion
    }
}
