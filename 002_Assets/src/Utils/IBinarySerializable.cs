using System.IO;

namespace Utils
{
    /// <summary>
    /// Implemented by anything that can be read from and written to a binary stream
    /// </summary>
    public interface IBinarySerializable
    {
        void Read(BinaryReader reader);

        void Write(BinaryWriter writer);
    }
}
