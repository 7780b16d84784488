/*
 * Deserializes managed values from a native stream through delegates supplied at construction. The
 * general read delegate copies a given number of bytes to an address, either a stack local or a
 * pinned buffer, along with an alignment flag from Serialization.ShouldAlign. Separate delegates
 * fill GUIStyle, RectOffset and AnimationCurve, and resolve object references. ReadValue
 * dispatches on the requested type and recurses for list and array elements. Other classes go to
 * Serialization.DeserializeNewObject, which is given this reader. No offset is ever passed, so
 * values come back in the order callers request them.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Runtime.InteropServices;
using BridgeInterface;

namespace WinRTBridge
{

    public sealed class SerializationReader : ISerializationReader
    {

        /// <summary>
        /// Both struct delegates share one signature, so GUIStyle and RectOffset are told apart
        /// only by their position in this argument list.
        /// </summary>
        public SerializationReader(BridgeInterface.SerializationReader_Read serializationReader_Read,
            BridgeInterface.SerializationReader_ReadPPtr serializationReader_ReadPPtr,
            BridgeInterface.SerializationReader_ReadStruct serializationReader_ReadGUIStyle,
            BridgeInterface.SerializationReader_ReadStruct serializationReader_ReadRectOffset,
            BridgeInterface.SerializationReader_ReadAnimationCurve serializationReader_ReadAnimationCurve)
        {
            _serializationReader_Read = serializationReader_Read;
            _serializationReaderReadPPtr = serializationReader_ReadPPtr;
            _serializationReaderReadGUIStyle = serializationReader_ReadGUIStyle;
            _serializationReaderReadRectOffset = serializationReader_ReadRectOffset;
            _serializationReaderReadAnimationCurve = serializationReader_ReadAnimationCurve;
        }

        BridgeInterface.SerializationReader_Read _serializationReader_Read;
        BridgeInterface.SerializationReader_ReadPPtr _serializationReaderReadPPtr;
        BridgeInterface.SerializationReader_ReadStruct _serializationReaderReadGUIStyle;
        BridgeInterface.SerializationReader_ReadStruct _serializationReaderReadRectOffset;
        BridgeInterface.SerializationReader_ReadAnimationCurve _serializationReaderReadAnimationCurve;

        internal unsafe byte ReadByte()
        {
            byte result;
            // The address of the local is passed as an int, so native code writes the byte
            // straight into result. The last argument is this type's alignment flag.
            _serializationReader_Read((int)&result, 1, Serialization.ShouldAlign(typeof(byte)));
            return result;
        }

        internal unsafe int ReadInt32()
        {
            int result;
            _serializationReader_Read((int)&result, 4, Serialization.ShouldAlign(typeof(int)));
            return result;
        }

        internal unsafe UInt32 ReadUInt32()
        {
            UInt32 result;
            _serializationReader_Read((int)&result, 4, Serialization.ShouldAlign(typeof(UInt32)));
            return result;
        }

        internal unsafe float ReadSingle()
        {
            float result;
            _serializationReader_Read((int)&result, 4, Serialization.ShouldAlign(typeof(float)));
            return result;
        }

        internal unsafe double ReadDouble()
        {
            double result;
            _serializationReader_Read((int)&result, 8, Serialization.ShouldAlign(typeof(double)));
            return result;
        }

        internal string ReadString()
        {
            // Layout is a 32-bit byte count followed by that many UTF-8 bytes. For example, a
            // count of 3 gives a 3-byte buffer, which is then decoded.
            var length = ReadInt32();
            var array = new byte[length];
            // Pinning stops the GC from moving the buffer while native code writes into it. The
            // handle is freed right after the read.
            var pinned = GCHandle.Alloc(array, GCHandleType.Pinned);
            _serializationReader_Read((int)pinned.AddrOfPinnedObject(), length, Serialization.ShouldAlign(typeof(string)));
            pinned.Free();
            return Encoding.UTF8.GetString(array, 0, length);
        }

        internal unsafe bool ReadBoolean()
        {
            // A boolean takes one byte, and any nonzero byte reads as true.
            byte value;
            _serializationReader_Read((int)&value, 1, Serialization.ShouldAlign(typeof(byte)));
            return value != 0;
        }

        /// <summary>
        /// The type must be constructible with no arguments and castable to IList. Each element is
        /// read through ReadValue using the first generic argument.
        /// </summary>
        internal object ReadGenericList(Type type)
        {
            var length = ReadInt32();
            var value = (IList)Activator.CreateInstance(type);
            var elementType = type.GenericTypeArguments[0];

            for (var i = 0; i != length; ++i)
            {
                // Before each element, alignment state is set from the element's index and the
                // total count, so alignment can differ by position.
                Serialization.SetGlobalAlignForArray(i, length, elementType);
                value.Add(ReadValue(elementType));
            }
            return value;
        }

        /// <summary>
        /// Here type is already the element type; ReadValue passes GetElementType().
        /// </summary>
        internal object ReadArray(Type type)
        {
            var length = ReadInt32();
            var value = Array.CreateInstance(type, length);
            for (var i = 0; i != length; ++i)
            {
                Serialization.SetGlobalAlignForArray(i, length, type);
                value.SetValue(ReadValue(type), i);
            }
            return value;
        }

        internal object ReadStruct(Type type)
        {
            // Boxes a default instance and pins the box, so the native read fills its fields in
            // place. Marshal.SizeOf supplies the byte count, and the filled box is returned.
            var value = Activator.CreateInstance(type);
            var pinned = GCHandle.Alloc(value, GCHandleType.Pinned);
            _serializationReader_Read((int)pinned.AddrOfPinnedObject(), Marshal.SizeOf(type), Serialization.ShouldAlign(type));
            pinned.Free();
            return value;
        }

        internal object ReadEnum(Type type)
        {
            // Enums are read as a 32-bit int whatever their underlying type, then converted with
            // Enum.ToObject.
            return Enum.ToObject(type, ReadInt32());
        }

        internal object ReadUnityEngineObject()
        {
            // Native code returns a GC handle value, which is resolved to the managed object.
            return GCHandledObjects.GCHandleToObject(_serializationReaderReadPPtr());
        }

        internal object ReadGUIStyle()
        {
            var value = new UnityEngine.GUIStyle();
            // Native code fills the native object behind the new managed wrapper, reached through
            // its m_Ptr.
            _serializationReaderReadGUIStyle(value.m_Ptr.ToInt32());
            return value;
        }

        internal object ReadRectOffset()
        {
            var value = new UnityEngine.RectOffset();
            _serializationReaderReadRectOffset(value.m_Ptr.ToInt32());
            return value;
        }

        internal object ReadAnimationCurve()
        {
            // Unlike GUIStyle, native code returns a pointer, and the new curve wraps that
            // pointer.
            return new UnityEngine.AnimationCurve(new IntPtr(_serializationReaderReadAnimationCurve()));
        }

        internal object ReadValue(Type type)
        {
            if (type == typeof(byte))
                return ReadByte();
            if (type == typeof(int))
                return ReadInt32();
            if (type == typeof(float))
                return ReadSingle();
            if (type == typeof(double))
                return ReadDouble();
            if (type == typeof(string))
                return ReadString();
            if (type == typeof(bool))
                return ReadBoolean();
            // Generic lists and UnityEngine objects are matched before the struct, array and enum
            // checks.
            if (type.IsGenericList())
                return ReadGenericList(type);
            if (type.IsUnityEngineObject())
                return ReadUnityEngineObject();
            if (type.IsStruct())
                return ReadStruct(type);
            if (type.IsArray)
                return ReadArray(type.GetElementType());
            if (type.GetTypeInfo().IsEnum)
                return ReadEnum(type);
            // GUIStyle, RectOffset and AnimationCurve are classes, so they must be tested before
            // the general IsClass branch. Otherwise they would reach DeserializeNewObject.
            if (type == typeof(UnityEngine.GUIStyle))
                return ReadGUIStyle();
            if (type == typeof(UnityEngine.RectOffset))
                return ReadRectOffset();
            if (type == typeof(UnityEngine.AnimationCurve))
                return ReadAnimationCurve();
            if (type.GetTypeInfo().IsClass)
                return Serialization.DeserializeNewObject(type, this);

            // A type that falls through every check throws, and the message names the type.
            throw new ArgumentException(type.FullName + " could not be read");
        }
   
    }

}
