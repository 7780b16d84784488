/*
 * Binds a block of native entry points to static C# wrappers. Each wrapper reads an 8-byte
 * function address from the shared funcPointers table at a fixed offset, turns it into a typed
 * delegate on its first call, caches that delegate in a static field, and then forwards its
 * arguments. Managed arguments cross the boundary in one of three forms: a UnityEngine.Object's
 * m_CachedPtr (0 for null), a handle from GCHandledObjects, or the address of a pinned string.
 * Results come back as handles converted to objects or arrays, as strings with null replaced by an
 * empty string, or as structs the native side writes through a pointer to a local. funcPointers
 * must already point to the table before any wrapper here is called, because each first call
 * dereferences it.
 */
namespace UnityEngineProxy {
  using System; // for IntPtr
  using System.Runtime.InteropServices; // for Marshal
  using UnityEngine;
  using WinRTBridge; // for GCHandledObjects
  public static partial class InternalCalls {
    /// <summary>
    /// Each static delegate field caches one native entry point and stays null until its wrapper's
    /// first call. Fields are grouped by delegate type, so every field declared with the same D_
    /// type shares one native signature and one argument layout.
    /// </summary>
    static D_80_delegateType GUIStyle_CUSTOM_Internal_CalcMinMaxWidthDelegate;
    static D_81_delegateType Microphone_CUSTOM_StartDelegate;
    /// <summary>
    /// Cached for the WebCamTexture create call, which identifies its target by a GCHandledObjects
    /// handle rather than by m_CachedPtr, unlike the WebCamTexture getters further down.
    /// </summary>
    static D_82_delegateType WebCamTexture_CUSTOM_Internal_CreateWebCamTextureDelegate;
    /// <summary>
    /// The D_83 group takes one int argument and returns an object. Every wrapper that uses it
    /// substitutes an empty string when that object is null.
    /// </summary>
    static D_83_delegateType WebCamTexture_Get_Custom_PropDeviceNameDelegate;
    static D_83_delegateType GameObject_Get_Custom_PropTagDelegate;
    static D_83_delegateType LayerMask_CUSTOM_LayerToNameDelegate;
    static D_83_delegateType Renderer_Get_Custom_PropSortingLayerNameDelegate;
    static D_83_delegateType TextMesh_Get_Custom_PropTextDelegate;
    static D_83_delegateType GUIText_Get_Custom_PropTextDelegate;
    static D_83_delegateType TextAsset_Get_Custom_PropTextDelegate;
    static D_83_delegateType Object_Get_Custom_PropNameDelegate;
    static D_83_delegateType Object_CUSTOM_ToStringDelegate;
    static D_83_delegateType Component_Get_Custom_PropTagDelegate;
    /// <summary>
    /// The D_84 group takes the address of a caller-owned struct as its first int, followed by
    /// three int arguments. The native side fills that struct instead of returning a value.
    /// </summary>
    static D_84_delegateType WebCamTexture_CUSTOM_GetPixelDelegate;
    static D_84_delegateType Avatar_CUSTOM_INTERNAL_CALL_GetZYRollDelegate;
    static D_84_delegateType Texture2D_CUSTOM_GetPixelDelegate;
    static D_84_delegateType Matrix4x4_CUSTOM_INTERNAL_CALL_TRSDelegate;
    /// <summary>
    /// The D_85 group takes a target pointer and four ints and returns a value that
    /// GCHandleToPinnedArrayObject turns into an array object.
    /// </summary>
    static D_85_delegateType WebCamTexture_CUSTOM_GetPixelsDelegate;
    static D_85_delegateType TerrainData_CUSTOM_GetHeightsDelegate;
    static D_85_delegateType TerrainData_CUSTOM_GetSupportedLayersDelegate;
    static D_85_delegateType TerrainData_CUSTOM_GetAlphamapsDelegate;
    /// <summary>
    /// The D_86 group takes two int arguments. Depending on the wrapper, the result is read back
    /// through GCHandleToObject or GCHandleToPinnedArrayObject, so this one signature yields single
    /// objects in some wrappers and arrays in others.
    /// </summary>
    static D_86_delegateType WebCamTexture_CUSTOM_GetPixels32Delegate;
    static D_86_delegateType GameObject_CUSTOM_GetComponentDelegate;
    static D_86_delegateType GameObject_CUSTOM_Internal_AddComponentWithTypeDelegate;
    static D_86_delegateType AssetBundle_CUSTOM_LoadAllDelegate;
    static D_86_delegateType Resources_CUSTOM_LoadDelegate;
    static D_86_delegateType Resources_CUSTOM_LoadAllDelegate;
    static D_86_delegateType Resources_CUSTOM_LoadAssetAtPathDelegate;
    static D_86_delegateType MonoBehaviour_CUSTOM_StartCoroutine_AutoDelegate;
    static D_86_delegateType Component_CUSTOM_GetComponentDelegate;
    static D_86_delegateType Component_CUSTOM_GetComponentsDelegate;
    static D_86_delegateType Component_CUSTOM_GetComponentsWithCorrectReturnTypeDelegate;
    /// <summary>
    /// The D_87 group takes a target pointer, a second int (a pinned string address in one wrapper,
    /// another object's m_CachedPtr in the other) and a bool.
    /// </summary>
    static D_87_delegateType AnimatorOverrideController_CUSTOM_Internal_GetClipByNameDelegate;
    static D_87_delegateType AnimatorOverrideController_CUSTOM_Internal_GetClipDelegate;
    /// <summary>
    /// The D_88 group takes a handle and a float and returns nothing. Every setter using it
    /// identifies its target by GCHandledObjects handle, not by m_CachedPtr.
    /// </summary>
    static D_88_delegateType AnimationEvent_Set_Custom_PropFloatParameterDelegate;
    static D_88_delegateType AnimationEvent_Set_Custom_PropTimeDelegate;
    static D_88_delegateType AnimationState_Set_Custom_PropWeightDelegate;
    static D_88_delegateType AnimationState_Set_Custom_PropTimeDelegate;
    static D_88_delegateType AnimationState_Set_Custom_PropNormalizedTimeDelegate;
    static D_88_delegateType AnimationState_Set_Custom_PropSpeedDelegate;
    static D_88_delegateType AnimationState_Set_Custom_PropNormalizedSpeedDelegate;
    static D_88_delegateType GUIStyle_Set_Custom_PropFixedWidthDelegate;

