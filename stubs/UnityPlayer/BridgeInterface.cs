// Stand-in for the BridgeInterface component of the native Unity WP8 player, which can't be had here: the interfaces
// that 001's bridge classes implement (only the native player called through them, so they declare no members) and
// the host callbacks that 001's serialization reader and writer, remapper and Utils call, with the signatures of
// those calls (a pointer is an int, as on the 32-bit phone).
namespace BridgeInterface
{
    public interface IArrayTools { }

    public interface IGCHandles { }

    public interface IScriptingClassWrapper { }

    public interface ISerializationReader { }

    public interface ISerializationWriter { }

    public interface IStringTools { }

    public interface ITypeInformation { }

    public interface IUnityEngineObjectTools { }

    public interface IUtils { }

    public sealed class AppCallbackItemStub { }

    public delegate void SerializationReader_Read(int ptr, int size, bool align);

    public delegate long SerializationReader_ReadPPtr();

    public delegate void SerializationReader_ReadStruct(int ptr);

    public delegate int SerializationReader_ReadAnimationCurve();

    public delegate void SerializationWriter_Write(int ptr, int size, bool align);

    public delegate void SerializationWriter_WritePPtr(int instanceID);

    public delegate void SerializationWriter_WriteStruct(int ptr);

    public delegate void SerializationWriter_WriteAnimationCurve(int ptr);

    public delegate long SerializationRemapper_GetScriptingWrapper(int instanceID);

    public delegate void ScriptingGUIContentToTempNativeDelegate(string text, string tooltip, object image);

    public delegate void ScriptingGUIContentToTempNativeDelegateGC(string text, string tooltip, long image);
}
