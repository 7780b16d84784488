// Stand-in for Unity's immediate-mode UnityEngine.GUI, which only debug OnGUI code calls (MusicPlayer.OnGUI); it draws
// nothing. It is kept out of the UnityEngine namespace: there the name would clash with the project's own FrontEnd.GUI.
namespace UnityEngine.ImmediateMode
{
    public static class GUI
    {
        public static void Box(Rect position, string text) { }
    }
}