    /// <summary>
    /// The delegate is built lazily: the 8 bytes at funcPointers + 19760 are read as an Int64,
    /// wrapped in an IntPtr and marshalled to D_80_delegateType, then reused on later calls. Each
    /// following wrapper reads the next 8-byte slot (19760 + 8 = 19768 for
    /// Microphone_CUSTOM_Start), up to 20088 for GUIStyle_Set_Custom_PropFixedWidth, 42 consecutive
    /// slots in all. Changing an offset or a delegate type without matching the native table calls
    /// the wrong function or uses the wrong signature.
    /// </summary>
    public static unsafe void GUIStyle_CUSTOM_Internal_CalcMinMaxWidth(int /*Target >GUIStyle*/ target, object content, int minWidth, int maxWidth) { if (GUIStyle_CUSTOM_Internal_CalcMinMaxWidthDelegate == null) { GUIStyle_CUSTOM_Internal_CalcMinMaxWidthDelegate = (D_80_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19760)), typeof(D_80_delegateType)); }
// target is already an int and is passed unchanged, while content goes through ObjectToGCHandle.
// minWidth and maxWidth are passed by value, so nothing the native side computes comes back to the
// caller through them.
GUIStyle_CUSTOM_Internal_CalcMinMaxWidthDelegate((int)/*Target <GUIStyle*/ target, GCHandledObjects.ObjectToGCHandle(content), minWidth, maxWidth); }
 
    public static unsafe object /*object*/ Microphone_CUSTOM_Start(string deviceName, bool loop, int lengthSec, int frequency) { if (Microphone_CUSTOM_StartDelegate == null) { Microphone_CUSTOM_StartDelegate = (D_81_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19768)), typeof(D_81_delegateType)); }
