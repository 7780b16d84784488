/*
 * Each update, once Delay has counted down with the banner kept invisible, Age grows by the frame
 * time and AOffset.y falls by VSpeed per second. Alpha ramps through the fade windows until Age
 * reaches LifeTime.
 */
using UnityEngine;

namespace GUIEngine
{
	// A container that lives for LifeTime seconds: it fades in over FadeIn, out over the last FadeOut,
	// then dies (is detached). A touch on it ends it early unless KeepOnTouch or it lives forever (a HUD panel).
	public class GUIBanner : GUIContainer
	{
		public float LifeTime = GUIEffect.Forever;
		public float Age;
		public float FadeIn = 0.25f;
		public float FadeOut = 0.25f;
		public bool KeepOnTouch;
		public float VSpeed;
		public float Delay;

		public GUIBanner()
		{
		}

		public GUIBanner(System.UIntPtr dummy) : base(dummy)
		{
		}

		public GUIBanner(GUIImage _background, GUIText _legend) : base(_background, _legend)
		{
		}

		public GUIBanner(GUIImage _background, GUIText _legend, float _lifeTime) : base(_background, _legend)
		{
			LifeTime = _lifeTime;
		}

		public GUIBanner(Vector2 _size, GUIImage _background, GUIText _legend) : base(_background, _legend)
		{
			ASize = _size;
		}

		public override void Update(GUIUpdateContext _context)
		{
			base.Update(_context);
			if (!Active)
				return;
			if (Delay > 0.0f)
			{
				Delay -= _context.FrameTime;
				Alpha = 0.0f;
				return;
			}
			Age += _context.FrameTime;
			AOffset = new Vector2(AOffset.x, AOffset.y - VSpeed * _context.FrameTime);
			if (Age >= LifeTime)
			{
				Die();
				return;
			}
			float alpha = 1.0f;
			// With LifeTime 2 and both fades 0.25, alpha is 0.4 at Age 0.1, 1 from 0.25 to 1.75,
			// and 0.6 at Age 1.85.
			if (FadeIn > 0.0f && Age < FadeIn)
				alpha = Age / FadeIn;
			else if (FadeOut > 0.0f && Age > LifeTime - FadeOut)
				alpha = (LifeTime - Age) / FadeOut;
			Alpha = Mathf.Clamp01(alpha);
		}

		public override bool HandleInput(GUIInputContext _context)
		{
			bool handled = base.HandleInput(_context);
			if (!KeepOnTouch && LifeTime != GUIEffect.Forever && !handled && Active && _context.TouchState == GUITouchState.NewPress && InputRect.Contains(_context.GUITouch.TouchPosition))
			{
				// A touch moves Age to the start of the fade-out, so the banner still fades rather
				// than vanishing. Max keeps a banner that is already fading from going back.
				Age = Mathf.Max(Age, LifeTime - FadeOut);
				handled = true;
			}
			return handled;
		}

		public string Text
		{
			get { return Legend == null ? null : Legend.Text; }
			set { Legend.Text = value; }
		}

		public virtual void Die()
		{
			Detach();
		}
	}
}
