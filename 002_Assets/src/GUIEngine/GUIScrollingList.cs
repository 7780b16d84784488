/*
 * Scrolls a horizontal strip of equal-width buttons. AddButton lays the buttons end to end and
 * hooks each one's release to CentreOn. Taps, drags and ScrollLeft/ScrollRight never move the view
 * directly: they add to or replace a pending scroll distance. Update drains that distance into
 * ViewOffset a tenth at a time, and pulls it back when the first or last button passes the centre
 * slot. Draw then walks only the buttons near the view, shrinking and fading those close to either
 * edge. Selected accepts only added buttons, so Init, which positions the view on the selection,
 * belongs after AddButton.
 */
namespace GUIEngine
{
	public class GUIScrollingList : GUIContainer
	{
		/// <summary>
		/// X offset for the next added button. After n buttons it equals n button widths, which is
		/// the strip length that Update uses for the right-hand limit.
		/// </summary>
		private float m_rightEdgeOffset = 0.0f;
		private float m_viewOffset = 0.0f;
		private GUIScrollingListButton m_selected;
		private float m_buttonsPerScreen;
		public float NearEdgeThreshold = 1.0f / 6.0f;
		public float NearEdgeStrength = 4.0f;
		private float m_initialDragPosition = 0.0f;
		private float m_currentDragPosition = 0.0f;
		private float m_translationDelta = 0.0f;
		/// <summary>
		/// Scroll distance still to be applied. Update moves m_inertia (10%) of it each frame, so
		/// 100 pending moves 10, then 9, then 8.1, easing to a stop.
		/// </summary>
		private float m_accTranslationDelta = 0.0f;
		private float m_inertia = 0.1f;

		public GUIScrollingList() : this(3.6f)
		{
		}

		public GUIScrollingList(float _buttonsPerScreen)
		{
			m_buttonsPerScreen = _buttonsPerScreen;
		}

		public GUIScrollingList(System.UIntPtr dummy) : base(dummy)
		{
		}

		private float m_frameLeftEdge
		{
			get {
				return Position.x - ViewOffset;
			}
		}

		/// <summary>
		/// The setter mirrors the value into AOffset so the layout moves. A button at index i sits
		/// i button widths plus this value from the frame's left edge.
		/// </summary>
		public float ViewOffset
		{
			get { return m_viewOffset; }
			private set {
				m_viewOffset = value;
				AOffset = new UnityEngine.Vector2(m_viewOffset, 0.0f);
			}
		}

		public GUIScrollingListButton Selected
		{
			get { return m_selected; }
			set { if (Children.Contains(value))
				{
					m_selected = value;
				}
			}
		}

		/// <summary>
		/// Left-edge position that centres one button in the frame: with a 360 wide frame and 100
		/// wide buttons, 180 - 50 = 130.
		/// </summary>
		private float m_centreOffset
		{
			get {
				return Size.x / 2.0f - m_buttonSize.x / 2.0f;
			}
		}

		public float FarLeftOffset
		{
			get {
				return (0 == Children.Count) ? 0.0f : Children[0].Position.x + m_buttonSize.x * 0.5f - (UnityEngine.Screen.width - Size.x) * 0.5f;
			}
		}

		public float FarRightOffset
		{
			get {
				return (0 == Children.Count) ? 0.0f : Children[Children.Count - 1].Position.x + 3.0f * m_buttonSize.x * 0.5f - Size.x - (UnityEngine.Screen.width - Size.x) * 0.5f;
			}
		}

		/// <summary>
		/// Width is the frame width divided by m_buttonsPerScreen (360 / 3.6 = 100); height is the
		/// full frame height.
		/// </summary>
		private UnityEngine.Vector2 m_buttonSize
		{
			get { return new UnityEngine.Vector2(Size.x / m_buttonsPerScreen, Size.y); }
		}

		/// <summary>
		/// Every child is hidden so that Draw reveals only the buttons in the frame, and plays its
		/// fade-out sound only for buttons it had shown.
		/// </summary>
		public void Init()
		{
			if (null != Selected)
			{
				ViewOffset = (m_centreOffset - Selected.Position.x) + Selected.AWidth * 0.25f;
			}
			else
			{
				ViewOffset = m_centreOffset;
			}

			foreach (GUIObject child in Children)
			{
				child.Visible = false;
			}
		}

