namespace FrontEnd
{
    // What the stage screens ask of the stage game script (through StageEditorGUI to its observers).
    public enum StageGUIScreenRequest
    {
        GUI_NoRequest,
        GUI_StageMainScreen,
        GUI_StageEditorScreen,
        GUI_ChangeCameraToStageCamera,
        GUI_ChangeCameraToEditorCamera,
        GUI_SwitchCamera,
        GUI_ResetPlacementManager,
        GUI_ActivatePlacementManager,
        GUI_DeactivatePlacementManager
    }
}
