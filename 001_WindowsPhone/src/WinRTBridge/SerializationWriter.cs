/*
 * Writes managed values into a serialized stream by handing raw memory and handles to five
 * delegates supplied at construction. WriteValue is the dispatcher. It picks a writer from the
 * declared type: primitives go out as their own bytes, strings, lists and arrays get an Int32
 * count prefix before their contents, Unity objects go out as instance IDs, and GUIStyle,
 * RectOffset and AnimationCurve go out as their m_Ptr value through dedicated delegates. Lists and
 * arrays call back into WriteValue for each element. Other classes recurse through
 * Serialization.SerializeFieldsOf, which receives this writer. Every raw write passes an address
 * cast to int, a byte count and the flag from Serialization.ShouldAlign.
 */
using BridgeInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace WinRTBridge
{
	public sealed class SerializationWriter : ISerializationWriter
	{
		/// <summary>
		/// Only the write delegate receives raw bytes; the PPtr delegate receives an instance ID
		/// and the three struct-style delegates receive an m_Ptr value.
		/// </summary>
		private SerializationWriter_Write _serializationWriter_Write;
		private SerializationWriter_WritePPtr _serializationWriter_WritePPtr;
		private SerializationWriter_WriteStruct _serializationWriter_WriteGUIStyle;
		private SerializationWriter_WriteStruct _serializationWriter_WriteRectOffset;
		private SerializationWriter_WriteAnimationCurve _serializationWriter_WriteAnimationCurve;

		public SerializationWriter(	SerializationWriter_Write serializationWriter_Write,
									SerializationWriter_WritePPtr serializationWriter_WritePPtr,
									SerializationWriter_WriteStruct serializationWriter_WriteGUIStyle,
									SerializationWriter_WriteStruct serializationWriter_WriteRectOffset,
									SerializationWriter_WriteAnimationCurve serializationWriter_WriteAnimationCurve)
		{
			_serializationWriter_Write = serializationWriter_Write;
			_serializationWriter_WritePPtr = serializationWriter_WritePPtr;
			_serializationWriter_WriteGUIStyle = serializationWriter_WriteGUIStyle;
			_serializationWriter_WriteRectOffset = serializationWriter_WriteRectOffset;
			_serializationWriter_WriteAnimationCurve = serializationWriter_WriteAnimationCurve;
		}

		/// <summary>
		/// The fixed-width writers pass the address of their own parameter with its size (1, 4 or 8
		/// bytes). The delegate must read the bytes before it returns, because the address points
		/// into this stack frame.
		/// </summary>
		internal unsafe void WriteByte (byte value)
		{
			_serializationWriter_Write((int) (&value), 1, Serialization.ShouldAlign(typeof(byte)));
		}
		internal unsafe void WriteInt32 (int value)
		{
			_serializationWriter_Write((int) (&value), 4, Serialization.ShouldAlign(typeof(int)));
		}
		internal unsafe void WriteUInt32 (uint value)
		{
			_serializationWriter_Write((int) (&value), 4, Serialization.ShouldAlign(typeof(uint)));
		}
		internal unsafe void WriteSingle (float value)
		{
			_serializationWriter_Write((int) (&value), 4, Serialization.ShouldAlign(typeof(float)));
		}
		internal unsafe void WriteDouble (double value)
		{
			_serializationWriter_Write((int) (&value), 8, Serialization.ShouldAlign(typeof(double)));
		}
		internal void WriteString (string value)
		{
			// Null and empty strings both produce a length of 0 with no payload, so a reader sees
			// them the same way.
			if (value == null)
			{
				WriteInt32(0);
				return;
			}

			// The prefix is the UTF-8 byte count, not the character count: "é" encodes to 2 bytes,
			// so 2 is written.
			byte[] bytes = Encoding.UTF8.GetBytes (value);
			WriteInt32 (bytes.Length);

			// Pinning stops the GC from moving the array while the delegate reads from its
			// address; the handle is freed as soon as the call returns.
			GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
			_serializationWriter_Write(handle.AddrOfPinnedObject().ToInt32(), bytes.Length, Serialization.ShouldAlign(typeof(string)));
			handle.Free();
		}
		internal unsafe void WriteBoolean (bool value)
		{
			// Booleans go out as one byte, 1 or 0, aligned like a byte.
			byte b = (byte)(value ? 1 : 0);
			_serializationWriter_Write((int) (&b), 1, Serialization.ShouldAlign(typeof(byte)));
		}
		internal void WriteGenericList (Type type, object value)
		{
			// A null list writes count 0, exactly as an empty list does.
			if (value == null)
			{
				WriteInt32(0);
				return;
			}

			IList list = (IList) value;

			WriteInt32(list.Count);

			Type genericArgument = type.GenericTypeArguments[0];

			// Each element is written with the list's declared element type, not its runtime type.
			// SetGlobalAlignForArray gets the index and count before every element.
			for(int i=0;i!=list.Count;i++)
			{
				Serialization.SetGlobalAlignForArray(i, list.Count, genericArgument);
				WriteValue(genericArgument, list[i]);
			}
		}
		internal void WriteArray (Type type, object value)
		{
			if (value == null)
			{
				WriteInt32(0);
				return;
			}

			// Arrays use the same layout as lists: the length first, then each element through
			// WriteValue with the type from GetElementType.
			Array array = (Array)value;
			WriteInt32(array.Length);

			Type elementType = type.GetElementType();

			for (int i=0;i!=array.Length;i++)
			{
				Serialization.SetGlobalAlignForArray(i, array.Length, elementType);
				WriteValue(elementType, array.GetValue(i));
			}
		}
		internal void WriteUnityEngineObject (object value)
		{
			// A null reference writes ID 0; a non-null value must be a UnityEngine.Object.
			_serializationWriter_WritePPtr(value != null ? ((UnityEngine.Object)value).m_InstanceID : 0);
		}
		internal void WriteEnum (object value)
		{
			// Enums are written as their Int32 value through WriteInt32.
			WriteInt32((int)value);
		}
		internal void WriteStruct (Type type, object value)
		{
			// The boxed struct is pinned, and Marshal.SizeOf gives the byte count, so the data
			// inside the box is written. Pinning a boxed struct with non-blittable fields throws.
			GCHandle handle = GCHandle.Alloc(value, GCHandleType.Pinned);
			_serializationWriter_Write(handle.AddrOfPinnedObject().ToInt32(), Marshal.SizeOf(type), Serialization.ShouldAlign(type));
			handle.Free();
		}
		/// <summary>
		/// These three dereference value for m_Ptr, so a null value throws NullReferenceException.
		/// </summary>
		internal void WriteGUIStyle (UnityEngine.GUIStyle value)
		{
			_serializationWriter_WriteGUIStyle(value.m_Ptr.ToInt32());
		}
		internal void WriteRectOffset (UnityEngine.RectOffset value)
		{
			_serializationWriter_WriteRectOffset(value.m_Ptr.ToInt32());
		}
		internal void WriteAnimationCurve(UnityEngine.AnimationCurve value)
		{
			_serializationWriter_WriteAnimationCurve(value.m_Ptr.ToInt32());
		}

		/// <summary>
		/// Returns true only when a class-typed value is null and nothing was written. Every other
		/// handled case returns false, and unhandled types throw ArgumentException.
		/// </summary>
		internal bool WriteValue (Type type, object value)
		{
			// Only byte, int, float, double, string and bool are matched directly. Other
			// primitives fail every later test: typeof(uint) is primitive, so IsStruct is false,
			// and it is not a class, so it reaches the throw.
			if (type == typeof(byte))
			{
				WriteByte ((byte)value);
			}
			else if (type == typeof(int))
			{
				WriteInt32 ((int)value);
			}
			else if (type == typeof(float))
			{
				WriteSingle ((float)value);
			}
			else if (type == typeof(double))
			{
				WriteDouble((double) value);
			}
			else if (type == typeof(string))
			{
				WriteString((string) value);
			}
			else if (type == typeof(bool))
			{
				WriteBoolean ((bool)value);
			}

			else if (type.IsGenericList())
			{
				// List<T> is a class, so this branch must stay ahead of the IsClass fallback;
				// otherwise the list would be serialized field by field.
				WriteGenericList(type, value);
			}
			else if (type.IsArray)
			{
				WriteArray(type, value);
			}

			else if (type.IsUnityEngineObject())
			{
				// This is tested before the class fallback, so Unity objects go out as an instance
				// ID rather than as their fields.
				WriteUnityEngineObject(value);
			}
			else if (type.IsStruct())
			{
				// IsStruct excludes enums, so enum types fall through to the next branch.
				WriteStruct(type, value);
			}
			else if (type.GetTypeInfo().IsEnum)
			{
				WriteEnum(value);
			}

			else if (type == typeof(UnityEngine.GUIStyle))
			{
				// These three Unity types have their own delegates. Their branches have to stay
				// above the IsClass fallback.
				WriteGUIStyle((UnityEngine.GUIStyle)value);
			}
			else if (type == typeof(UnityEngine.RectOffset))
			{
				WriteRectOffset((UnityEngine.RectOffset)value);
			}
			else if (type == typeof(UnityEngine.AnimationCurve))
			{
				WriteAnimationCurve((UnityEngine.AnimationCurve)value);
			}

			else if (type.GetTypeInfo().IsClass)
			{
				// A null class value writes nothing, not even a marker, and this is the only path
				// that returns true.
				if (value == null)
					return true;

				// Passing this writer lets the nested fields be written through the same
				// delegates.
				Serialization.SerializeFieldsOf(value, type, this);
			}
			else
			{
				throw new ArgumentException("SerializationWriter::WriteValue " + type.FullName + " could not be written");
			}

			return false;
		}
	}
}
