/*
 * Mirrors SerializationWeaverReader by implementing ISerializedStateWriter, passing addresses of
 * locals or pinned buffers to native write callbacks. Layouts must match the reader field by
 * field. A string is a 32-bit UTF-8 byte count, the bytes, then an align. A byte array or list is
 * a count then raw bytes, with no align. A boolean is one byte holding 0 or 1. Null strings, byte
 * arrays and byte lists are written as a zero count, and a null object reference as instance ID 0.
 * GUIStyle, RectOffset, AnimationCurve and Gradient pass their native pointer to their own
 * callback.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BridgeInterface;
using ISerializedStateWriter = UnityEngine.ISerializedStateWriter;

namespace WinRTBridge
{
    internal class SerializationWeaverWriter : ISerializedStateWriter
    {
        SerializationWeaverWriter_Align _serializationWriter_Align;
        SerializationWeaverWriter_Write _serializationWriter_Write;
        SerializationWeaverWriter_WritePPtr _serializationWriter_WritePPtr;
        SerializationWeaverWriter_WriteStruct _serializationWriter_WriteGUIStyle;
        SerializationWeaverWriter_WriteStruct _serializationWriter_WriteRectOffset;
        SerializationWeaverWriter_WriteStruct _serializationWriter_WriteAnimationCurve;
        SerializationWeaverWriter_WriteStruct _serializationWriter_WriteGradient;

        public SerializationWeaverWriter(SerializationWeaverWriter_Align serializationWriter_Align,
            SerializationWeaverWriter_Write serializationWriter_Write,
            SerializationWeaverWriter_WritePPtr serializationWriter_WritePPtr,
            SerializationWeaverWriter_WriteStruct serializationWriter_WriteGUIStyle,
            SerializationWeaverWriter_WriteStruct serializationWriter_WriteRectOffset,
            SerializationWeaverWriter_WriteStruct serializationWriter_WriteAnimationCurve,
            SerializationWeaverWriter_WriteStruct serializationWriter_WriteGradient)
        {
            _serializationWriter_Align = serializationWriter_Align;
            _serializationWriter_Write = serializationWriter_Write;
            _serializationWriter_WritePPtr = serializationWriter_WritePPtr;
            _serializationWriter_WriteGUIStyle = serializationWriter_WriteGUIStyle;
            _serializationWriter_WriteRectOffset = serializationWriter_WriteRectOffset;
            _serializationWriter_WriteAnimationCurve = serializationWriter_WriteAnimationCurve;
            _serializationWriter_WriteGradient = serializationWriter_WriteGradient;
        }


        /// <summary>
        /// Explicit alignment point for callers. WriteString is the only write here that also
        /// aligns on its own.
        /// </summary>
        public void Align()
        {
            _serializationWriter_Align();
        }

        public unsafe void WriteByte(byte value)
        {
            // Taking the parameter's address sends its in-memory bytes, so byte order is the
            // platform's.
            _serializationWriter_Write((int)&value, 1);
        }

        public unsafe void WriteInt32(Int32 value)
        {
            _serializationWriter_Write((int)&value, 4);
        }

        public unsafe void WriteSingle(float value)
        {
            _serializationWriter_Write((int)&value, 4);
        }

        
        public unsafe void WriteDouble(double value)
        {
            _serializationWriter_Write((int)&value, 8);
        }

        public unsafe void WriteBoolean(bool value)
        {
            // Writes true as 1 and false as 0. The reader treats any nonzero byte as true.
            byte data = (byte)(value ? 1 : 0);
            _serializationWriter_Write((int)&data, 1);
        }

        public void WriteString(string value)
        {
            if (value == null)
            {
                // Null writes the same zero length as an empty string, so it reads back as an
                // empty string.
                WriteInt32(0);
                return;
            }
            // The length is the UTF-8 byte count, not the character count. For example, three
            // characters with one two-byte character give a length of 4.
            var data = Encoding.UTF8.GetBytes(value);
            WriteInt32(data.Length);
            // The pin keeps the byte array in place while native code copies it, and it is freed
            // right after.
            var pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            _serializationWriter_Write((int)pinned.AddrOfPinnedObject(), data.Length);
            pinned.Free();
            _serializationWriter_Align();
        }

        public void WriteUnityEngineObject(object value)
        {
            // Null is sent as instance ID 0. Any other value must be a UnityEngine.Object, or the
            // cast throws.
            _serializationWriter_WritePPtr(value != null ? ((UnityEngine.Object)value).m_InstanceID : 0);
        }

        public void WriteGUIStyle(object value)
        {
            // The value must be a GUIStyle; native code receives the pointer to its native object.
            _serializationWriter_WriteGUIStyle(((UnityEngine.GUIStyle)value).m_Ptr.ToInt32());
        }

        public void WriteRectOffset(object value)
        {
            _serializationWriter_WriteRectOffset(((UnityEngine.RectOffset)value).m_Ptr.ToInt32());
        }

        public void WriteAnimationCurve(object value)
        {
            _serializationWriter_WriteAnimationCurve(((UnityEngine.AnimationCurve)value).m_Ptr.ToInt32());
        }

        public void WriteGradient(object value)
        {
            _serializationWriter_WriteGradient(((UnityEngine.Gradient)value).m_Ptr.ToInt32());
        }

        public unsafe void WriteArrayOfByte(byte[] value)
        {
            if (value == null)
            {
                // A null array is written like an empty one: a count of 0 and no bytes.
                WriteInt32 (0);
                return;
            }
            WriteInt32(value.Length);
            fixed (byte* p = value)
                _serializationWriter_Write((int)p, value.Length);
        }

        public void WriteListOfByte(List<byte> value)
        {
            // ToArray copies the list so the bytes can be fixed and written in one call.
            WriteArrayOfByte(value != null ? value.ToArray () : null);
        }
    }

}
