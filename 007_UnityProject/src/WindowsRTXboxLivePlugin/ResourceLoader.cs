/*
 * Looks up a plug-in message by its id's name in the localised text.
 */
namespace WindowsRTXboxLivePlugin
{
    static class ResourceLoader
    {
        public static string GetStringById(StringId _id)
        {
            string text;
            LocalisedText.Lookup(_id.ToString(), out text);
            return text;
        }
    }
}
