/*
 * Builds a push button whose background swaps to a highlight image while it is held and which
 * plays a sound on release. Every constructor except the pointer one subscribes the three handlers
 * to the base button's held, unheld and released events. BackgroundImg and HighlightImg are shared
 * between the constructors and handlers. When an image is not supplied, the framed GUI defaults
 * are used, but the icon-only constructors leave both null.
 */
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	public class StandardButton : GUIButton
	{
		public GUIImage BackgroundImg;

		public GUIImage HighlightImg;

		public GUIImage IconImg;

		public AudioClip ReleasedSound;

		/// <summary>
		/// Square side is one sixth of the GUI height; a 600-high GUI gives 100 by 100.
		/// </summary>
		public static Vector2 DefaultSize
		{
			get
			{
				float side = GUI.Bounds.Height / 6f;
				return new Vector2(side, side);
			}
		}

		public StandardButton()
		{
			BackgroundImg = new GUIImageFramed(GUI.ButtonBackground);
			HighlightImg = new GUIImageFramed(GUI.ButtonBackgroundHighlight);
			base.Background = BackgroundImg;
			ButtonHeld += HeldHandler;
			ButtonUnheld += UnheldHandler;
			ButtonReleased += ReleasedHandler;
		}

		/// <summary>
		/// Only forwards to the base; no images are set and no handlers are subscribed, so this
		/// class adds no highlight or release sound.
		/// </summary>
		public StandardButton(System.UIntPtr dummy) : base(dummy)
		{
		}

		public StandardButton(string _legend)
			: this()
		{
			base.Legend = new GUIText(GUIFonts.Medium, _legend);
		}

		/// <summary>
		/// Supplied images are copied into new GUIImage objects, and null falls back to the framed
		/// defaults.
		/// </summary>
		public StandardButton(GUIImage _background, GUIImage _highlight)
		{
			if (_background != null)
			{
				BackgroundImg = new GUIImage(_background);
			}
			else
			{
				BackgroundImg = new GUIImageFramed(GUI.ButtonBackground);
			}
			if (_highlight != null)
			{
				HighlightImg = new GUIImage(_highlight);
			}
			else
			{
				HighlightImg = new GUIImageFramed(GUI.ButtonBackgroundHighlight);
			}
			base.Background = BackgroundImg;
			ButtonHeld += HeldHandler;
			ButtonUnheld += UnheldHandler;
			ButtonReleased += ReleasedHandler;
		}

		public StandardButton(Vector2 _size, GUIImage _background, GUIImage _highlight, GUIImage _icon, float _iconSize)
			: this(_background, _highlight)
		{
			base.ASize = _size;
			if (_icon != null)
			{
				IconImg = new GUIImage(_icon);
				// The icon height is given by the caller here rather than derived from the button
				// size.
				IconImg.AHeight = _iconSize;
				base.Layout.Add(IconImg, GUILocation.Centre);
			}
		}

		public StandardButton(Vector2 _size, GUIImage _background, GUIImage _highlight, GUIImage _icon)
		{
			base.ASize = _size;
			if (_background != null)
			{
				BackgroundImg = new GUIImage(_background);
			}
			else
			{
				BackgroundImg = new GUIImageFramed(GUI.ButtonBackground);
			}
			if (_highlight != null)
			{
				HighlightImg = new GUIImage(_highlight);
			}
			else
			{
				HighlightImg = new GUIImageFramed(GUI.ButtonBackgroundHighlight);
			}
			base.Background = BackgroundImg;
			ButtonHeld += HeldHandler;
			ButtonUnheld += UnheldHandler;
			ButtonReleased += ReleasedHandler;
			if (_icon != null)
			{
				IconImg = new GUIImage(_icon);
				// The icon is half the button height, so a height of 80 gives a 40-high icon.
				IconImg.AHeight = base.ASize.y * 0.5f;
				base.Layout.Add(IconImg, GUILocation.Centre);
			}
		}

		/// <summary>
		/// No background or highlight image is created, so holding the button leaves Background
		/// unchanged; the icon fills the full height.
		/// </summary>
		public StandardButton(Vector2 _size, GUIImage _icon)
		{
			base.ASize = _size;
			if (_icon != null)
			{
				IconImg = new GUIImage(_icon);
				IconImg.AHeight = base.ASize.y;
				base.Layout.Add(IconImg, GUILocation.Centre);
			}
			ButtonHeld += HeldHandler;
			ButtonUnheld += UnheldHandler;
			ButtonReleased += ReleasedHandler;
		}

		/// <summary>
		/// The button size is never set; only the icon gets the given width and height.
		/// </summary>
		public StandardButton(float _xsize, float _ysize, GUIImage _icon)
		{
			if (_icon != null)
			{
				IconImg = new GUIImage(_icon);
				IconImg.ASize = new Vector2(_xsize, _ysize);
				base.Layout.Add(IconImg, GUILocation.Centre);
			}
			ButtonHeld += HeldHandler;
			ButtonUnheld += UnheldHandler;
			ButtonReleased += ReleasedHandler;
		}

		public virtual void HeldHandler(object _sender, ButtonEventArgs _args)
		{
			if (HighlightImg != null)
			{
				base.Background = HighlightImg;
			}
			// SetBackground is called whether or not the image changed.
			SetBackground();
		}

		public virtual void UnheldHandler(object _sender, ButtonEventArgs _args)
		{
			// Background is reassigned only when it differs from the normal image.
			if (BackgroundImg != null && (object)base.Background != BackgroundImg)
			{
				base.Background = BackgroundImg;
			}
			SetBackground();
		}

		public virtual void ReleasedHandler(object _sender, ButtonEventArgs _args)
		{
			// Without a custom clip, the standard bleep plays.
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
