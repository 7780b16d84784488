/*
 * Lets objects be referred to by integer ids, backed by a static dictionary of GC handles. Create
 * and CreateWeak pick a free id, allocate a strong or weak handle and advance a shared counter.
 * Release frees and removes an id, and GetObject returns the target or null. The GC-suffixed
 * methods do the same through GCHandledObjects conversions.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Core;
using System.Runtime.InteropServices;

namespace WinRTBridge
{
    public sealed class GCHandles : BridgeInterface.IGCHandles
    {
        internal static readonly Dictionary<int, GCHandle> _gcHandles = new Dictionary<int, GCHandle>();
        internal static int _gcHandleCount = 1;

        public int Create(object objWrapper)
        {
            // Ids are assigned before the increment, so the return value is the id just stored:
            // with the counter at 1, the handle goes in slot 1, the counter becomes 2, and 1 is
            // returned.
            GoToNextFreeHandle();
            _gcHandles[_gcHandleCount] = GCHandle.Alloc(objWrapper);
            _gcHandleCount++;
            return _gcHandleCount - 1;
        }

        public int CreateWeak(object objWrapper)
        {
            GoToNextFreeHandle();
            _gcHandles[_gcHandleCount] = GCHandle.Alloc(objWrapper, GCHandleType.Weak);
            _gcHandleCount++;
            return _gcHandleCount - 1;
        }

        internal void GoToNextFreeHandle()
        {
            var startingValue = _gcHandleCount;
            // Id 0 is always skipped, so it is never handed out. The loop throws only after
            // cycling back to its starting value.
            while (_gcHandleCount == 0 || _gcHandles.ContainsKey(_gcHandleCount))
            {
                _gcHandleCount++;
                if (_gcHandleCount == startingValue)
                    throw new Exception("Out of gc handles?!");
            }
        }

        public void Release(int handle)
        {
            try
            {
                // An unknown id makes the indexer throw, and the catch turns that into a no-op, so
                // releasing an id twice is harmless.
                _gcHandles[handle].Free();
                _gcHandles.Remove(handle);
            }
            catch (Exception)
            {
                // Nothing we can do.
            }
        }

        public object GetObject(int handle)
        {
            try
            {
                GCHandle gcHandle;
                if (_gcHandles.TryGetValue(handle, out gcHandle))
                {
                    // For a weak handle, Target becomes null once the object has been collected.
                    return gcHandle.Target;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        // GCHandledObject equivalents...
        public int CreateGC(Int64 objWrapper)
        {
            return Create(GCHandledObjects.GCHandleToObject(objWrapper));
        }

        public int CreateWeakGC(Int64 objWrapper)
        {
            return CreateWeak(GCHandledObjects.GCHandleToObject(objWrapper));
        }

        public Int64 GetObjectGC(int handle)
        {
            return GCHandledObjects.ObjectToGCHandle(GetObject(handle));
        }
    }
}
