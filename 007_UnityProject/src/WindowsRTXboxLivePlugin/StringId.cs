namespace WindowsRTXboxLivePlugin
{
    // Ids of the plug-in's messages; each id's name is its key in the game's text table (Text/<lang>/GUI.MSText).
    enum StringId
    {
        UI_SignIn_NoInternet_Message,
        UI_SignIn_ServiceUnavailable_Message,
        UI_SignIn_InvalidProfile_Message,
        UI_SignIn_InsufficientPrivilege_Message,
        UI_SignIn_Suspended_Message,
        UI_SignIn_GenericError_Message,
        UI_SignIn_DuplicateUser_Message,
        ERROR_SERVICE_CALL,
        ERROR_UNKNOWN,
        HR_MISC_1,
        HR_MARKETPLACE_1,
        HR_MARKETPLACE_2,
        HR_MARKETPLACE_3
    }
}
