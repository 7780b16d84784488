using System;
using BridgeInterface;
using IPPtrRemapper = UnityEngine.IPPtrRemapper;

namespace WinRTBridge
{
    internal class SerializationWeaverRemapper : IPPtrRemapper
    {
        public SerializationWeaverRemapper (SerializationWeaverRemapper_GetScriptingWrapper serializationRemapper_Remapper)
        {
            remapper = serializationRemapper_Remapper;
        }

        SerializationWeaverRemapper_GetScriptingWrapper remapper;

        public object GetNewInstanceToReplaceOldInstance(object value)
        {
            var value2 = value as UnityEngine.Object;
            if (value2 != null)
                return GCHandledObjects.GCHandleToObject(remapper(value2.m_InstanceID));
            return null;
        }
    }

}
