/*
 * Screens built by name register themselves with the GUI screen manager, and a back press is sent
 * to an assigned back button when there is one. The static classes hold UI sound clips and spacing
 * values for shared use.
 */
using GUIEngine;
using UnityEngine;

namespace FrontEnd
{
    public class FrontEndScreen : GUIFadeInOutScreen
    {
        public StandardButton BackButton;

        public bool AllowGUIAdd = false;

        public FrontEndScreen(string _name)
            : base(_name, GUI.Bounds)
        {
            GUI.ScreenManager.AddScreen(this);
        }

        /// <summary>
        /// Unlike the named constructor, this one does not register with the screen manager.
        /// </summary>
        public FrontEndScreen(System.UIntPtr dummy) : base(dummy)
        {
        }

        public override void BackButtonPressed()
        {
            // With a back button set, a back press acts as a release of that button, so the
            // button's own handler runs instead of the base behaviour.
            if (BackButton != null)
            {
                BackButton.SimulateRelease();
            }
            else
            {
                base.BackButtonPressed();
            }
        }

        public override void Clear()
        {
            // Clearing the button reference makes later back presses fall through to the base
            // behaviour.
            BackButton = null;
            base.Clear();
        }
    }

    public class GUISounds
    {
        public static AudioClip ButtonBleep;
        public static AudioClip ButtonBack;
        public static AudioClip Confirm;
        public static AudioClip SelectChallenge;
        public static AudioClip SelectInventory;
        public static AudioClip SelectMap;
        public static AudioClip Swipe;
        public static AudioClip Keypress;
        public static AudioClip ShopBuy;
        public static AudioClip CameraOld;
        public static AudioClip NotifierNew;
        public static AudioClip ButtonNoAction;
        public static AudioClip MushroomOut;
        public static AudioClip Counter;
    }

    public class GUIDefaultStyle
    {
        public static float ButtonSpacing = 0.04f;
        public static float BorderXOffset = 0.01f;
    }
}