		/// <summary>
		/// Size is set before BuildLayout because the button splits its areas from that size.
		/// </summary>
		public void AddButton(GUIScrollingListButton _button)
		{
			_button.ASize = m_buttonSize;
			Layout.Add(_button, GUILocation.CentreLeft, new UnityEngine.Vector2(m_rightEdgeOffset, 0.0f));
			_button.BuildLayout();
			_button.ButtonReleased += CentreOn;
			m_rightEdgeOffset += m_buttonSize.x;
		}

		public void AddButtons(GUIScrollingListButton[] _buttons)
		{
			foreach (GUIScrollingListButton button in _buttons)
			{
				AddButton(button);
			}
		}

		public void CentreOn(object _s, GUIButton.ButtonEventArgs _args)
		{
			if (null == _args)
			{
				// Reset click.
				m_accTranslationDelta = 0.0f;
				return;
			}

			GUIScrollingListButton button = (GUIScrollingListButton)_s;
			// Only a tap moves the view. The pending scroll is set so ViewOffset ends at
			// m_centreOffset minus the button's AOffset.x: with centre 130, a button at 300 and
			// the view at 130, pending becomes -300, the view ends at -170, and the button's left
			// edge lands at 130.
			if (_args.InputContext.GUITouch.LastMoveVector.sqrMagnitude < button.MaxPressMovementSquared)
			{
				m_accTranslationDelta = -(ViewOffset - (m_centreOffset - button.AOffset.x));
			}
		}

		public void ScrollRight()
		{
			// Replaces rather than adds to any pending scroll; a negative value slides the strip
			// left by one button.
			m_accTranslationDelta = -m_buttonSize.x;
		}

		public void ScrollLeft()
		{
			m_accTranslationDelta = +m_buttonSize.x;
		}

		public override bool HandleInput(GUIInputContext _context)
		{
			if (false == Interactive || null == _context.GUITouch)
				return false;

			bool result = false;
			// Handle input for the scrolling list.
			UnityEngine.Vector2 filteredTouchPosition = _context.GUITouch.UnfilteredTouchPosition;
			// Touches anywhere along x are taken, as long as they fall in the frame's vertical
			// band.
			if (GUITouchState.Nothing != _context.TouchState && // Avoid any unnecessary processing.
				filteredTouchPosition.y >= InputRect.Top &&
				filteredTouchPosition.y <= InputRect.Bottom)
			{
				switch(_context.TouchState)
				{
				case GUITouchState.NewPress:
					_context.CaptureTouch();
					m_initialDragPosition = filteredTouchPosition.x;
					break;
				case GUITouchState.MoveOrHold:
					m_currentDragPosition = filteredTouchPosition.x;
					// Each sample adds the x change since the previous one and becomes the new
					// baseline, so a 50 pixel drag adds 50 however many frames it spans.
					m_accTranslationDelta += m_currentDragPosition - m_initialDragPosition;
					m_initialDragPosition = m_currentDragPosition;
					break;
				case GUITouchState.Release:
						// Dragless release.
					break;
				}

				result = true;
			}

			bool gotInput = false;
			int childCount = Children.Count;
			// Children are tried from last to first, and the first that accepts ends the loop.
			for (int childIdx = childCount - 1; childIdx >= 0; --childIdx)
			{
				gotInput = Children[childIdx].HandleInput(_context);
				if (gotInput)
					break;
			}

			return result || gotInput;
		}

		public override void Update(GUIUpdateContext _context)
		{
			// Lerp clamps its factor at 1, so with 100 wide buttons an overshoot of 20 blends 20%
			// of the way, while an overshoot of 100 or more sets the pending scroll to exactly
			// -overshoot.
			if (ViewOffset > m_centreOffset)
			{
				float offset = (ViewOffset - m_centreOffset);
				m_accTranslationDelta = UnityEngine.Mathf.Lerp(
					m_accTranslationDelta, // Start at the current translation delta that has accumulated.
					-offset, // End with an offset that will stop this object past its edge.
					offset / m_buttonSize.x); // The less we're past the edge, the less we want to push ourselves back.
			}
			else if (ViewOffset + m_rightEdgeOffset < m_centreOffset + m_buttonSize.x)
			{
				// Reached when the strip's right end has passed left of the centre slot's right
				// edge, meaning the last button went past centre; the push is positive.
				float offset = (m_centreOffset + m_buttonSize.x) - (ViewOffset + m_rightEdgeOffset);
				m_accTranslationDelta = UnityEngine.Mathf.Lerp(
					m_accTranslationDelta,
					+offset,
					offset / m_buttonSize.x);
			}

			m_translationDelta = m_accTranslationDelta * m_inertia;
			m_accTranslationDelta -= m_translationDelta;

			// Steps of 0.01 or less are not applied, but the pending distance still shrinks, so
			// the scroll settles instead of creeping.
			if (System.Math.Abs(m_translationDelta) > 0.01)
			{
				ViewOffset += m_translationDelta;
			}

			base.Update(_context);
		}

