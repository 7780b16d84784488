/*
 * Implements UnityEngine.ISerializedStateReader on top of native callbacks. Unlike
 * SerializationReader, reads pass no alignment flag, and callers call Align themselves. ReadString
 * is the exception: it aligns after its bytes. Primitive reads copy a fixed byte count into a
 * local. GUIStyle, RectOffset, AnimationCurve and Gradient are created on the managed side and
 * filled natively through their m_Ptr. Object references come back as GC handle values. Byte
 * arrays and byte lists are length-prefixed and read in one bulk call, with no trailing align.
 */
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BridgeInterface;
using ISerializedStateReader = UnityEngine.ISerializedStateReader;

namespace WinRTBridge
{
    internal class SerializationWeaverReader : ISerializedStateReader
    {

        SerializationWeaverReader_Align _serializationReader_Align;
        SerializationWeaverReader_Read _serializationReader_Read;
        SerializationWeaverReader_ReadPPtr _serializationReaderReadPPtr;
        SerializationWeaverReader_ReadStruct _serializationReaderReadGUIStyle;
        SerializationWeaverReader_ReadStruct _serializationReaderReadRectOffset;
        SerializationWeaverReader_ReadStruct _serializationReaderReadAnimationCurve;
        SerializationWeaverReader_ReadStruct _serializationReaderReadGradient;

        public SerializationWeaverReader(SerializationWeaverReader_Align serializationReader_Align,
            SerializationWeaverReader_Read serializationReader_Read,
            SerializationWeaverReader_ReadPPtr serializationReader_ReadPPtr,
            SerializationWeaverReader_ReadStruct serializationReader_ReadGUIStyle,
            SerializationWeaverReader_ReadStruct serializationReader_ReadRectOffset,
            SerializationWeaverReader_ReadStruct serializationReader_ReadAnimationCurve,
            SerializationWeaverReader_ReadStruct serializationReaderReadGradient)
        {
            _serializationReader_Align = serializationReader_Align;
            _serializationReader_Read = serializationReader_Read;
            _serializationReaderReadPPtr = serializationReader_ReadPPtr;
            _serializationReaderReadGUIStyle = serializationReader_ReadGUIStyle;
            _serializationReaderReadRectOffset = serializationReader_ReadRectOffset;
            _serializationReaderReadAnimationCurve = serializationReader_ReadAnimationCurve;
            _serializationReaderReadGradient = serializationReaderReadGradient;
        }


        /// <summary>
        /// Callers invoke this between fields as the stream layout needs.
        /// </summary>
        public void Align()
        {
            _serializationReader_Align();
        }

        public unsafe byte ReadByte()
        {
            byte result;
            // Native code writes one byte through the local's address, passed as an int.
            _serializationReader_Read((int)&result, 1);
            return result;
        }

        public unsafe int ReadInt32()
        {
            int result;
            _serializationReader_Read((int)&result, 4);
            return result;
        }

        public unsafe float ReadSingle()
        {
            float result;
            _serializationReader_Read((int)&result, 4);
            return result;
        }

        public unsafe double ReadDouble()
        {
            double result;
            _serializationReader_Read((int)&result, 8);
            return result;
        }

        public unsafe bool ReadBoolean()
        {
            byte value;
            _serializationReader_Read((int)&value, 1);
            return value != 0;
        }

        public string ReadString()
        {
            // Reads a 32-bit byte count, then the bytes into a pinned buffer, then calls the align
            // callback before decoding as UTF-8. The writer uses the same layout.
            var length = ReadInt32();
            var array = new byte[length];
            var pinned = GCHandle.Alloc(array, GCHandleType.Pinned);
            _serializationReader_Read((int)pinned.AddrOfPinnedObject(), length);
            pinned.Free();
            _serializationReader_Align();
            return Encoding.UTF8.GetString(array, 0, length);
        }

        public object ReadUnityEngineObject()
        {
            // Resolves the GC handle value returned by native code to the managed object.
            return GCHandledObjects.GCHandleToObject(_serializationReaderReadPPtr());
        }

        public object ReadGUIStyle()
        {
            var value = new UnityEngine.GUIStyle();
            _serializationReaderReadGUIStyle(value.m_Ptr.ToInt32());
            return value;
        }

        public object ReadRectOffset()
        {
            var value = new UnityEngine.RectOffset();
            _serializationReaderReadRectOffset(value.m_Ptr.ToInt32());
            return value;
        }

        public object ReadAnimationCurve()
        {
            // Unlike SerializationReader, the curve is built on the managed side and filled
            // through m_Ptr, the same way as GUIStyle.
            var value = new UnityEngine.AnimationCurve();
            _serializationReaderReadAnimationCurve(value.m_Ptr.ToInt32());
            return value;
        }

        public object ReadGradient()
        {
            var value = new UnityEngine.Gradient();
            _serializationReaderReadGradient(value.m_Ptr.ToInt32());
            return value;
        }

        public unsafe byte[] ReadArrayOfByte()
        {
            // Reads the 32-bit count, then bulk-reads into the fixed buffer. A count of 0 gives an
            // empty array and a read of 0 bytes.
            var size = ReadInt32();
            var bytes = new byte[size];
            fixed (byte* p = bytes)
                _serializationReader_Read((int)p, size);
            return bytes;
        }

        public List<byte> ReadListOfByte()
        {
            // Copies the bytes from the array into a new list.
            return new List<byte>(ReadArrayOfByte());
        }
    }

}