// fixed pins deviceName for the whole native call so the garbage collector cannot move the
// characters while native code reads them. A null deviceName yields a null pointer, which is
// passed as 0.
fixed (char* deviceName_ptr = deviceName) {
// The native result is a handle, turned back into a managed object by GCHandleToObject. The return
// sits inside the fixed block, so the string stays pinned until the native call has finished.
return GCHandledObjects.GCHandleToObject(Microphone_CUSTOM_StartDelegate((int)deviceName_ptr, loop, lengthSec, frequency));
 } }
 
    /// <summary>
    /// Unlike the WebCamTexture getters, self is passed as a GCHandledObjects handle rather than by
    /// m_CachedPtr.
    /// </summary>
    public static unsafe void WebCamTexture_CUSTOM_Internal_CreateWebCamTexture(object /*Target >WebCamTexture*/ self, string device, int requestedWidth, int requestedHeight, int maxFramerate) { if (WebCamTexture_CUSTOM_Internal_CreateWebCamTextureDelegate == null) { WebCamTexture_CUSTOM_Internal_CreateWebCamTextureDelegate = (D_82_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19776)), typeof(D_82_delegateType)); }
// device is pinned for the duration of the call, as in Microphone_CUSTOM_Start, and a null device
// reaches native code as 0.
fixed (char* device_ptr = device) {
WebCamTexture_CUSTOM_Internal_CreateWebCamTextureDelegate(GCHandledObjects.ObjectToGCHandle(self), (int)device_ptr, requestedWidth, requestedHeight, maxFramerate); } }
 
    public static unsafe object /*object*/ WebCamTexture_Get_Custom_PropDeviceName(object /*Target >WebCamTexture*/ self) { if (WebCamTexture_Get_Custom_PropDeviceNameDelegate == null) { WebCamTexture_Get_Custom_PropDeviceNameDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19784)), typeof(D_83_delegateType)); }
// A null self is sent as 0 instead of being dereferenced. A non-null self that is not a
// UnityEngine.Object makes the cast throw InvalidCastException before any native call is made.
object returnObject = WebCamTexture_Get_Custom_PropDeviceNameDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
// A null native result becomes "", so callers of this getter and of the string getters below never
// receive null from the wrapper.
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*object*/ GameObject_Get_Custom_PropTag(object /*Target >GameObject*/ self) { if (GameObject_Get_Custom_PropTagDelegate == null) { GameObject_Get_Custom_PropTagDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19792)), typeof(D_83_delegateType)); }
// Same shape as the device-name getter: target by m_CachedPtr, 0 for null, and an empty string in
// place of a null result.
object returnObject = GameObject_Get_Custom_PropTagDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*object*/ LayerMask_CUSTOM_LayerToName(int layer) { if (LayerMask_CUSTOM_LayerToNameDelegate == null) { LayerMask_CUSTOM_LayerToNameDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19800)), typeof(D_83_delegateType)); }
// Unlike the other D_83 getters, the argument is a plain layer number rather than an object
// pointer. Whatever layer value is given, a null result comes back as an empty string.
object returnObject = LayerMask_CUSTOM_LayerToNameDelegate(layer);
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*object*/ Renderer_Get_Custom_PropSortingLayerName(object /*Target >Renderer*/ self) { if (Renderer_Get_Custom_PropSortingLayerNameDelegate == null) { Renderer_Get_Custom_PropSortingLayerNameDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19808)), typeof(D_83_delegateType)); }
// The renderer is identified by m_CachedPtr, and an empty string stands in for a null native
// result.
object returnObject = Renderer_Get_Custom_PropSortingLayerNameDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*object*/ TextMesh_Get_Custom_PropText(object /*Target >TextMesh*/ self) { if (TextMesh_Get_Custom_PropTextDelegate == null) { TextMesh_Get_Custom_PropTextDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19816)), typeof(D_83_delegateType)); }
// Follows the same pattern as the other text getters, reading slot 19816.
object returnObject = TextMesh_Get_Custom_PropTextDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*object*/ GUIText_Get_Custom_PropText(object /*Target >GUIText*/ self) { if (GUIText_Get_Custom_PropTextDelegate == null) { GUIText_Get_Custom_PropTextDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19824)), typeof(D_83_delegateType)); }
// Like TextMesh_Get_Custom_PropText but with its own slot, 19824. The two must not be swapped,
// since they share a delegate type and the compiler cannot tell them apart.
object returnObject = GUIText_Get_Custom_PropTextDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*object*/ TextAsset_Get_Custom_PropText(object /*Target >TextAsset*/ self) { if (TextAsset_Get_Custom_PropTextDelegate == null) { TextAsset_Get_Custom_PropTextDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19832)), typeof(D_83_delegateType)); }
// Same pattern for TextAsset. A missing text comes back as "" rather than null.
object returnObject = TextAsset_Get_Custom_PropTextDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*object*/ Object_Get_Custom_PropName(object /*Target >Object*/ self) { if (Object_Get_Custom_PropNameDelegate == null) { Object_Get_Custom_PropNameDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19840)), typeof(D_83_delegateType)); }
// Every UnityEngine.Object subtype can pass through here because the cast is to the base class.
object returnObject = Object_Get_Custom_PropNameDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*object*/ Object_CUSTOM_ToString(object /*Target >Object*/ self) { if (Object_CUSTOM_ToStringDelegate == null) { Object_CUSTOM_ToStringDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19848)), typeof(D_83_delegateType)); }
// Shares the D_83 shape with the name getter but uses its own slot, 19848. A null self is still
// sent to native code as 0 rather than being handled in managed code.
object returnObject = Object_CUSTOM_ToStringDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*object*/ Component_Get_Custom_PropTag(object /*Target >Component*/ self) { if (Component_Get_Custom_PropTagDelegate == null) { Component_Get_Custom_PropTagDelegate = (D_83_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19856)), typeof(D_83_delegateType)); }
// Reads the tag of a Component by its own m_CachedPtr, from slot 19856, separate from the
// GameObject tag getter.
object returnObject = Component_Get_Custom_PropTagDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
if (returnObject != null) { return returnObject; } return "";
 }
 
    public static unsafe object /*UnityEngine.Color*/ WebCamTexture_CUSTOM_GetPixel(object /*Target >WebCamTexture*/ self, int x, int y) { if (WebCamTexture_CUSTOM_GetPixelDelegate == null) { WebCamTexture_CUSTOM_GetPixelDelegate = (D_84_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19864)), typeof(D_84_delegateType)); }
