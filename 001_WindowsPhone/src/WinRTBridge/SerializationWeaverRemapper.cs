/*
 * Gives replacement objects for Unity object references by passing each object's instance ID to a
 * supplied delegate and turning the returned handle back into an object.
 */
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
            var unityObject = value as UnityEngine.Object;
            if (unityObject != null)
                return GCHandledObjects.GCHandleToObject(remapper(unityObject.m_InstanceID));
            // Values that are not UnityEngine.Object get no replacement.
            return null;
        }
    }

}
