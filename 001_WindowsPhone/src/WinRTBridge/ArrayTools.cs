/*
 * Lets callers work with arrays through Int64 handles: each method turns the handle back into its
 * ScriptingPinnedArray through GCHandledObjects and then reads or writes one element, or returns
 * the length, the wrapped array or Ptr.
 */
using System;

namespace WinRTBridge
{
    public sealed class ArrayTools : BridgeInterface.IArrayTools
    {
        public void SetArrayValue(Int64 arrayObject, int index, Int64 value)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
            // The incoming value is itself a handle and is turned into its object before being
            // stored, so a handle of -1 stores null.
            array.SetValue(index, GCHandledObjects.GCHandleToObject(value));
        }

        public Int64 GetArrayValue(Int64 arrayObject, int index)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
            // Each call registers the element as a new handle slot, so reading the same element
            // twice gives two different handles; a null element gives -1.
            return GCHandledObjects.ObjectToGCHandle(array.GetValue(index));
        }

        public void SetArrayStringValue(Int64 arrayObject, int index, object value)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
            // Unlike SetArrayValue, the value is stored as passed, with no handle lookup.
            array.SetValue(index, value);
        }

        public object GetArrayStringValue(Int64 arrayObject, int index)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
            return array.GetValue(index);
        }

        public int GetArrayLength(Int64 arrayObject)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
            return array.Length;
        }

        public object GetArrayObject(Int64 arrayObject)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
            return array.ArrayObject;
        }

        public Int64 GetArrayPointerToElement(Int64 arrayObject)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
            return array.Ptr;
        }
    }
}
