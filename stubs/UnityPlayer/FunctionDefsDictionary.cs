// Stand-in for the native Unity WP8 player's function table (UnityEngineDelegates.FunctionDefsDictionary),
// which the C++ player exported to the engine's call table (003 UnityEngineProxy.InternalCalls) and which
// can't be had here. No native functions exist, so it hands out an empty table (all slots zero) of the
// size that InternalCalls.SetupDelegates checks.
using System.Runtime.InteropServices;

namespace UnityEngineDelegates
{
    public static class FunctionDefsDictionary
    {
        const int kFuncDefCount = 2725;
        static unsafe long* s_pointers;

        public static int GetPointersCount()
        {
            return kFuncDefCount;
        }

        public static unsafe long* GetPointers()
        {
            if (s_pointers == null)
                s_pointers = (long*)NativeMemory.AllocZeroed((nuint)kFuncDefCount, (nuint)sizeof(long));
            return s_pointers;
        }
    }
}
