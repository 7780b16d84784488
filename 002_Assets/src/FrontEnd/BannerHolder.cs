/*
 * Keeps at most one text banner in a layout in step with the text passed in: null text removes it,
 * while new or changed text builds a fresh dialog with the configured colour, location and
 * optional framed background.
 */
namespace FrontEnd
{
	using GUIEngine;
	using UnityEngine;

	internal class BannerHolder
	{
		public GUIEngine.GUILocation m_location;
		public Color m_colour;
		public bool m_useBackground;

		private GUIDialog m_banner;	//	We need to know if the banner goes so that we can put it in the correct place again
		private string m_text;

		public void UpdateInLayout(GUILayout _layout, string _newText = null)
		{
			bool textChange = m_banner != null 
							&& _newText != null 
							&& m_text != _newText;
			// Because && binds tighter than ||, a changed text sets both flags, so the old banner
			// dies before its replacement is built; passing the same text again changes nothing.
			bool deadNoText = m_banner != null 
							&& _newText == null 
							|| textChange;
			bool birthNoText = m_banner == null 
							&& _newText != null 
							|| textChange;

			if (deadNoText)
			{
				m_banner.Die();
				m_banner = null;
				m_text = null;
			}
			if (birthNoText)
			{
				m_text = _newText;
				m_banner = new GUIDialog ();
				m_banner.Colour = m_colour;
				m_banner.MaxTextWidth = 0.6f * GUI.Bounds.Width;
				m_banner.TextPadding = new Vector2(64.0f, 16.0f);
				GUIText legend = new GUIText (GUIFonts.Large, m_text);
				m_banner.Legend = legend;
				if ( m_useBackground )
				{
					m_banner.Background = new GUIImageFramed(GUI.ButtonBackgroundHighlight);
				}
				_layout.Add (m_banner, m_location);
			}
		}
	}
}