// returnAlloc is an uninitialized stack local. Taking its address with & lets the compiler treat
// it as assigned, and because a local cannot be moved by the garbage collector it needs no
// pinning. Its address goes in as the first int, native code writes the Color into it, and the
// return boxes the struct, so callers must unbox the object as UnityEngine.Color.
UnityEngine.Color returnAlloc; WebCamTexture_CUSTOM_GetPixelDelegate((int)(&returnAlloc), self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, x, y); return returnAlloc; }
 
    public static unsafe object /*UnityEngine.Quaternion*/ Avatar_CUSTOM_INTERNAL_CALL_GetZYRoll(object /*Target >Avatar*/ self, int humanId, int uvw) { if (Avatar_CUSTOM_INTERNAL_CALL_GetZYRollDelegate == null) { Avatar_CUSTOM_INTERNAL_CALL_GetZYRollDelegate = (D_84_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19872)), typeof(D_84_delegateType)); }
// Uses the same out-pointer pattern, this time filling a Quaternion. humanId and uvw are forwarded
// unchanged.
UnityEngine.Quaternion returnAlloc; Avatar_CUSTOM_INTERNAL_CALL_GetZYRollDelegate((int)(&returnAlloc), self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, humanId, uvw); return returnAlloc; }
 
    public static unsafe object /*UnityEngine.Color*/ Texture2D_CUSTOM_GetPixel(object /*Target >Texture2D*/ self, int x, int y) { if (Texture2D_CUSTOM_GetPixelDelegate == null) { Texture2D_CUSTOM_GetPixelDelegate = (D_84_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19880)), typeof(D_84_delegateType)); }
// Uses the same out-pointer pattern as WebCamTexture_CUSTOM_GetPixel. x and y are forwarded with
// no range check in this wrapper.
UnityEngine.Color returnAlloc; Texture2D_CUSTOM_GetPixelDelegate((int)(&returnAlloc), self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, x, y); return returnAlloc; }
 
    public static unsafe object /*UnityEngine.Matrix4x4*/ Matrix4x4_CUSTOM_INTERNAL_CALL_TRS(int pos, int q, int s) { if (Matrix4x4_CUSTOM_INTERNAL_CALL_TRSDelegate == null) { Matrix4x4_CUSTOM_INTERNAL_CALL_TRSDelegate = (D_84_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19888)), typeof(D_84_delegateType)); }
