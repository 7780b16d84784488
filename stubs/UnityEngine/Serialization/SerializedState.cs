// Stand-in for the Unity WP8 player's serialization surface: the weaver's Unity_Serialize code writes, reads and remaps
// through SerializedStateWriter/SerializedStateReader/PPtrRemapper.Instance, which forward to what the player's bridge
// set with SetInstance (001's SerializationWeaverWriter/Reader/Remapper over the native player's callbacks).
using System;

namespace UnityEngine
{
    public interface IUnitySerializable
    {
        void Unity_Serialize();
        void Unity_Deserialize();
        void Unity_RemapPPtrs();
    }

    public sealed class SerializeFieldAttribute : Attribute { }

    public interface ISerializedStateWriter
    {
        void Align();
        void WriteInt32(int value);
        void WriteSingle(float value);
        void WriteBoolean(bool value);
        void WriteString(string value);
        void WriteUnityEngineObject(object value);
    }

    public interface ISerializedStateReader
    {
        void Align();
        int ReadInt32();
        float ReadSingle();
        bool ReadBoolean();
        string ReadString();
        object ReadUnityEngineObject();
    }

    public interface IPPtrRemapper
    {
        object GetNewInstanceToReplaceOldInstance(object value);
    }
}

namespace UnityEngine.Serialization
{
    public static class SerializedStateWriter
    {
        public static ISerializedStateWriter Instance { get; private set; }

        public static void SetInstance(ISerializedStateWriter writer) { Instance = writer; }
    }

    public static class SerializedStateReader
    {
        public static ISerializedStateReader Instance { get; private set; }

        public static void SetInstance(ISerializedStateReader reader) { Instance = reader; }
    }

    public static class PPtrRemapper
    {
        public static IPPtrRemapper Instance { get; private set; }

        public static void SetInstance(IPPtrRemapper remapper) { Instance = remapper; }
    }
}