		public override void Draw(GUIRenderContext _context)
		{
			if (false == Visible)
			{
				return;
			}
			// Dirty state is read before CalcScreenTransform runs. When it is set, each drawn
			// button is marked dirty and the legend is refreshed after the loop.
			bool thisIsDirty = Dirty || LocalTransform.IsDirty() || ScreenTransform.IsDirty();
			CalcScreenTransform(_context);

			float frameWidth = Size.x;
			float nearEdgeThreshold = frameWidth * NearEdgeThreshold;

			// Example: frame 360, buttons 100, centre 130, view -470 gives floor((470 - 130) /
			// 100) = 3, and the range runs to 3 + ceil(5.6) = 9, capped at the child count. The
			// start can be early: button 3 ends at -70, and it gets zero strength below.
			int firstVisible = System.Math.Max((int)System.Math.Floor((-ViewOffset - m_centreOffset) / m_buttonSize.x), 0);
			int maxVisible = System.Math.Min(firstVisible + (int)System.Math.Ceiling(m_buttonsPerScreen + 2.0f), Children.Count);
			for (int childIdx = firstVisible; childIdx < maxVisible; ++childIdx)
			{
				GUIObject child = Children[childIdx];

				float leftEdge = m_buttonSize.x * childIdx + Position.x - m_frameLeftEdge;
				float midPoint = leftEdge + child.Size.x * 0.5f;
				float strength;
				// Near an edge, the midpoint's fraction of the band is raised to NearEdgeStrength.
				// With a 60 wide band, a midpoint 30 in gives 0.5^4 = 0.0625; past the edge, Lerp
				// clamps to 0.
				if (midPoint < nearEdgeThreshold)
				{
					strength = UnityEngine.Mathf.Pow(UnityEngine.Mathf.Lerp(0.0f, 1.0f, midPoint / nearEdgeThreshold), NearEdgeStrength);
				}
				else if (midPoint > frameWidth - nearEdgeThreshold)
				{
					strength = UnityEngine.Mathf.Pow(UnityEngine.Mathf.Lerp(0.0f, 1.0f, (frameWidth - midPoint) / nearEdgeThreshold), NearEdgeStrength);
				}
				else
				{
					strength = 1.0f;
				}

				if (strength > 0.01f)
				{
					if (thisIsDirty)
					{
						// Mark children dirty.
						Children[childIdx].Dirty = true;
					}

					child.Visible = true;
					child.Interactive = true;

					// The child's transform is scaled and faded for this draw only. It is restored
					// afterwards so that alpha does not compound from frame to frame.
					GUITransform backupScale = GUITransform.Acquire();
					GUITransform childTransform = child.LocalTransform;
					backupScale.Copy(childTransform);

					if (System.Math.Abs(1.0f - strength) > 0.01f)
					{
						childTransform.m_alpha *= strength;
						childTransform.alphaDirty = true;
					}
					if (childTransform.m_scale.x != strength || childTransform.m_scale.y != strength)
					{
						childTransform.m_scale.x = childTransform.m_scale.y = strength;
						childTransform.scaleDirty = true;
					}

					GUITransform backup = GUITransform.Acquire();
					backup.Copy(_context.Transform);

					backup.Clean();
					GUITransform.Combine(_context.Transform, _context.Transform, LocalTransform);

					child.Draw(_context);

					_context.Transform.Copy(backup);

					GUITransform.Release(backup);

					childTransform.Copy(backupScale);
					GUITransform.Release(backupScale);
				}
				else
				{
					// The sound plays only on the frame that a shown button disappears.
					if (child.Visible)
					{
						FrontEnd.GUI.PlayOneShot(FrontEnd.GUISounds.MushroomOut);
					}
					child.Visible = false;
					child.Interactive = false;
				}
			}
			if (thisIsDirty)
			{
				SetLegend();
			}
		}
	}
}