// pos, q and s are already ints and pass straight through. The only value built here is the
// Matrix4x4 local that native code fills and that is then returned boxed.
UnityEngine.Matrix4x4 returnAlloc; Matrix4x4_CUSTOM_INTERNAL_CALL_TRSDelegate((int)(&returnAlloc), pos, q, s); return returnAlloc; }
 
    public static unsafe object WebCamTexture_CUSTOM_GetPixels(object /*Target >WebCamTexture*/ self, int x, int y, int blockWidth, int blockHeight) { if (WebCamTexture_CUSTOM_GetPixelsDelegate == null) { WebCamTexture_CUSTOM_GetPixelsDelegate = (D_85_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19896)), typeof(D_85_delegateType)); }
// The native function returns a handle, which GCHandleToPinnedArrayObject converts to an array
// object. x, y, blockWidth and blockHeight are forwarded unchanged, so this wrapper does no
// checking of zero or negative sizes itself.
return GCHandledObjects.GCHandleToPinnedArrayObject(WebCamTexture_CUSTOM_GetPixelsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, x, y, blockWidth, blockHeight)); }
 
    public static unsafe object TerrainData_CUSTOM_GetHeights(object /*Target >TerrainData*/ self, int xBase, int yBase, int width, int height) { if (TerrainData_CUSTOM_GetHeightsDelegate == null) { TerrainData_CUSTOM_GetHeightsDelegate = (D_85_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19904)), typeof(D_85_delegateType)); }
// Follows the same array-returning pattern as WebCamTexture_CUSTOM_GetPixels. The four region ints
// keep their order: xBase, yBase, width, height.
return GCHandledObjects.GCHandleToPinnedArrayObject(TerrainData_CUSTOM_GetHeightsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, xBase, yBase, width, height)); }
 
    public static unsafe object TerrainData_CUSTOM_GetSupportedLayers(object /*Target >TerrainData*/ self, int xBase, int yBase, int totalWidth, int totalHeight) { if (TerrainData_CUSTOM_GetSupportedLayersDelegate == null) { TerrainData_CUSTOM_GetSupportedLayersDelegate = (D_85_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19912)), typeof(D_85_delegateType)); }
// Same shape again. totalWidth and totalHeight are passed in the last two positions, just as width
// and height are in GetHeights.
return GCHandledObjects.GCHandleToPinnedArrayObject(TerrainData_CUSTOM_GetSupportedLayersDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, xBase, yBase, totalWidth, totalHeight)); }
 
    public static unsafe object TerrainData_CUSTOM_GetAlphamaps(object /*Target >TerrainData*/ self, int x, int y, int width, int height) { if (TerrainData_CUSTOM_GetAlphamapsDelegate == null) { TerrainData_CUSTOM_GetAlphamapsDelegate = (D_85_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19920)), typeof(D_85_delegateType)); }
// Same array-returning pattern, reading slot 19920.
return GCHandledObjects.GCHandleToPinnedArrayObject(TerrainData_CUSTOM_GetAlphamapsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, x, y, width, height)); }
 
    public static unsafe object WebCamTexture_CUSTOM_GetPixels32(object /*Target >WebCamTexture*/ self, object colors) { if (WebCamTexture_CUSTOM_GetPixels32Delegate == null) { WebCamTexture_CUSTOM_GetPixels32Delegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19928)), typeof(D_86_delegateType)); }
// colors goes through ArrayToGCHandle rather than ObjectToGCHandle, the only argument in this
// block converted that way. The returned handle is converted back with
// GCHandleToPinnedArrayObject, like the other array getters.
return GCHandledObjects.GCHandleToPinnedArrayObject(WebCamTexture_CUSTOM_GetPixels32Delegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, GCHandledObjects.ArrayToGCHandle(colors))); }
 
    public static unsafe object WebCamTexture_CUSTOM_GetPixels32_Placeholder_Unused_Guard = null;
 
    public static unsafe object /*UnityEngine.Component*/ GameObject_CUSTOM_GetComponent(object /*Target >GameObject*/ self, object type) { if (GameObject_CUSTOM_GetComponentDelegate == null) { GameObject_CUSTOM_GetComponentDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19936)), typeof(D_86_delegateType)); }
