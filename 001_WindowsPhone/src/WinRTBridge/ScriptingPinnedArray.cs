/*
 * Wraps an object as an array and, when its element type passes a blittability check, pins it with
 * a GC handle so its raw address can be handed out as a 64-bit integer. Element access goes
 * through Array.GetValue and Array.SetValue. The finalizer releases the pin. Results of the
 * blittability check are cached per element type in a static dictionary, so reflection over a type
 * runs only on its first check.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;
using BridgeInterface;

namespace WinRTBridge {

	public sealed class ScriptingPinnedArray : IScriptingPinnedArray
	{
		/// <summary>
		/// Stays unallocated when the target is not an array or its element type fails IsBlittable;
		/// Ptr then reports 0.
		/// </summary>
		System.Runtime.InteropServices.GCHandle handle;
		System.Array array;
		
		public ScriptingPinnedArray (object target)
		{
			this.array = target as Array;
			if (this.array != null && IsBlittable(this.array))
				handle = System.Runtime.InteropServices.GCHandle.Alloc (this.array, GCHandleType.Pinned);
		}

		/// <summary>
		/// Frees the pin once this wrapper is finalized, so the GC may move or collect the array
		/// again.
		/// </summary>
		~ScriptingPinnedArray ()
		{
			if (handle.IsAllocated)
				handle.Free ();
		}

		internal static Dictionary<Type, bool> m_CachedBlittableTypes = new Dictionary<Type, bool>();

		/// <summary>
		/// Rejects element types that are classes or interfaces, or that declare any field whose
		/// type is a class or bool. For example, a struct holding a string field is cached as
		/// false.
		/// </summary>
		internal static bool IsBlittable (Array array)
		{
		    Type type = array.GetType().GetElementType();

		    bool returnValue;
		    if (ScriptingPinnedArray.m_CachedBlittableTypes.TryGetValue(type, out returnValue))
		        return returnValue;

		    returnValue = true;
		    if (type.GetTypeInfo().IsClass || type.GetTypeInfo().IsInterface)
		        returnValue = false;

		    if (returnValue)
		    {
		        foreach (FieldInfo info in type.GetTypeInfo().DeclaredFields)
		        {
		            if (info.FieldType.GetTypeInfo().IsClass || info.FieldType == typeof(bool))
		            {
		                returnValue = false;
		                break;
		            }
		        }
		    }

		    ScriptingPinnedArray.m_CachedBlittableTypes[type] = returnValue;
		    return returnValue;
		}

		public long Ptr 
		{ 
			get 
			{
				// Empty, missing or unpinned arrays report 0 instead of an address.
				if (this.array == null || this.array.Length == 0 || !handle.IsAllocated)
					return 0;
				return this.handle.AddrOfPinnedObject().ToInt64();
			} 
		}

		public void SetValue (int index, object value) 
		{
			this.array.SetValue (value, index);
		}
		public object GetValue (int index) 
		{
			return this.array.GetValue (index);
		}
		public int Length { 
			get {
				if (this.array == null) return 0;
				return this.array.Length;
			} 
		}
		public object ArrayObject {
			get {
				return this.array;
			}
		}
	}

}
