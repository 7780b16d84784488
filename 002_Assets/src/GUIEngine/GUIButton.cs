using System;
using UnityEngine;

namespace GUIEngine
{
	// A press inside the button, then a release inside it, fires ButtonReleased; moving off and
	// back on while pressed toggles Held (ButtonUnheld / ButtonHeld).
	public class GUIButton : GUIContainer
	{
		public delegate void ButtonEventHandler(object _sender, ButtonEventArgs _args);

		public class ButtonEventArgs : EventArgs
		{
			public GUIInputContext InputContext;

			public ButtonEventArgs(GUIInputContext _context)
			{
				InputContext = _context;
			}
		}

		public event ButtonEventHandler ButtonPressed;
		public event ButtonEventHandler ButtonReleased;
		public event ButtonEventHandler ButtonHeld;
		public event ButtonEventHandler ButtonUnheld;

		public bool Pressed;
		public bool Held;
		public bool Released;
		public int PressCount;
		public bool isDisabledByTutorial;
		public GUIObject buddy;		// drawn pressed along with the button

		static readonly Vector2 HeldScale = new Vector2(0.95f, 0.95f);

		public GUIButton()
		{
		}

		public GUIButton(GUIImage _background, GUIText _legend) : base(_background, _legend)
		{
		}

		public GUIButton(System.UIntPtr dummy) : base(dummy)
		{
		}

		public virtual void Activate()
		{
			Interactive = true;
		}

		public virtual void Deactivate()
		{
			if (Pressed)
				SetHeld(false, null);
			Pressed = false;
			Interactive = false;
		}

		// Does what a release on the button does (the back key uses it).
		public void SimulateRelease()
		{
			if (!Visible || !Interactive)
				return;
			Pressed = Held = false;
			Released = true;
			Fire(ButtonReleased, null);
		}

		public override bool HandleInput(GUIInputContext _context)
		{
			// The button that the tutorial's breadcrumb points at takes the touch even while the screen keeps it inactive.
			if (!Visible || !Active || (!Interactive && !(GameCodeShared.GameState.Store != null && GameCodeShared.Tutorial.isButtonBreadcrumbed(Name))) || _context.GUITouch == null)
				return false;

			bool inside = InputRect.Contains(_context.GUITouch.TouchPosition);
			switch (_context.TouchState)
			{
				case GUITouchState.NewPress:
					if (!inside)
						return false;
					_context.CaptureTouch();
					Pressed = true;
					Released = false;
					PressCount = 1;
					Fire(ButtonPressed, _context);
					SetHeld(true, _context);
					return true;

				case GUITouchState.MoveOrHold:
					if (!Pressed)
						return false;
					_context.CaptureTouch();
					PressCount++;
					if (inside != Held)
						SetHeld(inside, _context);
					return true;

				case GUITouchState.Release:
					if (!Pressed)
						return false;
					Pressed = false;
					PressCount = 0;
					if (Held)
						SetHeld(false, _context);
					if (inside)
					{
						Released = true;
						if (GameCodeShared.GameState.Store != null)
							GameCodeShared.Tutorial.HandleInputForButton(Name);
						Fire(ButtonReleased, _context);
					}
					return true;
			}
			return false;
		}

		void SetHeld(bool _held, GUIInputContext _context)
		{
			Held = _held;
			Scale = _held ? HeldScale : Vector2.one;
			if (buddy != null)
				buddy.Scale = Scale;
			Fire(_held ? ButtonHeld : ButtonUnheld, _context);
		}

		void Fire(ButtonEventHandler _handler, GUIInputContext _context)
		{
			if (_handler != null)
				_handler(this, new ButtonEventArgs(_context));
		}
	}
}