// The target is sent as m_CachedPtr and the requested type as a handle. The component comes back
// through GCHandleToObject.
return GCHandledObjects.GCHandleToObject(GameObject_CUSTOM_GetComponentDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, GCHandledObjects.ObjectToGCHandle(type))); }
 
    public static unsafe object /*UnityEngine.Component*/ GameObject_CUSTOM_Internal_AddComponentWithType(object /*Target >GameObject*/ self, object componentType) { if (GameObject_CUSTOM_Internal_AddComponentWithTypeDelegate == null) { GameObject_CUSTOM_Internal_AddComponentWithTypeDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19944)), typeof(D_86_delegateType)); }
// Same argument layout as GetComponent, with its own slot 19944. The added component is returned
// as a managed object.
return GCHandledObjects.GCHandleToObject(GameObject_CUSTOM_Internal_AddComponentWithTypeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, GCHandledObjects.ObjectToGCHandle(componentType))); }
 
    public static unsafe object /*UnityEngine.Object[]*/ AssetBundle_CUSTOM_LoadAll(object /*Target >AssetBundle*/ self, object type) { if (AssetBundle_CUSTOM_LoadAllDelegate == null) { AssetBundle_CUSTOM_LoadAllDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19952)), typeof(D_86_delegateType)); }
// Shares D_86 with GetComponent but converts the result with GCHandleToPinnedArrayObject, because
// this call yields an array.
return GCHandledObjects.GCHandleToPinnedArrayObject(AssetBundle_CUSTOM_LoadAllDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, GCHandledObjects.ObjectToGCHandle(type))); }
 
    public static unsafe object /*UnityEngine.Object*/ Resources_CUSTOM_Load(string path, object systemTypeInstance) { if (Resources_CUSTOM_LoadDelegate == null) { Resources_CUSTOM_LoadDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19960)), typeof(D_86_delegateType)); }
// There is no target object here: the first int is the pinned path's address, and
// systemTypeInstance travels as a handle.
fixed (char* path_ptr = path) {
return GCHandledObjects.GCHandleToObject(Resources_CUSTOM_LoadDelegate((int)path_ptr, GCHandledObjects.ObjectToGCHandle(systemTypeInstance)));
 } }
 
    public static unsafe object /*UnityEngine.Object[]*/ Resources_CUSTOM_LoadAll(string path, object systemTypeInstance) { if (Resources_CUSTOM_LoadAllDelegate == null) { Resources_CUSTOM_LoadAllDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19968)), typeof(D_86_delegateType)); }
fixed (char* path_ptr = path) {
// Same inputs as Resources_CUSTOM_Load, but the result is converted as an array. The return
// happens inside fixed, so path stays pinned throughout the call.
return GCHandledObjects.GCHandleToPinnedArrayObject(Resources_CUSTOM_LoadAllDelegate((int)path_ptr, GCHandledObjects.ObjectToGCHandle(systemTypeInstance)));
 } }
 
    public static unsafe object /*UnityEngine.Object*/ Resources_CUSTOM_LoadAssetAtPath(string assetPath, object type) { if (Resources_CUSTOM_LoadAssetAtPathDelegate == null) { Resources_CUSTOM_LoadAssetAtPathDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19976)), typeof(D_86_delegateType)); }
fixed (char* assetPath_ptr = assetPath) {
// assetPath is pinned and passed first, and type follows as a handle. A null assetPath arrives at
// native code as 0.
return GCHandledObjects.GCHandleToObject(Resources_CUSTOM_LoadAssetAtPathDelegate((int)assetPath_ptr, GCHandledObjects.ObjectToGCHandle(type)));
 } }
 
    public static unsafe object /*UnityEngine.Coroutine*/ MonoBehaviour_CUSTOM_StartCoroutine_Auto(object /*Target >MonoBehaviour*/ self, object routine) { if (MonoBehaviour_CUSTOM_StartCoroutine_AutoDelegate == null) { MonoBehaviour_CUSTOM_StartCoroutine_AutoDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19984)), typeof(D_86_delegateType)); }
