/*
 * Extends GUIText with a public original colour and a settable line height; this class reads
 * neither.
 */
using UnityEngine;

namespace GUIEngine
{
	public class GUIScrollingText : GUIText
	{
		public Color m_originalColour;
		private float m_lineHeight;

		public float LineHeight
		{
			get { return m_lineHeight; }
			set { m_lineHeight = value; }
		}

		public GUIScrollingText(FrontEnd.GUIFonts.Type _font, string _text)
			: base(_font, _text)
		{
		}

		public GUIScrollingText(System.UIntPtr dummy) : base(dummy)
		{
		}
	}
}
