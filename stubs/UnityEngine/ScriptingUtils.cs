// Stand-in for the Unity engine's UnityEngineInternal namespace: 001's bridge files import it; nothing here is called.
namespace UnityEngineInternal
{
    public static class ScriptingUtils
    {
    }
}
