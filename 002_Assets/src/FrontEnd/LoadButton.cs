/*
 * Non-interactive spinner. On each update its background turns by π × m_rotateRate per unit of
 * FrameTime, and no icon is set.
 */
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	public class LoadButton : StandardButton
	{
		/// <summary>
		/// The default of 3 gives 3π per unit of FrameTime, which is one and a half turns.
		/// </summary>
		private float m_rotateRate = 3f;

		public LoadButton()
			: base(DefaultSize, new GUIImage(ResTexture2D.Get("GUI_icon_autosave_rotate")), new GUIImage(ResTexture2D.Get("GUI_icon_autosave_rotate")), null)
		{
			base.Name = "loading";
			base.Interactive = false;
		}

		/// <summary>
		/// Background and highlight are two separate GUIImage objects built from _backgroundImage,
		/// and both get the same additive-blend setting.
		/// </summary>
		public LoadButton(Vector2 _size, GUIImage _backgroundImage, float _rotateRate, bool _additive)
			: base(_size, new GUIImage(_backgroundImage), new GUIImage(_backgroundImage), null)
		{
			base.Name = "loading";
			base.Interactive = false;
			m_rotateRate = _rotateRate;
			BackgroundImg.AdditiveBlend = _additive;
			HighlightImg.AdditiveBlend = _additive;
		}

		/// <summary>
		/// Only the background rotates, and base.Update is not called.
		/// </summary>
		public override void Update(GUIUpdateContext _context)
		{
			BackgroundImg.RotationAngle += (float)System.Math.PI * m_rotateRate * _context.FrameTime;
		}

		public override void Activate()
		{
			base.Activate();
		}

		public override void Deactivate()
		{
			base.Deactivate();
		}

		public override void Draw(GUIRenderContext _context)
		{
			base.Draw(_context);
		}
	}
}
