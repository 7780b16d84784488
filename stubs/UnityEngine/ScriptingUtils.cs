// Stand-in for the Unity engine's UnityEngineInternal.ScriptingUtils: 001's AssemblyProvider hands it the bridge's
// GC handle lookup when it loads the engine. Nothing here looks objects up by a native GC handle, so it keeps nothing.
using System;

namespace UnityEngineInternal
{
    public static class ScriptingUtils
    {
        public static void SetupGCHandleToObjectCallback(Func<int, object> callback) { }
    }
}
