namespace MediaUtils
{
    // Which copies of a texture UnityTextureDestroyer frees: the engine's and the plug-in's.
    public enum UnityPluginTextureType
    {
        UPTT_All
    }
}
