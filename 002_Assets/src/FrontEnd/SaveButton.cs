/*
 * Non-interactive save indicator: a still autosave icon drawn over a rotating autosave ring.
 */
using GUIEngine;
using Rendering;
using UnityEngine;

namespace FrontEnd
{
	public class SaveButton : StandardButton
	{
		public SaveButton()
			: base(DefaultSize, new GUIImage(ResTexture2D.Get("GUI_icon_autosave_rotate")), new GUIImage(ResTexture2D.Get("GUI_icon_autosave_rotate")), new GUIImage(ResTexture2D.Get("GUI_icon_autosave")))
		{
			base.Name = "save";
			base.Interactive = false;
		}

		public override void Update(GUIUpdateContext _context)
		{
			// 9.424778 is 3π, the same rate as LoadButton's default.
			BackgroundImg.RotationAngle += 9.424778f * _context.FrameTime;
		}
	}
}
