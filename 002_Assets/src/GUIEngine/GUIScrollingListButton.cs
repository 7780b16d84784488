/*
 * Builds a list button from a padded background area that is split into an icon part and a label
 * part, with an optional star or medal marker at its top right. BuildLayout assembles these from
 * the current Icon, Label, background and marker, so changes made through isSelected, New or
 * AddMedalMarker appear only when it runs again. HandleInput marks a press as dragged when the
 * touch moves too far or is held past half a second. For dragged releases, the wrapper installed
 * by Action skips the sound and the callback. Buttons order by elementId.
 */
namespace GUIEngine
{
	public class GUIScrollingListButton : GUIButton, System.IComparable
	{
		/// <summary>
		/// Fractions used by BuildLayout: the icon part gets 0.7 in the vertical split, and the
		/// label part gets 0.3 in the side split.
		/// </summary>
		const float m_iconFractionalHeight = 0.7f;
		const float m_sideLabelFractionalWidth = 0.3f;
		/// <summary>
		/// Shared by every button; passed to Icon.AFit.
		/// </summary>
		static public float iconAspectRatio = 1.0f;

		protected GUIContainer buttonArea;
		protected GUIContainer iconArea;
		protected GUIContainer labelArea;

		private GUIImage m_icon;
		private GUIText m_label;

		public string ButtonImageName = "GUI_iconbutton";
		public string ButtomImageHighlightedName = "GUI_iconbutton_highlight";

		public bool UseSideLabel = false;

		public bool Dragged = false;
		private GUIButton.ButtonEventHandler m_action;

		protected GUIImageFramed buttonAreaBackground;

		public int elementId = 0;

		public GUIScrollingListButton(GUIButton.ButtonEventHandler _action)
			: this(_action, null, null)
		{
		}

		public GUIScrollingListButton(GUIButton.ButtonEventHandler _action, GUIText _label, GUIImage _icon)
			: this(_action, _label, _icon, 0)
		{
		}

		/// <summary>
		/// Null arguments leave Action, Label or Icon unset. The id doubles as Name, and
		/// PaddingScale 0.9 makes the background area 90% of the button each way.
		/// </summary>
		public GUIScrollingListButton(GUIButton.ButtonEventHandler _action, GUIText _label, GUIImage _icon, int _id)
		{
			if (null != _action)
				Action = _action;
			if (null != _label)
				Label = _label;
			if (null != _icon)
				Icon = _icon;
			elementId = _id;
			Name = elementId.ToString();
			PaddingScale = new UnityEngine.Vector2(0.9f, 0.9f);
		}

		public GUIScrollingListButton(System.UIntPtr dummy) : base(dummy)
		{
		}

		/// <summary>
		/// Orders by elementId alone, so two distinct buttons with equal ids compare as 0.
		/// </summary>
		int System.IComparable.CompareTo(object _o)
		{
			if (this == _o)
				return 0;

			GUIScrollingListButton element = (GUIScrollingListButton)_o;
			int result = (elementId > element.elementId) ? 1
				: ((elementId < element.elementId) ? -1 : 0);

			return result;
		}

		public GUIImage Icon
		{
			get { return m_icon; }
			// The old icon is detached; the new one is attached only when BuildLayout runs.
			set { if (null != m_icon)
					m_icon.Detach();
				m_icon = value; }
		}

		public GUIText Label
		{
			get { return m_label; }
			set { if (null != m_label)
					m_label.Detach();
				m_label = value; }
		}

		public float MaxPressMovementSquared
		{
			// Width squared times 0.1: a 100 wide button gives 1000, about 31.6 pixels of
			// movement. The list's CentreOn uses the same threshold.
			get { return Size.x * Size.x * 0.1f; }
		}

		public GUIButton.ButtonEventHandler Action
		{
			get { return m_action; }
			set {
				// The previous wrapper is unsubscribed first, so only one is attached at a time.
				// The getter returns the wrapper, not the handler passed in.
				ButtonReleased -= m_action;
				m_action = (object _s, GUIButton.ButtonEventArgs _args) =>
				{
					if(!Dragged)
					{
			 			FrontEnd.GUI.PlayOneShot(FrontEnd.GUISounds.ButtonBleep);
						value(_s, _args);
					}
				};
				ButtonReleased += m_action;
			}
		}

		public virtual bool isSelected
		{
			set{
				if (value)
				{				
					// Only picks the background; it shows on the next BuildLayout.
					buttonAreaBackground = new GUIImageFramed(Rendering.ResTexture2D.Get(ButtomImageHighlightedName),14,22);
				}
				else
				{
					buttonAreaBackground = new GUIImageFramed(Rendering.ResTexture2D.Get(ButtonImageName),14,22);
				}
			}			
		}
		
		public override bool HandleInput(GUIInputContext _context)
		{
			if (Interactive)
			{
				// Dragged stays set until Update sees the button no longer pressed.
				GestureLib.GestureState gestureState = _context.GUITouch;
				if (gestureState.LastMoveVector.sqrMagnitude > MaxPressMovementSquared ||
					gestureState.TouchDuration > 0.5f)
				{
					Dragged = true;
				}
			}

			bool result = base.HandleInput(_context);
			if (result && _context.TouchState == GUITouchState.Release)
			{
				Pressed = false;
			}
			return result;
		}