// routine is wrapped with ObjectToGCHandle like any other managed object. The returned handle
// becomes the coroutine object.
return GCHandledObjects.GCHandleToObject(MonoBehaviour_CUSTOM_StartCoroutine_AutoDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, GCHandledObjects.ObjectToGCHandle(routine))); }
 
    public static unsafe object /*UnityEngine.Component*/ Component_CUSTOM_GetComponent(object /*Target >Component*/ self, object type) { if (Component_CUSTOM_GetComponentDelegate == null) { Component_CUSTOM_GetComponentDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 19992)), typeof(D_86_delegateType)); }
// This is the Component-side counterpart of GameObject_CUSTOM_GetComponent and has the same
// argument layout, but it reads a different slot, 19992.
return GCHandledObjects.GCHandleToObject(Component_CUSTOM_GetComponentDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, GCHandledObjects.ObjectToGCHandle(type))); }
 
    public static unsafe object /*UnityEngine.Component[]*/ Component_CUSTOM_GetComponents(object /*Target >Component*/ self, object type) { if (Component_CUSTOM_GetComponentsDelegate == null) { Component_CUSTOM_GetComponentsDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20000)), typeof(D_86_delegateType)); }
// The result is an array, so GCHandleToPinnedArrayObject is used instead of GCHandleToObject.
return GCHandledObjects.GCHandleToPinnedArrayObject(Component_CUSTOM_GetComponentsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, GCHandledObjects.ObjectToGCHandle(type))); }
 
    public static unsafe object /*UnityEngine.Component[]*/ Component_CUSTOM_GetComponentsWithCorrectReturnType(object /*Target >Component*/ self, object type) { if (Component_CUSTOM_GetComponentsWithCorrectReturnTypeDelegate == null) { Component_CUSTOM_GetComponentsWithCorrectReturnTypeDelegate = (D_86_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20008)), typeof(D_86_delegateType)); }
// Same signature and conversion as Component_CUSTOM_GetComponents but a separate slot, 20008, so
// the two wrappers call different native functions.
return GCHandledObjects.GCHandleToPinnedArrayObject(Component_CUSTOM_GetComponentsWithCorrectReturnTypeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, GCHandledObjects.ObjectToGCHandle(type))); }
 
    public static unsafe object /*UnityEngine.AnimationClip*/ AnimatorOverrideController_CUSTOM_Internal_GetClipByName(object /*Target >AnimatorOverrideController*/ self, string name, bool returnEffectiveClip) { if (AnimatorOverrideController_CUSTOM_Internal_GetClipByNameDelegate == null) { AnimatorOverrideController_CUSTOM_Internal_GetClipByNameDelegate = (D_87_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20016)), typeof(D_87_delegateType)); }
fixed (char* name_ptr = name) {
// The target comes first as m_CachedPtr and the pinned name second, the reverse of the Resources
// wrappers, where the string leads. returnEffectiveClip is passed as a bool with no conversion.
return GCHandledObjects.GCHandleToObject(AnimatorOverrideController_CUSTOM_Internal_GetClipByNameDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, (int)name_ptr, returnEffectiveClip));
 } }
 
    public static unsafe object /*UnityEngine.AnimationClip*/ AnimatorOverrideController_CUSTOM_Internal_GetClip(object /*Target >AnimatorOverrideController*/ self, object originalClip, bool returnEffectiveClip) { if (AnimatorOverrideController_CUSTOM_Internal_GetClipDelegate == null) { AnimatorOverrideController_CUSTOM_Internal_GetClipDelegate = (D_87_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20024)), typeof(D_87_delegateType)); }
// Both self and originalClip are passed by m_CachedPtr, each as 0 when null, so a null
// originalClip reaches native code instead of throwing here. Either argument, when non-null, must
// be a UnityEngine.Object or the cast throws.
return GCHandledObjects.GCHandleToObject(AnimatorOverrideController_CUSTOM_Internal_GetClipDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, originalClip != null ? ((UnityEngine.Object)originalClip).m_CachedPtr : 0, returnEffectiveClip)); }
 
    public static unsafe void AnimationEvent_Set_Custom_PropFloatParameter(object /*Target >AnimationEvent*/ self, float paramValue) { if (AnimationEvent_Set_Custom_PropFloatParameterDelegate == null) { AnimationEvent_Set_Custom_PropFloatParameterDelegate = (D_88_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20032)), typeof(D_88_delegateType)); }
