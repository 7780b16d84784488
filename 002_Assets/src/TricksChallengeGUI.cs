/*
 * Drives the display for a trick-sequence challenge: a strip of trick icons along the bottom, a
 * trick-name or status banner at the top, an optional failure-reason banner below it, and optional
 * score and time rows. OnSequenceChanged fills m_tricksImages, where odd indices hold trick icons
 * and even indices hold separators or null. OnReadyForTrick then either lays the strip out at once
 * through ResetIcons or animates it one trick at a time through PlayIconEffects. OnEffectComplete
 * counts down m_effectsPlaying, shifts m_currentIconIndex and removes icons that slid out, and
 * Advance keeps stepping until the shown icon reaches m_targetIconIndex. Init must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GUIEngine;
using GameCodeShared;
using FrontEnd;
using Rendering;

public class TricksChallengeGUI : ITricksGUI
{
	/// <summary>
	/// How AddIcon places an entry: Small advances the layout cursor one icon width, Large doubles
	/// the scale and advances two widths, and Separator sits 0.11 widths right of the cursor
	/// without advancing it.
	/// </summary>
	private enum IconDisplayType
	{
		Small,
		Large,
		Separator
	}

	/// <summary>
	/// The methods below write these values as literals (3 upcoming icons, 0.125 of screen height
	/// per icon, and so on), so changing a constant alone does not change the layout.
	/// </summary>
	protected const int c_maxUpcomingTricksToDisplay = 3;

	protected const float c_smallIconScreenHeightProp = 0.125f;

	protected const float c_largeIconSizeMult = 2f;

	protected const float c_iconSeparationMult = 0.4f;

	protected const float c_separatorSeparationMult = 0.11f;

	protected const float c_alphaDiff = 0.2f;

	protected const float c_offsetCorrection = 2f;

	protected const float c_moveDuration = 0.5f;

	/// <summary>
	/// Index in m_tricksImages of the icon currently drawn large. It is -2 before any sequence and
	/// -1 after a sequence change until the first layout.
	/// </summary>
	protected int m_currentIconIndex = -2;

	/// <summary>
	/// Index the strip is animating towards. Advance and StartIconEffects play one two-index step
	/// at a time until m_currentIconIndex equals it.
	/// </summary>
	protected int m_targetIconIndex = -2;

	/// <summary>
	/// Index of the trick the player is on. It is always odd once a sequence is set, and it can run
	/// ahead of m_currentIconIndex while animations catch up.
	/// </summary>
	protected int m_currentTrickIndex = -2;

	/// <summary>
	/// Equals (-0.25, 0.125) in screen heights; AddIcon passes it as the anchor offset of every
	/// icon in the container.
	/// </summary>
	protected Vector2 c_offsetScreenProp = new Vector2(-2f, 1f) * 0.125f;

	protected GUIBanner m_trickIconsContainer;

	protected GUIBanner m_trickNameBanner;

	protected MiniGameScoringGUI m_scoringGUI;

	protected MiniGameScoringRow m_scoreRow;

	protected MiniGameScoringRow m_timeRow;

	protected GUIBanner m_failureBanner;

	/// <summary>
	/// Even index 2k holds the separator before trick k (index 0 is always null), and odd index
	/// 2k+1 holds that trick's IconBanner.
	/// </summary>
	protected List<GUIObject> m_tricksImages;

	protected bool m_displayFailureReason;

	/// <summary>
	/// Keyed by position relative to m_currentIconIndex, from -2 to 8. Each effect moves the entry
	/// at that offset between its current slot and the slot one trick to the left.
	/// </summary>
	protected Dictionary<int, IconSlideFadeScaleEffect> m_effects;

	/// <summary>
	/// Count of effects still running. Steps start only when it is zero, and it reaches zero again
	/// only when every effect started in PlayIconEffects has called OnEffectComplete.
	/// </summary>
	protected int m_effectsPlaying;

	/// <summary>
	/// While non-null, this text occupies the top banner in place of the trick name.
	/// </summary>
	protected string m_statusText;

	protected string m_trickName;

	protected bool fading;

	/// <summary>
	/// Trick icon tile with two extra backgrounds stacked over the default one. At zero alpha they
	/// show the default, and fading one in marks the trick as correct or incorrect.
	/// </summary>
	private class IconBanner : GUIBanner
	{
		public enum BackgroundType
		{
			Default,
			Correct,
			Incorrect
		}

		private GUIEffect m_replaceBackgroundEffect_Correct;

		private GUIEffect m_replaceBackgroundEffect_Incorrect;

		private GUIObject m_correctBackground;

		private GUIObject m_incorrectBackground;

		public IconBanner(GUIImage _background, GUIImage _correctBackground, GUIImage _incorrectBackground)
			: base(_background, null)
		{
			m_correctBackground = AddBackground(_correctBackground, out m_replaceBackgroundEffect_Correct);
			m_incorrectBackground = AddBackground(_incorrectBackground, out m_replaceBackgroundEffect_Incorrect);
		}

		/// <summary>
		/// Starts the overlay invisible, centres it, and attaches a 0.25-second fade from 0 to 1
		/// that ShowBackground and SetBackground later drive.
		/// </summary>
		private GUIImage AddBackground(GUIImage _background, out GUIEffect o_effect)
		{
			_background.Alpha = 0f;
			Layout.Add(_background, GUILocation.Centre);
			o_effect = new GUIFadeInOutEffect(0f, 1f);
			_background.AddEffect(o_effect);
			o_effect.SetTransitionDurations(0.25f);
			return _background;
		}

		/// <summary>
		/// Animated change: each overlay fades in only if it matches the requested type, so Default
		/// fades both out.
		/// </summary>
		public void ShowBackground(BackgroundType _background)
		{
			m_replaceBackgroundEffect_Correct.Show(_background == BackgroundType.Correct);
			m_replaceBackgroundEffect_Incorrect.Show(_background == BackgroundType.Incorrect);
		}

		/// <summary>
		/// Instant change used when an icon is first laid out. Each effect is snapped to its end
		/// state and the alphas are written directly, so no fade plays.
		/// </summary>
		public void SetBackground(BackgroundType _background)
		{
			if (_background == BackgroundType.Correct)
			{
				m_replaceBackgroundEffect_Correct.Set();
				m_replaceBackgroundEffect_Incorrect.Reset();
				m_correctBackground.Alpha = 1f;
				m_incorrectBackground.Alpha = 0f;
				return;
			}
			m_replaceBackgroundEffect_Correct.Reset();
			m_correctBackground.Alpha = 0f;
			if (_background == BackgroundType.Incorrect)
			{
				m_replaceBackgroundEffect_Incorrect.Set();
				m_incorrectBackground.Alpha = 1f;
			}
			else
			{
				m_replaceBackgroundEffect_Incorrect.Reset();
				m_incorrectBackground.Alpha = 0f;
			}
		}
	}

	/// <summary>
	/// Reusable slide, fade and scale between two key states. Playing inbound goes from the "from"
	/// values to the "to" values, and outbound goes back; the completion callback receives true or
	/// false to match.
	/// </summary>
	public class IconSlideFadeScaleEffect : GUIBasicEffect
	{
		private bool m_fastMovement;

		private float m_slowDuration;

		private Action<bool> m_onCompleteFunction;

		public IconSlideFadeScaleEffect(float _duration, Vector2 _fromPosition, Vector2 _toPosition, float _fromAlpha, float _toAlpha, float _fromScale, float _toScale, Action<bool> _onComplete)
		{
			ControlOwnerVisible = false;
			m_onCompleteFunction = _onComplete;
			m_slowDuration = _duration;
			SetTransitionDurations(_duration);
			SetKeyAlphas(_fromAlpha, _toAlpha);
			SetKeyTranslations(_fromPosition, _toPosition);
			SetKeyScales(_fromScale, _toScale);
		}

		/// <summary>
		/// Forwards puts the effect at its start so Show(true) plays inbound; backwards puts it at
		/// its end so Show(false) plays outbound. Durations are rewritten only when the fast flag
		/// changes: fast halves the 0.5 s duration to 0.25 s.
		/// </summary>
		public void Reset(bool _forwards, bool _fast)
		{
			if (_forwards)
			{
				Reset();
			}
			else
			{
				Set();
			}
			if (_fast != m_fastMovement)
			{
				m_fastMovement = _fast;
				SetTransitionDurations((!_fast) ? m_slowDuration : (m_slowDuration * 0.5f));
			}
		}

		public override void OnOutboundEnd()
		{
			base.OnOutboundEnd();
			m_onCompleteFunction(obj: false);
		}

		public override void OnInboundEnd()
		{
			base.OnInboundEnd();
			m_onCompleteFunction(obj: true);
		}

		/// <summary>
		/// Slow inbound eases out: phase 0.5 maps to 1 - 0.25 = 0.75. Fast movement stays linear.
		/// </summary>
		public override float InboundPhaseMap(float _phase)
		{
			if (m_fastMovement)
			{
				return _phase;
			}
			return 1f - (1f - _phase) * (1f - _phase);
		}

		/// <summary>
		/// Slow outbound eases in: phase 0.5 maps to 0.25. This mirrors the inbound curve, so a
		/// backwards step has the same shape played in reverse.
		/// </summary>
		public override float OutboundPhaseMap(float _phase)
		{
			if (m_fastMovement)
			{
				return _phase;
			}
			return _phase * _phase;
		}
	}

	/// <summary>
	/// Builds the effects from the same slots ResetIcons uses, in icon-size units: previous small
	/// icon at x 1.5, large icon at (3.4, -0.5), and upcoming icons at 5.3, 6.7 and 8.1 with
	/// separators 0.11 to the right of each slot. Positions are fixed from Screen.height at the
	/// time of the call.
	/// </summary>
	protected void EffectsSetup()
	{
		if (m_effects == null)
		{
			m_effects = new Dictionary<int, IconSlideFadeScaleEffect>();
		}
		else
		{
			m_effects.Clear();
		}
		float iconSize = 0.125f * Screen.height;
		Vector2 smallStep = new Vector2(1.4f, 0f) * iconSize;
		Vector2 largeOffset = new Vector2(1f, -1f) * 0.5f * iconSize;
		Vector2 largeStep = new Vector2(2.4f, 0f) * iconSize;
		Vector2 iconPosition = new Vector2(0.099999994f, 0f) * iconSize;
		Vector2 separatorPosition = new Vector2(1.21f, 0f) * iconSize;
		// Keys start at -2 so that key = image index - m_currentIconIndex; -2 is the previous
		// trick and -1 its separator.
		int key = -2;
		float alpha = 1f;
		// The previous icon slides left from 1.5 to 0.1 and is then removed by OnEffectComplete.
		m_effects.Add(key++, new IconSlideFadeScaleEffect(0.5f, iconPosition + smallStep, iconPosition, 1f, 1f, 1f, 1f, OnEffectComplete));
		m_effects.Add(key++, new IconSlideFadeScaleEffect(0.5f, separatorPosition + smallStep, separatorPosition, 1f, 1f, 1f, 1f, OnEffectComplete));
		iconPosition += smallStep;
		separatorPosition += smallStep;
		Vector2 largePosition = iconPosition + smallStep + largeOffset;
		// The large icon shrinks from scale 2 at (3.4, -0.5) to a small icon at 1.5.
		m_effects.Add(key++, new IconSlideFadeScaleEffect(0.5f, largePosition, iconPosition, 1f, 1f, 2f, 1f, OnEffectComplete));
		m_effects.Add(key++, new IconSlideFadeScaleEffect(0.5f, separatorPosition + largeStep, separatorPosition, 1f, 1f, 1f, 1f, OnEffectComplete));
		iconPosition += largeStep;
		separatorPosition += largeStep;
		alpha -= 0.2f;
		// The next trick grows from the first upcoming slot at 5.3 (alpha 0.8) to the large slot
		// (alpha 1, scale 2).
		m_effects.Add(key++, new IconSlideFadeScaleEffect(0.5f, iconPosition + smallStep, largePosition, alpha, 1f, 1f, 2f, OnEffectComplete));
		iconPosition += smallStep;
		// Runs three times and adds keys 3 to 8. Each upcoming icon slides one slot left and gains
		// 0.2 alpha: key 4 goes 0.6→0.8, key 6 goes 0.4→0.6, and key 8, the entering icon, goes
		// 0.2→0.4 from x 9.5.
		while (key < 8)
		{
			alpha -= 0.2f;
			m_effects.Add(key++, new IconSlideFadeScaleEffect(0.5f, separatorPosition + smallStep, separatorPosition, 1f, 1f, 1f, 1f, OnEffectComplete));
			m_effects.Add(key++, new IconSlideFadeScaleEffect(0.5f, iconPosition + smallStep, iconPosition, alpha, alpha + 0.2f, 1f, 1f, OnEffectComplete));
			iconPosition += smallStep;
			separatorPosition += smallStep;
		}
	}

	public void Init(bool _timed, bool _displayScore, bool _displayFailureReason)
	{
		// 7.1 icon widths covers the strip out to the last upcoming slot, and the height of 2
		// icons fits the large icon.
		float containerWidth = Screen.height * 0.125f * 7.1f;
		m_trickIconsContainer = new GUIBanner(null, null);
		m_trickIconsContainer.ASize = new Vector2(containerWidth, (float)Screen.height * 0.125f * 2f);
		FrontEnd.GUI.Add(m_trickIconsContainer, GUILocation.Bottom);
		if (_displayScore)
		{
			m_scoringGUI = new MiniGameScoringGUI();
			m_scoringGUI.Init(true, true);
			m_scoreRow = m_scoringGUI.CreateNewRow(FrontEnd.GUI.Local("GUI_Score"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.Right);
			m_scoreRow.SetFormat(MiniGameScoringRow.FormatType.ScoreLarge);
			if (_timed)
			{
				// The time row exists only when both score display and timing are requested.
				m_timeRow = m_scoringGUI.CreateNewRow(FrontEnd.GUI.Local("GUI_Time"), MiniGameScoringRow.AlignType.Right, MiniGameScoringRow.AlignType.RightFixedDP);
				m_timeRow.SetFormat(MiniGameScoringRow.FormatType.Time);
			}
		}
		m_displayFailureReason = _displayFailureReason;
		EffectsSetup();
	}

	/// <summary>
	/// Called repeatedly to chain animation steps. Each finished step leaves m_effectsPlaying at
	/// zero, and this starts the next step while the target is still ahead of or behind the shown
	/// icon.
	/// </summary>
	public void Advance()
	{
		if (m_effectsPlaying == 0 && m_targetIconIndex >= 0 && m_currentIconIndex != m_targetIconIndex)
		{
			PlayIconEffects();
		}
	}

	/// <summary>
	/// Re-adds each existing banner to the new screen root at its usual location and leaves absent
	/// ones alone.
	/// </summary>
	public void HandleScreenResize(FrontEndScreen _screen)
	{
		if (m_trickNameBanner != null)
		{
			_screen.Root.Layout.Add(m_trickNameBanner, GUILocation.Top);
		}
		if (m_failureBanner != null)
		{
			// Offset by 1.5 line heights of the large font so the failure text sits below the
			// trick-name banner.
			_screen.Root.Layout.Add(m_failureBanner, GUILocation.Top, new Vector2(0f, GUIFonts.VeryLarge.MeasureString("X").y * 1.5f));
		}
		if (m_trickIconsContainer != null)
		{
			_screen.Root.Layout.Add(m_trickIconsContainer, GUILocation.Bottom);
		}
		if (m_scoringGUI != null)
		{
			m_scoringGUI.HandleScreenResize(_screen);
		}
	}

	public void OnSequenceChanged(Func<int, TrickSequenceElement> _getTrick)
	{
		// Index 1 is the first trick. Icon index -1 makes the next OnReadyForTrick lay out the
		// strip without animation.
		m_currentTrickIndex = 1;
		m_currentIconIndex = (m_targetIconIndex = -1);
		if (m_tricksImages == null)
		{
			m_tricksImages = new List<GUIObject>(32);
		}
		m_tricksImages.Clear();
		GUIImage background = new GUIImage(ResTexture2D.Get("GUI_Trick_Background_LargeIcon"));
		GUIImage backgroundTarget = new GUIImage(ResTexture2D.Get("GUI_Trick_Background_LargeIcon - Active"));
		GUIImage backgroundFail = new GUIImage(ResTexture2D.Get("GUI_Trick_Background_LargeIcon - Failed"));
		GUIImage image = GetImage(TrickID.SequenceStart.ToString());
		float iconHeight = 0.125f * (float)Screen.height;
		int pairIndex = 0;
		TrickSequenceElement separator;
		while (true)
		{
			// Odd indices from the getter are tricks and even ones are separators. The first
			// missing trick ends the sequence, whether or not a separator exists.
			TrickSequenceElement trick = _getTrick(pairIndex * 2 + 1);
			separator = _getTrick(pairIndex * 2);
			if (trick == null)
			{
				break;
			}
			if (separator != null)
			{
				GUIImage separatorImage = new GUIImage(image)
				{
					AHeight = iconHeight
				};
				// Every separator uses the sequence-start image. No separator is shown before the
				// first trick, so index 0 stays null.
				m_tricksImages.Insert(pairIndex * 2, (pairIndex != 0) ? separatorImage : null);
			}
			else
			{
				m_tricksImages.Insert(pairIndex * 2, null);
			}
			GUIImage activeBackground = new GUIImage(backgroundTarget)
			{
				AHeight = iconHeight
			};
			GUIImage failedBackground = new GUIImage(backgroundFail)
			{
				AHeight = iconHeight
			};
			IconBanner iconBanner = new IconBanner(new GUIImage(background), activeBackground, failedBackground)
			{
				AHeight = iconHeight
			};
			// Hidden tricks show the "Mystery" texture in place of their own icon.
			GUIImage iconImage = GetImage((!trick.m_hideIcon) ? trick.m_id.ToString() : "Mystery");
			Vector2 size = iconImage.Size;
			// Scales the texture to 80% of the tile, limited by whichever axis is tighter, so
			// non-square textures keep their aspect ratio.
			float iconScale = 0.8f * Math.Min(iconBanner.Size.x / size.x, iconBanner.Size.y / size.y);
			iconImage.ASize = size * iconScale;
			iconBanner.Layout.Add(iconImage, GUILocation.Centre);
			m_tricksImages.Insert(pairIndex * 2 + 1, iconBanner);
			pairIndex++;
		}
	}

	/// <summary>
	/// Fades in the correct overlay on the trick just completed, then moves on. The name is cleared
	/// until OnReadyForTrick supplies the next one.
	/// </summary>
	public void OnTrickCorrect(int _newIndex)
	{
		if (m_currentTrickIndex < m_tricksImages.Count)
		{
			((IconBanner)m_tricksImages[m_currentTrickIndex]).ShowBackground(IconBanner.BackgroundType.Correct);
			m_currentTrickIndex = _newIndex;
			SetTrickName(null);
		}
	}

	/// <summary>
	/// Always marks the current trick incorrect. The index moves only when the sequence is set
	/// back.
	/// </summary>
	public void OnTrickIncorrect(int _newIndex)
	{
		if (m_currentTrickIndex < m_tricksImages.Count)
		{
			((IconBanner)m_tricksImages[m_currentTrickIndex]).ShowBackground(IconBanner.BackgroundType.Incorrect);
			if (_newIndex < m_currentTrickIndex)
			{
				((IconBanner)m_tricksImages[m_currentTrickIndex - 2]).ShowBackground(IconBanner.BackgroundType.Incorrect);
				// When the shown large icon still lags behind the trick but lies past the new
				// index, the icon before it is marked incorrect as well.
				if (m_currentIconIndex < m_currentTrickIndex && _newIndex < m_currentIconIndex)
				{
					((IconBanner)m_tricksImages[m_currentIconIndex - 2]).ShowBackground(IconBanner.BackgroundType.Incorrect);
				}
				m_currentTrickIndex = _newIndex;
				SetTrickName(null);
			}
		}
	}

	/// <summary>
	/// Does nothing once FadeAndDestroy has nulled the container, and does nothing before the first
	/// sequence (index -2).
	/// </summary>
	public void OnReadyForTrick(Func<int, TrickSequenceElement> _getTrick)
	{
		if (!(m_trickIconsContainer == null))
		{
			// The strip is already showing this trick, so only the overlays need restoring.
			if (m_currentIconIndex == m_currentTrickIndex && m_currentTrickIndex != -2)
			{
				ResetIconColours();
				return;
			}
			if (m_currentTrickIndex == -2)
			{
				return;
			}
			// -1 means the sequence was just changed, so the strip is built in place; otherwise it
			// slides towards the new trick.
			if (m_currentIconIndex == -1)
			{
				ResetIcons(m_currentTrickIndex);
			}
			else
			{
				StartIconEffects();
			}
			if (m_statusText == null)
			{
				ClearBanner(ref m_trickNameBanner, 0f);
				TrickSequenceElement trickSequenceElement = _getTrick(m_currentTrickIndex);
				// Elements at or past END_OF_TRICKS get no name banner.
				SetTrickName((trickSequenceElement != null && trickSequenceElement.m_id < TrickID.END_OF_TRICKS) ? trickSequenceElement.m_id.ToString() : null);
			}
		}
	}

	/// <summary>
	/// Stores the name even when hidden, so UpdateStatusText can restore it once the status text is
	/// cleared.
	/// </summary>
	protected void SetTrickName(string _name)
	{
		m_trickName = _name;
		if (m_statusText == null)
		{
			ClearBanner(ref m_trickNameBanner, 0f);
			if (m_trickName != null)
			{
				m_trickNameBanner = new GUIBanner(null, new GUIText(GUIFonts.VeryLarge, FrontEnd.GUI.Local("GUI_" + m_trickName) + "\n"));
				m_trickNameBanner.Colour = GUIColour.Yellow;
				FrontEnd.GUI.Add(m_trickNameBanner, GUILocation.Top);
			}
		}
	}

	/// <summary>
	/// Lays out the strip with no animation and makes the shown icon match the trick. Example for
	/// trick 3: previous icon 1 at x 1.5, separator 2 at 2.61, large icon 3 at 2.9 (drawn at 3.4,
	/// -0.5), then upcoming icons 5, 7 and 9 at 5.3, 6.7 and 8.1 with alphas 0.8, 0.6 and 0.4.
	/// </summary>
	protected void ResetIcons(int _targetIndex)
	{
		m_trickIconsContainer.Clear();
		m_currentTrickIndex = (m_currentIconIndex = _targetIndex);
		if (m_currentTrickIndex >= m_tricksImages.Count)
		{
			return;
		}
		float io_xMult = 2.5f;
		// With no earlier trick the cursor stays at 2.5, so after the 0.4 gap the large icon lands
		// at 2.9 in both cases.
		if (m_currentTrickIndex > 1)
		{
			io_xMult -= 1f;
			AddIcon(m_currentTrickIndex - 2, IconDisplayType.Small, 1f, ref io_xMult);
			if (m_tricksImages[m_currentTrickIndex - 1] != null)
			{
				AddIcon(m_currentTrickIndex - 1, IconDisplayType.Separator, 1f, ref io_xMult);
			}
		}
		io_xMult += 0.4f;
		AddIcon(m_currentTrickIndex, IconDisplayType.Large, 1f, ref io_xMult);
		int upcomingCount = 0;
		int index = m_currentTrickIndex + 2;
		while (upcomingCount < 3)
		{
			if (index >= m_tricksImages.Count)
			{
				break;
			}
			if (m_tricksImages[index - 1] != null)
			{
				AddIcon(index - 1, IconDisplayType.Separator, 1f, ref io_xMult);
			}
			io_xMult += 0.4f;
			// The counter increments before use, so upcoming alphas are 0.8, 0.6 and 0.4.
			AddIcon(index, IconDisplayType.Small, 1f - 0.2f * (float)(++upcomingCount), ref io_xMult);
			index += 2;
		}
	}

	protected void StartIconEffects()
	{
		m_targetIconIndex = m_currentTrickIndex;
		if (m_effectsPlaying == 0)
		{
			PlayIconEffects();
		}
	}

	private void PlayIconEffects()
	{
		// More than one trick away (a gap over 2 indices) switches to fast, linear steps.
		bool fast = Math.Abs(m_currentIconIndex - m_targetIconIndex) > 2;
		bool forwards = m_currentIconIndex < m_targetIconIndex;
		if (forwards)
		{
			// Forwards, the icon at shown+8 becomes the third upcoming one. It is added at cursor
			// 0 with alpha 0, and effect key 8 then moves it into view.
			int enteringIndex = m_currentIconIndex + 6 + 2;
			if (m_tricksImages.Count > enteringIndex)
			{
				float xMult = 0f;
				if (m_tricksImages[enteringIndex - 1] != null)
				{
					AddIcon(enteringIndex - 1, IconDisplayType.Separator, 0f, ref xMult);
				}
				AddIcon(enteringIndex, IconDisplayType.Small, 0f, ref xMult);
			}
		}
		else
		{
			// Backwards, the icon at shown-4 becomes the new previous icon, and effect key -2
			// played in reverse moves it back in.
			int returningIndex = m_currentIconIndex - 4;
			if (returningIndex > 0)
			{
				float xMult = 0f;
				if (m_tricksImages[returningIndex + 1] != null)
				{
					AddIcon(returningIndex + 1, IconDisplayType.Separator, 1f, ref xMult);
				}
				AddIcon(returningIndex, IconDisplayType.Small, 1f, ref xMult);
			}
		}
		foreach (KeyValuePair<int, IconSlideFadeScaleEffect> effect in m_effects)
		{
			// The same effect instances are reused each step, so each is detached from last step's
			// icon before attaching again.
			if (effect.Value.Owner != null)
			{
				effect.Value.Owner.RemoveEffect(effect.Value);
			}
			effect.Value.Reset(forwards, fast);
			// Backwards, effects are mapped against shown-2, the index the strip is moving to,
			// because they play their from→to path in reverse.
			int imageIndex = m_currentIconIndex + effect.Key - ((!forwards) ? 2 : 0);
			if (imageIndex < m_tricksImages.Count && imageIndex >= 0 && m_tricksImages[imageIndex] != null)
			{
				m_tricksImages[imageIndex].AddEffect(effect.Value);
				effect.Value.Show(forwards);
				m_effectsPlaying++;
			}
		}
		// Restores the overlays straight away, so earlier tricks show correct and the current
		// trick and later ones show the default.
		ResetIconColours();
	}

	private void ResetIconColours()
	{
		for (int i = 1; i < m_currentTrickIndex && i < m_tricksImages.Count; i += 2)
		{
			((IconBanner)m_tricksImages[i]).ShowBackground(IconBanner.BackgroundType.Correct);
		}
		for (int j = m_currentTrickIndex; j < m_tricksImages.Count; j += 2)
		{
			((IconBanner)m_tricksImages[j]).ShowBackground(IconBanner.BackgroundType.Default);
		}
	}

	/// <summary>
	/// Called once per finishing effect. Only the last one shifts the shown index by 2 and removes
	/// the icon pair that slid out: shown-4 after a forward step, or shown+8 after a backward one.
	/// </summary>
	private void OnEffectComplete(bool _increase)
	{
		if (--m_effectsPlaying != 0)
		{
			return;
		}
		m_currentIconIndex += ((!_increase) ? (-2) : 2);
		if (_increase)
		{
			int leftIndex = m_currentIconIndex - 4;
			if (leftIndex > 0)
			{
				m_trickIconsContainer.Remove(m_tricksImages[leftIndex]);
				if (m_tricksImages[leftIndex + 1] != null)
				{
					m_trickIconsContainer.Remove(m_tricksImages[leftIndex + 1]);
				}
			}
			return;
		}
		int rightIndex = m_currentIconIndex + 6 + 2;
		if (rightIndex < m_tricksImages.Count)
		{
			m_trickIconsContainer.Remove(m_tricksImages[rightIndex]);
			if (m_tricksImages[rightIndex - 1] != null)
			{
				m_trickIconsContainer.Remove(m_tricksImages[rightIndex - 1]);
			}
		}
	}

	protected GUIImage GetImage(string _trickName)
	{
		return new GUIImage(ResTexture2D.Get("GUI_Trick_" + _trickName));
	}

	/// <summary>
	/// Places one entry at the layout cursor, in icon-size units scaled by Screen.height*0.125, and
	/// advances the cursor by its width.
	/// </summary>
	private void AddIcon(int _index, IconDisplayType _type, float _alpha, ref float io_xMult)
	{
		m_tricksImages[_index].Alpha = _alpha;
		Vector2 offset = new Vector2(io_xMult, 0f);
		switch (_type)
		{
		case IconDisplayType.Small:
			m_tricksImages[_index].Scale = new Vector2(1f, 1f);
			io_xMult += 1f;
			break;
		case IconDisplayType.Large:
			m_tricksImages[_index].Scale = new Vector2(2f, 2f);
			offset.x += 0.5f;
			offset.y -= 0.5f;
			io_xMult += 2f;
			break;
		case IconDisplayType.Separator:
			offset.x += 0.11f;
			break;
		}
		if (_type != IconDisplayType.Separator)
		{
			// Icons before the shown one are Correct when the trick has at most one more step to
			// go, and Incorrect when the trick is behind by more. Example: shown 5 and trick 3
			// give a difference of 2, so Correct; shown 7 and trick 3 give Incorrect.
			IconBanner.BackgroundType backgroundType = ((_index >= m_currentIconIndex) ? IconBanner.BackgroundType.Default : ((m_currentIconIndex - m_currentTrickIndex <= 2) ? IconBanner.BackgroundType.Correct : IconBanner.BackgroundType.Incorrect));
			((IconBanner)m_tricksImages[_index]).SetBackground(backgroundType);
		}
		m_trickIconsContainer.Add(m_tricksImages[_index], (float)Screen.height * c_offsetScreenProp);
		m_tricksImages[_index].Translation = (float)Screen.height * 0.125f * offset;
	}

	public void OnTimeChanged(float _newTimeLeft)
	{
		if (m_timeRow != null)
		{
			m_timeRow.FormatValue(_newTimeLeft);
		}
	}

	/// <summary>
	/// Ignored unless enabled in Init; a null text only removes the current banner.
	/// </summary>
	public void UpdateFailureReason(string _text)
	{
		if (m_displayFailureReason)
		{
			ClearBanner(ref m_failureBanner, 0f);
			if (_text != null)
			{
				m_failureBanner = new GUIBanner(null, new GUIText(GUIFonts.Small, _text));
				m_failureBanner.Colour = GUIColour.White;
				FrontEnd.GUI.Add(m_failureBanner, GUILocation.Top, new Vector2(0f, GUIFonts.VeryLarge.MeasureString("X").y * 1.5f));
			}
		}
	}

	/// <summary>
	/// Status text replaces the trick-name banner. Passing null brings back the stored trick name,
	/// if any.
	/// </summary>
	public void UpdateStatusText(string _text)
	{
		m_statusText = _text;
		ClearBanner(ref m_trickNameBanner, 0f);
		if (m_statusText != null)
		{
			m_trickNameBanner = new GUIBanner(null, new GUIText(GUIFonts.VeryLarge, _text + "\n"));
			m_trickNameBanner.Colour = GUIColour.Yellow;
			FrontEnd.GUI.Add(m_trickNameBanner, GUILocation.Top);
		}
		else if (m_trickName != null)
		{
			m_trickNameBanner = new GUIBanner(null, new GUIText(GUIFonts.VeryLarge, FrontEnd.GUI.Local("GUI_" + m_trickName) + "\n"));
			m_trickNameBanner.Colour = GUIColour.Yellow;
			FrontEnd.GUI.Add(m_trickNameBanner, GUILocation.Top);
		}
	}

	public void UpdateScore(int _score)
	{
		if (m_scoreRow != null)
		{
			m_scoreRow.FormatValue(_score);
		}
	}

	/// <summary>
	/// The flag lets only the first call start the fade; later calls are ignored.
	/// </summary>
	public void FadeAndDestroy(float _fadeTime)
	{
		if (!fading)
		{
			fading = true;
			CoroutineWrapper.StartWrappedCoroutine(() => DoFadeAndDestroy(_fadeTime, 1f));
		}
	}

	protected IEnumerator DoFadeAndDestroy(float fadeTime, float delay)
	{
		float time = Time.time;
		// Counts down the delay with Time.time, one frame per yield, before fading.
		while (delay > 0f)
		{
			delay -= Time.time - time;
			time = Time.time;
			yield return 0;
		}
		ClearBanner(ref m_trickIconsContainer, fadeTime);
		ClearBanner(ref m_trickNameBanner, fadeTime);
		ClearBanner(ref m_failureBanner, fadeTime);
		if (m_scoringGUI != null)
		{
			m_scoringGUI.FadeAndDestroy(fadeTime);
			m_scoringGUI = null;
		}
		m_scoreRow = null;
		m_timeRow = null;
	}

	/// <summary>
	/// Hands removal to the banner's LifeTime and FadeOut, then nulls the field so later code
	/// treats it as absent.
	/// </summary>
	protected void ClearBanner(ref GUIBanner _banner, float _fadeTime)
	{
		if (_banner != null)
		{
			_banner.FadeIn = 0f;
			_banner.LifeTime = _fadeTime;
			_banner.FadeOut = _fadeTime;
			_banner = null;
		}
	}
}
