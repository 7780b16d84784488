/*
 * Non-interactive burst that uses one texture for both background and highlight, draws them
 * additively, and spins the background on every update.
 */
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	public class CertButton : StandardButton
	{
		public CertButton()
			: base(new GUIImage(ResTexture2D.Get("GUI_CertificateBurst")), new GUIImage(ResTexture2D.Get("GUI_CertificateBurst")))
		{
			base.Name = "cert";
			base.Interactive = false;
			BackgroundImg.AdditiveBlend = true;
			HighlightImg.AdditiveBlend = true;
		}

		public override void Update(GUIUpdateContext _context)
		{
			// The angle grows by π/3 per unit of FrameTime, so six units make one full turn.
			BackgroundImg.RotationAngle += (float)System.Math.PI * _context.FrameTime / 3f;
			Activate();
			// Interactive is set back to false after Activate so the burst stays non-clickable;
			// base.Update is not called.
			base.Interactive = false;
		}
	}
}
