/*
 * Provides a button whose release event calls Toggle, which subclasses override to flip their own
 * state.
 */
using UnityEngine;

using GUIEngine;
using GameCodeShared;

namespace FrontEnd
{
    public class ToggleButton : GUIButton
    {
        public ToggleButton()
        {
            TextPadding = Vector2.zero;

            // Add the button callbacks
            ButtonReleased += ReleasedHandler;
        }

        public virtual void ReleasedHandler(object _sender, ButtonEventArgs _args)
        {
            Toggle();
        }

        /// <summary>
        /// Empty here, so a plain ToggleButton does nothing on release.
        /// </summary>
        public virtual void Toggle()
        {
        }
    }
}
