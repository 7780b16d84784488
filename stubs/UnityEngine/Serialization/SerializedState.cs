// Stand-in for the Unity WP8 player's serialization surface (the weaver's Unity_Serialize code calls it): a state stream
// that the writer fills and the reader reads back in the same order; object references are kept by position.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public interface IUnitySerializable
    {
        void Unity_Serialize();
        void Unity_Deserialize();
        void Unity_RemapPPtrs();
    }

    public sealed class SerializeFieldAttribute : Attribute { }
}

namespace UnityEngine.Serialization
{
    public class SerializedStateWriter
    {
        public static SerializedStateWriter Instance = new SerializedStateWriter();
        internal readonly MemoryStream m_stream = new MemoryStream();
        internal readonly List<Object> m_objects = new List<Object>();
        BinaryWriter Out { get { return new BinaryWriter(m_stream, Encoding.UTF8, true); } }

        public void Align() { }
        public void WriteInt32(int value) { Out.Write(value); }
        public void WriteSingle(float value) { Out.Write(value); }
        public void WriteBoolean(bool value) { Out.Write(value); }
        public void WriteString(string value) { Out.Write(value ?? ""); }
        public void WriteUnityEngineObject(Object value) { Out.Write(m_objects.Count); m_objects.Add(value); }
    }

    public class SerializedStateReader
    {
        public static SerializedStateReader Instance = new SerializedStateReader(new byte[0], new List<Object>());
        readonly BinaryReader m_in;
        readonly List<Object> m_objects;

        public SerializedStateReader(byte[] data, List<Object> objects)
        {
            m_in = new BinaryReader(new MemoryStream(data), Encoding.UTF8);
            m_objects = objects;
        }
        public void Align() { }
        public int ReadInt32() { return m_in.ReadInt32(); }
        public float ReadSingle() { return m_in.ReadSingle(); }
        public bool ReadBoolean() { return m_in.ReadBoolean(); }
        public string ReadString() { return m_in.ReadString(); }
        public Object ReadUnityEngineObject() { return m_objects[m_in.ReadInt32()]; }
    }

    public class PPtrRemapper
    {
        public static PPtrRemapper Instance = new PPtrRemapper();
        public object GetNewInstanceToReplaceOldInstance(object value) { return value; }
    }
}
