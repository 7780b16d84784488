/*
 * Reads and writes the m_CachedPtr and m_InstanceID fields of UnityEngine.Object instances passed
 * across the bridge. The instance is passed either as an object reference or as a long GC handle.
 * The handle-based variants resolve the handle with GCHandledObjects.GCHandleToObject and then
 * call the reference-based methods, so both forms share the same casting and field access.
 */
using BridgeInterface;

namespace WinRTBridge
{
	public sealed class UnityEngineObjectTools : IUnityEngineObjectTools
	{
        public int ScriptingObjectGetReferenceDataCachedPtr (object objectWrapper)
		{
			// A non-UnityEngine.Object argument throws InvalidCastException here, and a null
			// argument throws on the field access.
			var ueObject = (UnityEngine.Object)objectWrapper;
			return ueObject.m_CachedPtr;
		}
		
		public void ScriptingObjectSetReferenceDataCachedPtr (object objectWrapper, int cachedPtr)
		{
			var ueObject = (UnityEngine.Object)objectWrapper;
			ueObject.m_CachedPtr = cachedPtr;
		}

		public int ScriptingObjectGetReferenceDataInstanceID  (object objectWrapper)
		{
			var ueObject = (UnityEngine.Object)objectWrapper;
			return ueObject.m_InstanceID;
		}
		
		public void ScriptingObjectSetReferenceDataInstanceID  (object objectWrapper, int instanceID)
		{
			var ueObject = (UnityEngine.Object)objectWrapper;
			ueObject.m_InstanceID = instanceID;
		}

		/// <summary>
		/// Each GC variant converts the handle to its object before delegating.
		/// </summary>
		public int ScriptingObjectGetReferenceDataCachedPtrGC (long objectWrapper)
		{
			return ScriptingObjectGetReferenceDataCachedPtr (GCHandledObjects.GCHandleToObject(objectWrapper));
		}
		
		public void ScriptingObjectSetReferenceDataCachedPtrGC (long objectWrapper, int cachedPtr)
		{
			ScriptingObjectSetReferenceDataCachedPtr (GCHandledObjects.GCHandleToObject(objectWrapper), cachedPtr);
		}
		
		public int ScriptingObjectGetReferenceDataInstanceIDGC (long objectWrapper)
		{
			return ScriptingObjectGetReferenceDataInstanceID (GCHandledObjects.GCHandleToObject(objectWrapper));
		}
		
		public void ScriptingObjectSetReferenceDataInstanceIDGC (long objectWrapper, int instanceID)
		{
			ScriptingObjectSetReferenceDataInstanceID (GCHandledObjects.GCHandleToObject(objectWrapper), instanceID);
		}	}
}
