namespace GUIEngine
{
	// A screen whose content fades in and out with its transition.
	public class GUIFadeInOutScreen : GUIScreen
	{
		public const float DefaultTransitionDuration = 0.5f;

		public GUIFadeInOutScreen(string _name, GUIRectangle _bounds) : base(_name, _bounds)
		{
			SetTransitionDurations(DefaultTransitionDuration);
		}

		public GUIFadeInOutScreen(System.UIntPtr dummy) : base(dummy)
		{
		}

		public override void Draw(GUIRenderContext _context)
		{
			Root.Alpha = TransitionPhase;
			base.Draw(_context);
		}
	}
}