		public override void Update(GUIUpdateContext _context)
		{
			if (Interactive && !Pressed && Dragged)
			{
				Dragged = false;
			}
			base.Update(_context);
		}

		public UnityEngine.Vector2 PaddingScale
		{
			get { return m_paddingScale; }
			set { m_paddingScale = value; }
		}

		public bool New
		{
			get {
				return m_new;
			}
			set {
				m_new = value;
				if (m_new)
				{
					AddNewMarker();
				}
				else
				{
					RemoveNewMarker();
				}
			}
		}
		public void AddMedalMarker(GameCodeShared.ChallengeHistory.Medal _medal)
		{
			// Gold and Completed share a texture, and unlisted values leave no marker; the scale
			// is a half either way.
			RemoveNewMarker();
			switch(_medal)
			{
			case GameCodeShared.ChallengeHistory.Medal.Bronze:
				m_newMarker = new GUIImage(Rendering.ResTexture2D.Get("GUI_CertificateAward_Bronze"));
				break;
			case GameCodeShared.ChallengeHistory.Medal.Silver:
					m_newMarker = new GUIImage(Rendering.ResTexture2D.Get("GUI_CertificateAward_Silver"));
				break;
			case GameCodeShared.ChallengeHistory.Medal.Gold:
			case GameCodeShared.ChallengeHistory.Medal.Completed:
					m_newMarker = new GUIImage(Rendering.ResTexture2D.Get("GUI_CertificateAward_Gold"));
				break;
			default:
				break;
			}

			m_medalScale = 0.5f;
		}
		private void AddNewMarker()
		{
			m_newMarker = new GUIImage(Rendering.ResTexture2D.Get("GUI_icon_star"));
			m_medalScale = 0.25f;
		}
		private void RemoveNewMarker()
		{
			if (m_newMarker != null)
			{
				m_newMarker.Detach();
				m_newMarker = null;
			}
		}
		protected GUIImage m_newMarker;

		private UnityEngine.Vector2 m_paddingScale;
		private bool m_new;
		protected float m_medalScale;

		public virtual void BuildLayout()
		{
			// Icon and Label must be set first, since both are dereferenced.
			Clear();

			buttonArea = new GUIContainer();
			buttonArea.RSize = PaddingScale;
			buttonArea.Background = buttonAreaBackground;
			Layout.Add(buttonArea, GUILocation.Centre);

			if (UseSideLabel)
			{
				GUIContainer.PartitionHorizontally(ref buttonArea, m_sideLabelFractionalWidth, out labelArea, out iconArea);
			}
			else
			{
				GUIContainer.PartitionVertically(ref buttonArea, m_iconFractionalHeight, out iconArea, out labelArea);
			}

			iconArea.Clear();
			Icon.AFit(iconArea.Size.x, iconArea.Size.y, iconAspectRatio);
			iconArea.Layout.Add(Icon, GUILocation.Centre, UseSideLabel ? new UnityEngine.Vector2(iconArea.Size.x * -0.075f, 0.0f) : UnityEngine.Vector2.zero);

			labelArea.Clear();
			UnityEngine.Vector2 labelOffset;
			if (UseSideLabel)
			{
				Label.RotationAngle = 3 * UnityEngine.Mathf.PI / 2.0f; // 270 degrees.
				// Rotated a quarter turn, the label's width runs along the area's height, so it is
				// fitted to 80% of the area with its sides swapped.
				if (Label.Size.x > 0.8f * labelArea.Size.y || Label.Size.y  > 0.8f * labelArea.Size.x)
				{
					Label.AFit(0.8f * new UnityEngine.Vector2(labelArea.Size.y, labelArea.Size.x));
				}
				labelOffset = new UnityEngine.Vector2(-labelArea.Size.x * 0.08f, 0.0f);
			}
			else
			{
				// The label is only ever shrunk, to 90% of the area, and never enlarged.
				if (Label.Size.x > 0.9f * labelArea.Size.x || Label.Size.y  > 0.9f * labelArea.Size.y)
				{
					Label.AFit(0.9f * labelArea.Size);
				}
				labelOffset = UnityEngine.Vector2.zero;
			}
			labelArea.Layout.Add(Label, GUILocation.Centre, labelOffset);

			// The marker's width is m_medalScale of the button area's width, for example 0.25 for
			// the star.
			if(m_newMarker != null)
			{
				m_newMarker.Detach();			
				m_newMarker.AWidth = buttonArea.Size.x * m_medalScale;
				// Need to offset by (m_newMarker.Size.x * 0.5f) and (m_newMarker.Size.y * 0.5f) multiply by magic number 0.25 to compensate for the bug
				buttonArea.Layout.Add(m_newMarker, GUILocation.TopRight, new UnityEngine.Vector2(m_newMarker.Size.x * 0.25f  , m_newMarker.Size.y * -0.25f));
			}
		}
	}
}