// self is passed as a handle, like every D_88 setter. paramValue is forwarded as is, so NaN or
// negative values reach native code unchanged.
AnimationEvent_Set_Custom_PropFloatParameterDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue); }
 
    public static unsafe void AnimationEvent_Set_Custom_PropTime(object /*Target >AnimationEvent*/ self, float paramValue) { if (AnimationEvent_Set_Custom_PropTimeDelegate == null) { AnimationEvent_Set_Custom_PropTimeDelegate = (D_88_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20040)), typeof(D_88_delegateType)); }
// Same setter pattern as the float-parameter setter, with slot 20040.
AnimationEvent_Set_Custom_PropTimeDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue); }
 
    public static unsafe void AnimationState_Set_Custom_PropWeight(object /*Target >AnimationState*/ self, float paramValue) { if (AnimationState_Set_Custom_PropWeightDelegate == null) { AnimationState_Set_Custom_PropWeightDelegate = (D_88_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20048)), typeof(D_88_delegateType)); }
// The AnimationState setters from here down differ only in slot, 20048 through 20080 in steps of
// 8. Each one passes the state as a handle together with the float.
AnimationState_Set_Custom_PropWeightDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue); }
 
    public static unsafe void AnimationState_Set_Custom_PropTime(object /*Target >AnimationState*/ self, float paramValue) { if (AnimationState_Set_Custom_PropTimeDelegate == null) { AnimationState_Set_Custom_PropTimeDelegate = (D_88_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20056)), typeof(D_88_delegateType)); }
// Forwards the time value unchanged. This wrapper does no clamping of its own.
AnimationState_Set_Custom_PropTimeDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue); }
 
    public static unsafe void AnimationState_Set_Custom_PropNormalizedTime(object /*Target >AnimationState*/ self, float paramValue) { if (AnimationState_Set_Custom_PropNormalizedTimeDelegate == null) { AnimationState_Set_Custom_PropNormalizedTimeDelegate = (D_88_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20064)), typeof(D_88_delegateType)); }
// Uses slot 20064. The value is not limited to any range here.
AnimationState_Set_Custom_PropNormalizedTimeDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue); }
 
    public static unsafe void AnimationState_Set_Custom_PropSpeed(object /*Target >AnimationState*/ self, float paramValue) { if (AnimationState_Set_Custom_PropSpeedDelegate == null) { AnimationState_Set_Custom_PropSpeedDelegate = (D_88_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20072)), typeof(D_88_delegateType)); }
// Uses slot 20072. A negative speed is passed through as given.
AnimationState_Set_Custom_PropSpeedDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue); }
 
    public static unsafe void AnimationState_Set_Custom_PropNormalizedSpeed(object /*Target >AnimationState*/ self, float paramValue) { if (AnimationState_Set_Custom_PropNormalizedSpeedDelegate == null) { AnimationState_Set_Custom_PropNormalizedSpeedDelegate = (D_88_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20080)), typeof(D_88_delegateType)); }
// Uses slot 20080. The float is forwarded without conversion.
AnimationState_Set_Custom_PropNormalizedSpeedDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue); }
 
    public static unsafe void GUIStyle_Set_Custom_PropFixedWidth(object /*Target >GUIStyle*/ self, float paramValue) { if (GUIStyle_Set_Custom_PropFixedWidthDelegate == null) { GUIStyle_Set_Custom_PropFixedWidthDelegate = (D_88_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((byte*)funcPointers + 20088)), typeof(D_88_delegateType)); }
// This setter uses the final slot, 20088. The two GUIStyle wrappers in this block identify the
// style differently: this one by a handle to self, CalcMinMaxWidth by an int target supplied by
// the caller.
GUIStyle_Set_Custom_PropFixedWidthDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue); }
 
 
}
}
