using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngineDelegates;
using UnityEngineProxy;
using WinRTBridge;
using Xunit;

namespace Game.Tests
{
    // The native player's part (the host, not rebuilt) done by the test: it fills the function table that 003's call
    // table reads, and gives 001's serialization its read and write callbacks, as WinRTBridge.SetupSerialization* did.
    [Collection("Game")]
    public unsafe class BridgeTests
    {
        static object s_destroyed;
        static bool s_cancel;

        [UnmanagedCallersOnly]
        static void DestroyWWW(long _self, byte _cancel)
        {
            s_destroyed = GCHandledObjects.GCHandleToObject(_self);
            s_cancel = _cancel != 0;
        }

        [Fact]
        public void CallTableReachesTheHostFunctionWithTheObjectsHandle()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            long* table = FunctionDefsDictionary.GetPointers();
            table[1] = (long)(delegate* unmanaged<long, byte, void>)&DestroyWWW; // WWW_CUSTOM_DestroyWWW's slot
            new WinRTBridge.Utils().SetupDelegates();

            object www = new object();
            InternalCalls.WWW_CUSTOM_DestroyWWW(www, true);

            Assert.Same(www, s_destroyed);
            Assert.True(s_cancel);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }

        // The bridge passes an address as an int, as the 32-bit phone player took it. The values that it passes here
        // are in its own frame, on this thread's stack as this callback's frame is: the high half is this frame's.
        static byte* Widen(int _ptr)
        {
            byte here;
            return (byte*)(((long)&here & ~0xFFFFFFFFL) | (uint)_ptr);
        }

        [Fact]
        public void ScriptFieldsWrittenThroughTheBridgeAreReadBackIntoANewInstance()
        {
            int exceptions = PlayerLoop.Exceptions.Count;
            List<byte> data = new List<byte>();
            SerializedStateWriter.SetInstance(new SerializationWeaverWriter(() => { },
                (ptr, size) => data.AddRange(new System.ReadOnlySpan<byte>(Widen(ptr), size).ToArray()),
                id => { }, ptr => { }, ptr => { }, ptr => { }, ptr => { }));
            CameraSetup setup = new CameraSetup { m_angle = 30f, m_range = 200f, m_catMotionMult = 2.5f };
            setup.Unity_Serialize();

            int at = 0;
            SerializedStateReader.SetInstance(new SerializationWeaverReader(() => { },
                (ptr, size) => { byte* to = Widen(ptr); for (int i = 0; i < size; ++i) to[i] = data[at++]; },
                () => -1, ptr => { }, ptr => { }, ptr => { }, ptr => { }));
            CameraSetup copy = new CameraSetup();
            copy.Unity_Deserialize();

            Assert.Equal(9 * sizeof(float), data.Count);
            Assert.Equal(30f, copy.m_angle);
            Assert.Equal(200f, copy.m_range);
            Assert.Equal(2.5f, copy.m_catMotionMult);
            Assert.Equal(setup.m_tgtHeight, copy.m_tgtHeight);
            Assert.Equal(exceptions, PlayerLoop.Exceptions.Count);
        }
    }
}
