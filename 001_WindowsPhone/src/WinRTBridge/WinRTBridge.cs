/*
 * Acts as the single entry point through which the engine reaches the platform services of this
 * layer. Each service object is a static created at type initialization, and the properties just
 * return them. Several methods take raw native function pointers as longs and wrap them in typed
 * delegates to build serialization readers, writers and a remapper. Each of these is then
 * installed through the matching static SetInstance. The Control property forwards to the
 * WP8Utility instance, which needs it for its UI-thread work.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Controls;
using System.Windows;
using Microsoft.Phone;
using Microsoft.Phone.Info;
using Microsoft.Phone.Shell;
using UnityEngine;
using UnityEngine.Serialization;
using BridgeInterface;

namespace WinRTBridge
{
	public sealed partial class WinRTBridge : IBridge
	{
		/// <summary>
		/// All helpers are static and shared, so every WinRTBridge object hands out the same
		/// instances.
		/// </summary>
		private static ExceptionHandling _exceptionHandling = new ExceptionHandling();
		private static Marshalling _marshalling = new Marshalling();
		private static MethodTools _methodTools = new MethodTools();
		private static MonoBehaviourSerialization _monoBehaviourSerialization = new MonoBehaviourSerialization();
		private static ObjectInstantiation _objectInstantiation = new ObjectInstantiation();
		private static StringTools _stringTools = new StringTools();
		private static TypeInformation _typeInformation = new TypeInformation();
		private static UnityEngineObjectTools _unityEngineObjectTools = new UnityEngineObjectTools();
		private static Utils _utils = new Utils();
		/// <summary>
		/// Built during type initialization; its constructor reads Application and
		/// PhoneApplicationService, so first touching this class needs those running.
		/// </summary>
		private static WP8Utility _wp8Utility = new WP8Utility();
		private static GCHandledObjects _GCHandledObjects = new GCHandledObjects();
		private static ArrayTools _arrayTools = new ArrayTools();
		
		private static WinRTBridge _bridge = null;

		/// <summary>
		/// Creates the bridge on first call and returns the same object afterward; it holds no
		/// per-instance state, since every property reads static fields.
		/// </summary>
		public static WinRTBridge GetInstance()
		{
			if (_bridge == null)
			{
				_bridge = new WinRTBridge();
			}
			return _bridge;
		}
		
		public IExceptionHandling ExceptionHandling
		{
			get { return _exceptionHandling;}
		}
		
		public IGCHandles GCHandles
		{
			get { return _gcHandles;}
		}
		
		public IMarshalling Marshalling
		{
			get { return _marshalling;}
		}
		
		public IMethodTools MethodTools
		{
			get { return _methodTools;}
		}
		
		public IMonoBehaviourSerialization MonoBehaviourSerialization
		{
			get { return _monoBehaviourSerialization;}
		}
		
		public IObjectInstantiation ObjectInstantiation
		{
			get { return _objectInstantiation;}
		}
		
		public IStringTools StringTools
		{
			get { return _stringTools;}
		}
		
		public ITypeInformation TypeInformation
		{
			get { return _typeInformation;}
		}
		
		public IUnityEngineObjectTools UnityEngineObjectTools
		{
			get { return _unityEngineObjectTools;}
		}
		
		public IUtils Utils
		{
			get { return _utils;}
		}

		public object Control
		{
            // Forwards to WP8Utility so frame-rate, idle-detection and keyboard code see the same
            // control.
            get
            {
			    return _wp8Utility.Control;
            }

            set 
            {
                // The cast throws InvalidCastException for any non-null value that is not a
                // DrawingSurfaceBackgroundGrid; null passes through and clears the control.
                _wp8Utility.Control = (DrawingSurfaceBackgroundGrid)value;
            }
		}
		
		public IWP8Utility WP8Utility
		{
			get { return _wp8Utility;}
		}

		public IGCHandledObjects GCHandledObjects
		{
			get { return _GCHandledObjects;}
		}
		
		public IArrayTools ArrayTools
		{
			get { return _arrayTools;}
		}
		
		/// <summary>
		/// ReadOnlyArray marks objs as input-only to WinRT callers, so changes made by the callee
		/// are not copied back.
		/// </summary>
		public IScriptingPinnedArray CreateArrayFromNativeArray([ReadOnlyArray()]object[] objs)
		{
			return new ScriptingPinnedArray(objs);
		}
		
		/// <summary>
		/// Passes the managed delegates straight through; GUIStyle and RectOffset share the
		/// ReadStruct delegate type, so their argument order must not be swapped.
		/// </summary>
		public ISerializationReader CreateSerializationReader(SerializationReader_Read serializationReader_Read, SerializationReader_ReadPPtr serializationReader_ReadPPtr, SerializationReader_ReadStruct serializationReader_ReadGUIStyle, SerializationReader_ReadStruct serializationReader_ReadRectOffset, SerializationReader_ReadAnimationCurve serializationReader_ReadAnimationCurve)
		{
			return new SerializationReader(serializationReader_Read, serializationReader_ReadPPtr, serializationReader_ReadGUIStyle, serializationReader_ReadRectOffset, serializationReader_ReadAnimationCurve);
		}
		
		public ISerializationWriter CreateSerializationWriter(SerializationWriter_Write serializationWriter_Write, SerializationWriter_WritePPtr serializationWriter_WritePPtr, SerializationWriter_WriteStruct serializationWriter_WriteGUIStyle, SerializationWriter_WriteStruct serializationWriter_WriteRectOffset, SerializationWriter_WriteAnimationCurve serializationWriter_WriteAnimationCurve)
		{
			return new SerializationWriter(serializationWriter_Write, serializationWriter_WritePPtr, serializationWriter_WriteGUIStyle, serializationWriter_WriteRectOffset, serializationWriter_WriteAnimationCurve);
		}

		/// <summary>
		/// Each long is a native function pointer converted to its delegate type; the order must
		/// match the SerializationWeaverReader constructor. GUIStyle, RectOffset, AnimationCurve
		/// and Gradient all use the ReadStruct shape, so a wrong order still compiles and only
		/// fails at run time.
		/// </summary>
		public void SetupSerializationReader(long serializationReader_Align, long serializationReader_Read, long serializationReader_ReadPPtr, long serializationReader_ReadGUIStyle, long serializationReader_ReadRectOffset, long serializationReader_ReadAnimationCurve, long serializationReader_ReadGradient)
		{
			ISerializedStateReader serializedStateReader = new SerializationWeaverReader(
				(SerializationWeaverReader_Align)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationReader_Align), typeof(SerializationWeaverReader_Align)),
				(SerializationWeaverReader_Read)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationReader_Read), typeof(SerializationWeaverReader_Read)),
				(SerializationWeaverReader_ReadPPtr)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationReader_ReadPPtr), typeof(SerializationWeaverReader_ReadPPtr)),
				(SerializationWeaverReader_ReadStruct)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationReader_ReadGUIStyle), typeof(SerializationWeaverReader_ReadStruct)),
				(SerializationWeaverReader_ReadStruct)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationReader_ReadRectOffset), typeof(SerializationWeaverReader_ReadStruct)),
				(SerializationWeaverReader_ReadStruct)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationReader_ReadAnimationCurve), typeof(SerializationWeaverReader_ReadStruct)),
				(SerializationWeaverReader_ReadStruct)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationReader_ReadGradient), typeof(SerializationWeaverReader_ReadStruct))
			);
			// Installs this reader through SerializedStateReader.SetInstance; a later call builds
			// a new reader and installs that one.
			SerializedStateReader.SetInstance(serializedStateReader);
		}
		
		/// <summary>
		/// Mirrors SetupSerializationReader for writing: the seven pointers become typed delegates
		/// in constructor order, and the four struct writers share one delegate type.
		/// </summary>
		public void SetupSerializationWriter(long serializationWriter_Align, long serializationWriter_Write, long serializationWriter_WritePPtr, long serializationWriter_WriteGUIStyle, long serializationWriter_WriteRectOffset, long serializationWriter_WriteAnimationCurve, long serializationWriter_WriteGradient)
		{
			ISerializedStateWriter serializedStateWriter = new SerializationWeaverWriter(
				(SerializationWeaverWriter_Align)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationWriter_Align), typeof(SerializationWeaverWriter_Align)),
				(SerializationWeaverWriter_Write)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationWriter_Write), typeof(SerializationWeaverWriter_Write)),
				(SerializationWeaverWriter_WritePPtr)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationWriter_WritePPtr), typeof(SerializationWeaverWriter_WritePPtr)),
				(SerializationWeaverWriter_WriteStruct)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationWriter_WriteGUIStyle), typeof(SerializationWeaverWriter_WriteStruct)),
				(SerializationWeaverWriter_WriteStruct)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationWriter_WriteRectOffset), typeof(SerializationWeaverWriter_WriteStruct)),
				(SerializationWeaverWriter_WriteStruct)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationWriter_WriteAnimationCurve), typeof(SerializationWeaverWriter_WriteStruct)),
				(SerializationWeaverWriter_WriteStruct)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationWriter_WriteGradient), typeof(SerializationWeaverWriter_WriteStruct))
			);
			SerializedStateWriter.SetInstance(serializedStateWriter);
		}
		
		public void SetupSerializationRemapper(long serializationRemapper_Remapper)
		{
			// A single pointer becomes the callback that maps an old instance id to a long handle.
			IPPtrRemapper ppptrRemapper = new SerializationWeaverRemapper((SerializationWeaverRemapper_GetScriptingWrapper)Marshal.GetDelegateForFunctionPointer(new IntPtr(serializationRemapper_Remapper), typeof(SerializationWeaverRemapper_GetScriptingWrapper)));
			// Installs the remapper through PPtrRemapper.SetInstance; calling again installs a new
			// wrapper.
			PPtrRemapper.SetInstance(ppptrRemapper);
		}
	}
}
