using System;

namespace WinRTBridge
{
    public sealed class ArrayTools : BridgeInterface.IArrayTools
    {
        public void SetArrayValue(Int64 arrayObject, int index, Int64 value)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
            object valueObject = GCHandledObjects.GCHandleToObject(value);
            array.SetValue(index, valueObject);
        }

        public Int64 GetArrayValue(Int64 arrayObject, int index)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
            object returnValue = array.GetValue(index);
            return GCHandledObjects.ObjectToGCHandle(returnValue);
        }

        public void SetArrayStringValue(Int64 arrayObject, int index, object value)
        {
            ScriptingPinnedArray array = GCHandledObjects.GCHandleToObject(arrayObject) as ScriptingPinnedArray;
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
