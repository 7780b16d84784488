using UnityEngine;

namespace GUIEngine
{
	// A screen is an effect: the screen manager steps its state (Hidden, Inbound, Shown, Outbound)
	// and the screen's hooks run from GUIEffect as the state changes.
	public class GUIScreen : GUIEffect
	{
		public string Name { get; protected set; }
		public GUIContainer Root;
		public GUIScreenManager ScreenManager { get; internal set; }
		public bool WantsNullInputs;
		public bool IsPopup { get; internal set; }
		public bool Initialised { get; internal set; }

		public GUIScreen(string _name, GUIRectangle _bounds)
		{
			Name = _name;
			Root = new GUIContainer(_bounds);
			screenSpecial = this;
			FrontEnd.GUI.OnScreenSizeChanged += HandleScreenResize;
		}

		public GUIScreen(System.UIntPtr dummy)
		{
		}

		public void Add(GUIObject _object, Vector2 _position) { Root.Add(_object, _position); }
		public void Remove(GUIObject _object) { Root.Remove(_object); }

		// Builds the screen's content; the manager calls it before the first show after a Clear.
		public virtual void Init() { Initialised = true; }

		public virtual void Clear()
		{
			Root.Clear();
			Initialised = false;
		}

		public virtual bool IsFullyObscuring() { return true; }

		public virtual void BackButtonPressed() {}

		public override void Update(GUIUpdateContext _context) { Root.Update(_context); }

		public virtual void Draw(GUIRenderContext _context) { Root.Draw(_context); }

		public virtual void HandleInput(GUIInputContext _context) { Root.HandleInput(_context); }

		protected virtual void HandleScreenResize(GUIRectangle _newBounds)
		{
			Clear();
			Root = new GUIContainer(_newBounds);
			if (State != GUIEffectState.Hidden)
			{
				Init();
				Initialised = true;
			}
		}

		public override string ToString() { return Name; }
	}
}
