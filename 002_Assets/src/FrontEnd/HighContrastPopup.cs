/*
 * Holds a static hook for asking whether high-contrast mode is on, and shows an unsupported-mode
 * confirmation popup.
 */
using System;

using GUIEngine;

namespace FrontEnd
{
    public class HighContrastPopup
    {
        public static Func<bool> IsHighContrastMode;

        public static void ShowHighContrastPopup(Action onExit)
        {
            Popup.ShowPopup( () => GUI.BuildPopupConfirmationDialog(GUI.Local("GUI_HIGH_CONTRAST_UNSUPPORTED"),
                                                                    (System.Object _sender, GUIButton.ButtonEventArgs _args) =>
                                                                    {
                                                                        // The caller's onExit runs only after the user
                                                                        // dismisses the popup.
                                                                        onExit();
                                                                    }));
        }
    }
}
