using System;
using System.Collections.Generic;

namespace GUIEngine
{
	// Keeps the registered screens and the show stack: the top of the stack is the active screen and
	// takes the input; screens under a popup stay shown (drawn, not updated); screens being shown or
	// hidden are stepped and drawn until they are hidden.
	public class GUIScreenManager
	{
		public enum ShowType
		{
			Nothing,
			ShowAsPopup
		}

		public Stack<GUIScreen> showStack = new Stack<GUIScreen>();
		public ShowType nextShowType = ShowType.Nothing;
		public bool InhibitInput;
		public bool ForceInhibitInput;
		public event Action OnScreenChanged;

		GUIManager m_manager;
		List<GUIScreen> m_screens = new List<GUIScreen>();
		List<GUIScreen> m_live = new List<GUIScreen>();	// not hidden, bottom first

		public GUIScreenManager(GUIManager _manager)
		{
			m_manager = _manager;
			FrontEnd.GUI.OnBackButtonPressed += BackButtonPressed;
		}

		public GUIScreen ActiveScreen
		{
			get { return showStack.Count > 0 ? showStack.Peek() : null; }
		}

		public bool InputAllowed
		{
			get { return !InhibitInput && !ForceInhibitInput; }
		}

		public void AddScreen(GUIScreen _screen)
		{
			_screen.ScreenManager = this;
			if (!m_screens.Contains(_screen))
				m_screens.Add(_screen);
		}

		public GUIScreen GetScreen(string _name)
		{
			return m_screens.Find(s => s.Name == _name);
		}

		public void ShowScreenAsRoot(string _name) { ShowScreenAsRoot(GetScreen(_name)); }

		public void ShowScreen(GUIScreen _screen)
		{
			if (nextShowType == ShowType.ShowAsPopup)
			{
				nextShowType = ShowType.Nothing;
				ShowScreenAsPopup(_screen);
				return;
			}
			Push(_screen, false);
		}

		public void ShowScreenAsPopup(GUIScreen _screen)
		{
			Push(_screen, true);
		}

		// Shows the screen in place of the active one.
		public void ShowScreenNoPush(GUIScreen _screen)
		{
			if (_screen == null || _screen == ActiveScreen)
				return;
			if (showStack.Count > 0)
				showStack.Pop().Hide();
			Push(_screen, false);
		}

		// Shows the screen alone on the stack.
		public void ShowScreenAsRoot(GUIScreen _screen)
		{
			if (_screen == null || (showStack.Count == 1 && showStack.Peek() == _screen))
				return;
			while (showStack.Count > 0)
			{
				GUIScreen screen = showStack.Pop();
				if (screen != _screen)
					screen.Hide();
			}
			Push(_screen, false);
		}

		public void UnshowScreen()
		{
			if (showStack.Count == 0)
				return;
			showStack.Pop().Hide();
			Reveal();
		}

		// Unshows the screens above the given one; nothing if it is not on the stack.
		public void UnshowScreenTo(GUIScreen _screen)
		{
			if (!showStack.Contains(_screen) || ActiveScreen == _screen)
				return;
			while (ActiveScreen != _screen)
				showStack.Pop().Hide();
			Reveal();
		}

		// Drops every screen at once and clears them, so that each is built again when next shown.
		public void FlushScreens()
		{
			showStack.Clear();
			m_live.Clear();
			foreach (GUIScreen screen in m_screens)
			{
				screen.Clear();
				screen.State = GUIEffectState.Hidden;
				screen.TransitionPhase = 0.0f;
			}
			InhibitInput = false;
		}

		void Push(GUIScreen _screen, bool _popup)
		{
			if (_screen == null || _screen == ActiveScreen)
				return;
			GUIScreen below = ActiveScreen;
			if (showStack.Contains(_screen))
			{
				List<GUIScreen> rest = new List<GUIScreen>(showStack);
				rest.Remove(_screen);
				rest.Reverse();
				showStack = new Stack<GUIScreen>(rest);
			}
			if (below != null && !_popup)
			{
				foreach (GUIScreen screen in showStack)		// the active screen and the popups' screen under them
				{
					screen.Hide();
					if (!screen.IsPopup)
						break;
				}
			}
			_screen.IsPopup = _popup;
			showStack.Push(_screen);
			Begin(_screen);
			Changed();
		}

		// After a pop: the new active screen (and, under a popup, the screens down to the first full one)
		// come back if they had been hidden.
		void Reveal()
		{
			List<GUIScreen> shown = new List<GUIScreen>();
			foreach (GUIScreen screen in showStack)
			{
				shown.Insert(0, screen);
				if (!screen.IsPopup)
					break;
			}
			foreach (GUIScreen screen in shown)
				Begin(screen);
			Changed();
		}

		void Begin(GUIScreen _screen)
		{
			if (!_screen.Initialised)
			{
				_screen.Init();
				_screen.Initialised = true;
			}
			m_live.Remove(_screen);
			m_live.Add(_screen);
			if (_screen.State == GUIEffectState.Hidden || _screen.State == GUIEffectState.Outbound)
			{
				InhibitInput = true;	// until the screen's inbound ends
				_screen.Show();
			}
		}

		void Changed()
		{
			if (OnScreenChanged != null && ActiveScreen != null)
				OnScreenChanged();
		}

		void BackButtonPressed()
		{
			GUIScreen screen = ActiveScreen;
			if (screen != null && InputAllowed && screen.State == GUIEffectState.Shown)
				screen.BackButtonPressed();
		}

		public void Update(GUIUpdateContext _context)
		{
			// each live screen once, those shown by another's update too (they are drawn this frame)
			List<GUIScreen> updated = new List<GUIScreen>();
			for (GUIScreen screen; (screen = m_live.Find(s => !updated.Contains(s))) != null; )
			{
				updated.Add(screen);
				// a shown screen under a popup waits until the popup is gone
				if (screen.State == GUIEffectState.Shown && screen != ActiveScreen && showStack.Contains(screen))
					continue;
				screen.UpdateEffect(_context);
			}
			m_live.RemoveAll(s => s.State == GUIEffectState.Hidden);
		}

		public void Draw(GUIRenderContext _context)
		{
			int first = 0;
			for (int i = m_live.Count - 1; i >= 0; i--)
			{
				if (m_live[i].State == GUIEffectState.Shown && m_live[i].IsFullyObscuring())
				{
					first = i;
					break;
				}
			}
			for (int i = first; i < m_live.Count; i++)
			{
				_context.Transform.Reset();
				m_live[i].Draw(_context);
			}
		}

		public void HandleInput(GUIInputContext _context)
		{
			GUIScreen screen = ActiveScreen;
			if (screen == null || !InputAllowed || screen.State == GUIEffectState.Outbound || screen.State == GUIEffectState.Hidden)
				return;
			if (_context.TouchState != GUITouchState.Nothing || screen.WantsNullInputs)
				screen.HandleInput(_context);
		}
	}
}
