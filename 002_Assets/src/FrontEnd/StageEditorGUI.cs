using System.Collections.Generic;
using GameCodeShared;

namespace FrontEnd
{
    // The stage level's side of the GUI: shows the stage screens and passes their requests on to the observers
    // (the stage game script's proxy).
    public static class StageEditorGUI
    {
        public delegate void StageItemSelectedCallback(UnlockableItemID _itemId);

        // Set when the stage is entered from the map: the location's loading screen shows the main screen itself.
        public static bool ShowSplashScreen = false;

        static List<StageGUIObserver> s_observers = new List<StageGUIObserver>();

        internal static void RegisterObserver(StageGUIObserver _observer)
        {
            if (!s_observers.Contains(_observer))
            {
                s_observers.Add(_observer);
            }
        }

        public static void UnregisterObserver(StageGUIObserver _observer)
        {
            s_observers.Remove(_observer);
        }

        public static void StageGUIRequest(StageGUIScreenRequest _req)
        {
            foreach (StageGUIObserver observer in s_observers.ToArray())
            {
                observer.GUIRequest(_req);
            }
        }

        public static void ShowMainScreen()
        {
            if (ShowSplashScreen)
            {
                ShowSplashScreen = false;
                return;
            }
            GUI.ScreenManager.ShowScreenAsRoot(GUI.s_stageMainScreen);
        }

        public static void ShowEditorScreen()
        {
            GUI.ScreenManager.ShowScreen(GUI.s_stageEditorScreen);
        }

        public static void ClearMainEditorScreen()
        {
            GUI.s_stageMainScreen.Clear();
        }
    }
}
