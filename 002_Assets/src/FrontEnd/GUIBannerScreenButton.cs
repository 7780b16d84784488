/*
 * Builds a screen-opening button that uses the banner background and its highlight graphic, with
 * the given icon wrapped in a new GUIImage.
 */
using UnityEngine;

using GUIEngine;
using Rendering;

namespace FrontEnd
{
    ///---------------------------------------------------------------------------------------------
    /// GUIButtonToShowScreen with a particular background frame graphic
    ///
    public class GUIBannerScreenButton : GUIButtonToShowScreen
    {
        /// <summary>
        /// Uses the standard default size and loads both banner textures by resource name each time
        /// a button is constructed.
        /// </summary>
        public GUIBannerScreenButton (GUIScreen _screen, GUIImage _icon) :
            base (_screen, StandardButton.DefaultSize,
                  new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackground")),
                  new GUIImage(ResTexture2D.Get("GUI_ButtonBannerBackgroundHighlight")),
                  new GUIImage(_icon) )
        {
        }
    }
}
