/*
 * Lazily binds a batch of engine entry points to native functions and forwards calls to them; the
 * function addresses sit in the shared funcPointers table. Each public wrapper checks its own
 * static delegate field. On first use it reads an 8-byte pointer at a fixed byte offset into that
 * table and wraps it as one of four delegate shapes, and later calls reuse the cached delegate.
 * Arguments are flattened first: engine objects become their m_CachedPtr handle (0 for null),
 * strings are pinned and passed by address, and other values pass through unchanged. Getters
 * reserve a stack struct, pass its address first for native code to fill, and return it boxed as
 * System.Object.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Storage;
using Windows.Foundation;
using UnityEngine;

namespace UnityEngineProxy {
  public static unsafe partial class InternalCalls {
	  /// <summary>
	  /// There is one cached delegate per native entry point. Each field stays null until its
	  /// wrapper first runs and is then reused for every later call. Every wrapper that uses a D_32
	  /// field passes exactly three arguments.
	  /// </summary>
	  static D_32_delegateType Graphics_CUSTOM_Internal_SetRTDelegate;
	  static D_32_delegateType Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize3Delegate;
	  static D_32_delegateType Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToAxisAngleRadDelegate;
	  static D_32_delegateType Material_CUSTOM_INTERNAL_CALL_SetColorDelegate;
	  static D_32_delegateType Material_CUSTOM_SetTextureDelegate;
	  static D_32_delegateType Material_CUSTOM_Internal_GetTextureOffsetDelegate;
	  static D_32_delegateType Material_CUSTOM_Internal_GetTextureScaleDelegate;
	  static D_32_delegateType Material_CUSTOM_INTERNAL_CALL_SetTextureOffsetDelegate;
	  static D_32_delegateType Material_CUSTOM_INTERNAL_CALL_SetTextureScaleDelegate;
	  static D_32_delegateType Material_CUSTOM_INTERNAL_CALL_SetMatrixDelegate;
	  static D_32_delegateType Camera_CUSTOM_SetTargetBuffersImplDelegate;
	  static D_32_delegateType Camera_CUSTOM_RenderWithShaderDelegate;
	  static D_32_delegateType Camera_CUSTOM_SetReplacementShaderDelegate;
	  static D_32_delegateType ComputeShader_CUSTOM_SetIntDelegate;
	  static D_32_delegateType ComputeShader_CUSTOM_INTERNAL_CALL_SetVectorDelegate;
	  static D_32_delegateType Display_CUSTOM_GetSystemExtImplDelegate;
	  static D_32_delegateType Display_CUSTOM_GetRenderingExtImplDelegate;
	  static D_32_delegateType Display_CUSTOM_GetRenderingBuffersImplDelegate;
	  static D_32_delegateType Display_CUSTOM_SetRenderingResolutionImplDelegate;
	  static D_32_delegateType Transform_CUSTOM_INTERNAL_CALL_LookAtDelegate;
	  /// <summary>
	  /// Every wrapper that uses a D_33 field passes exactly four arguments.
	  /// </summary>
	  static D_33_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate;
	  static D_33_delegateType PolygonCollider2D_CUSTOM_INTERNAL_CALL_CreatePrimitiveDelegate;
	  static D_33_delegateType Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow1Delegate;
	  static D_33_delegateType Font_CUSTOM_RequestCharactersInTextureDelegate;
	  static D_33_delegateType Texture2D_CUSTOM_INTERNAL_CALL_SetPixelDelegate;
	  static D_33_delegateType ComputeShader_CUSTOM_SetTextureDelegate;
	  /// <summary>
	  /// The only D_34 field: its wrapper passes six arguments, mixing Single and Int32 values.
	  /// </summary>
	  static D_34_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_AddExplosionForceDelegate;
	  /// <summary>
	  /// Each wrapper that uses a D_35 field passes three arguments, and the first is always the
	  /// address of a local result buffer rather than an input value.
	  /// </summary>
	  static D_35_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_ClosestPointOnBoundsDelegate;
	  static D_35_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_GetRelativePointVelocityDelegate;
	  static D_35_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_GetPointVelocityDelegate;
	  static D_35_delegateType Animator_CUSTOM_GetIKPositionDelegate;
	  static D_35_delegateType Animator_CUSTOM_GetIKRotationDelegate;
	  static D_35_delegateType Animator_CUSTOM_GetCurrentAnimatorStateInfoDelegate;
	  static D_35_delegateType Animator_CUSTOM_GetNextAnimatorStateInfoDelegate;
	  static D_35_delegateType Animator_CUSTOM_GetAnimatorTransitionInfoDelegate;
	  static D_35_delegateType Avatar_CUSTOM_GetPreRotationDelegate;
	  static D_35_delegateType Avatar_CUSTOM_GetPostRotationDelegate;
	  static D_35_delegateType Avatar_CUSTOM_GetLimitSignDelegate;
	  static D_35_delegateType Terrain_CUSTOM_Internal_GetPositionDelegate;
	  static D_35_delegateType GUIElement_CUSTOM_GetScreenRectDelegate;
	  static D_35_delegateType Quaternion_CUSTOM_INTERNAL_CALL_FromToRotationDelegate;

	  /// <summary>
	  /// Sends a render target handle plus two plain integers to the native function; it returns
	  /// nothing.
	  /// </summary>
	  public static void Graphics_CUSTOM_Internal_SetRT(System.Object rt, System.Int32 mipLevel, System.Int32 face) {
	    // On the first call, reads the 64-bit entry at byte offset 15104 of funcPointers and wraps
	    // it as a D_32 delegate. Since entries are 8 bytes wide, that is slot 1888. Each following
	    // wrapper uses an offset 8 bytes higher, so the 41 fields map to slots 1888 through 1928
	    // (15424 / 8). Changing an offset rebinds that wrapper to a different native function.
	    if(Graphics_CUSTOM_Internal_SetRTDelegate == null) Graphics_CUSTOM_Internal_SetRTDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15104), typeof(D_32_delegateType));
	    // The handle passed is the m_CachedPtr of rt, or 0 when rt is null. A non-null rt that is
	    // not a UnityEngine.Object throws InvalidCastException here, before any native code runs.
	    Graphics_CUSTOM_Internal_SetRTDelegate((rt!=null?((UnityEngine.Object)rt).m_CachedPtr:0), mipLevel, face);
	  }
	  /// <summary>
	  /// Takes no engine objects, so the three integers reach the native function exactly as given.
	  /// </summary>
	  public static void Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize3(System.Int32 a, System.Int32 b, System.Int32 c) {
	    // Offset 15112 is the slot directly after SetRT's 15104.
	    if(Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize3Delegate == null) Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize3Delegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15112), typeof(D_32_delegateType));
	    Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize3Delegate(a, b, c);
	  }
	  /// <summary>
	  /// Also takes only integers, so nothing is translated; q, axis and angle are forwarded in
	  /// that order.
	  /// </summary>
	  public static void Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToAxisAngleRad(System.Int32 q, System.Int32 axis, System.Int32 angle) {
	    if(Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToAxisAngleRadDelegate == null) Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToAxisAngleRadDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15120), typeof(D_32_delegateType));
	    Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToAxisAngleRadDelegate(q, axis, angle);
	  }
	  /// <summary>
	  /// Only self is translated to a handle; nameID and color are forwarded as plain integers.
	  /// </summary>
	  public static void Material_CUSTOM_INTERNAL_CALL_SetColor(System.Object self, System.Int32 nameID, System.Int32 color) {
	    if(Material_CUSTOM_INTERNAL_CALL_SetColorDelegate == null) Material_CUSTOM_INTERNAL_CALL_SetColorDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15128), typeof(D_32_delegateType));
	    Material_CUSTOM_INTERNAL_CALL_SetColorDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), nameID, color);
	  }
	  /// <summary>
	  /// Both self and texture are mapped to handles independently. Either can be null and then
	  /// arrives as 0, while the other is still sent.
	  /// </summary>
	  public static void Material_CUSTOM_SetTexture(System.Object self, System.Int32 nameID, System.Object texture) {
	    if(Material_CUSTOM_SetTextureDelegate == null) Material_CUSTOM_SetTextureDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15136), typeof(D_32_delegateType));
	    Material_CUSTOM_SetTextureDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), nameID, (texture!=null?((UnityEngine.Object)texture).m_CachedPtr:0));
	  }
	  /// <summary>
	  /// Like the other string-taking wrappers, this one passes name as the address of its first
	  /// character rather than as a managed string.
	  /// </summary>
	  public static void Material_CUSTOM_Internal_GetTextureOffset(System.Object mat, System.String name, System.Int32 output) {
	    if(Material_CUSTOM_Internal_GetTextureOffsetDelegate == null) Material_CUSTOM_Internal_GetTextureOffsetDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15144), typeof(D_32_delegateType));
	    unsafe {
	    // fixed pins name for this single call, so the garbage collector cannot move it while
	    // native code reads the characters; the pointer is only valid until the call returns. A
	    // null name yields a null pointer, sent as 0. The address is cast to Int32 to match the
	    // delegate's parameter type.
	    fixed(char* a = name)Material_CUSTOM_Internal_GetTextureOffsetDelegate((mat!=null?((UnityEngine.Object)mat).m_CachedPtr:0), (System.Int32)a, output);
	    }
	  }
	  /// <summary>
	  /// Same shape as the offset getter, bound to the next slot at offset 15152; output is
	  /// forwarded unchanged.
	  /// </summary>
	  public static void Material_CUSTOM_Internal_GetTextureScale(System.Object mat, System.String name, System.Int32 output) {
	    if(Material_CUSTOM_Internal_GetTextureScaleDelegate == null) Material_CUSTOM_Internal_GetTextureScaleDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15152), typeof(D_32_delegateType));
	    unsafe {
	    fixed(char* a = name)Material_CUSTOM_Internal_GetTextureScaleDelegate((mat!=null?((UnityEngine.Object)mat).m_CachedPtr:0), (System.Int32)a, output);
	    }
	  }
	  /// <summary>
	  /// Pins propertyName the same way as the getters and forwards offset as an integer.
	  /// </summary>
	  public static void Material_CUSTOM_INTERNAL_CALL_SetTextureOffset(System.Object self, System.String propertyName, System.Int32 offset) {
	    if(Material_CUSTOM_INTERNAL_CALL_SetTextureOffsetDelegate == null) Material_CUSTOM_INTERNAL_CALL_SetTextureOffsetDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15160), typeof(D_32_delegateType));
	    unsafe {
	    fixed(char* a = propertyName)Material_CUSTOM_INTERNAL_CALL_SetTextureOffsetDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), (System.Int32)a, offset);
	    }
	  }
	  /// <summary>
	  /// Identical argument handling to SetTextureOffset, bound one slot later at 15168.
	  /// </summary>
	  public static void Material_CUSTOM_INTERNAL_CALL_SetTextureScale(System.Object self, System.String propertyName, System.Int32 scale) {
	    if(Material_CUSTOM_INTERNAL_CALL_SetTextureScaleDelegate == null) Material_CUSTOM_INTERNAL_CALL_SetTextureScaleDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15168), typeof(D_32_delegateType));
	    unsafe {
	    fixed(char* a = propertyName)Material_CUSTOM_INTERNAL_CALL_SetTextureScaleDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), (System.Int32)a, scale);
	    }
	  }
	  /// <summary>
	  /// Same layout as SetColor: the self handle, an integer id, then matrix forwarded as an
	  /// integer.
	  /// </summary>
	  public static void Material_CUSTOM_INTERNAL_CALL_SetMatrix(System.Object self, System.Int32 nameID, System.Int32 matrix) {
	    if(Material_CUSTOM_INTERNAL_CALL_SetMatrixDelegate == null) Material_CUSTOM_INTERNAL_CALL_SetMatrixDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15176), typeof(D_32_delegateType));
	    Material_CUSTOM_INTERNAL_CALL_SetMatrixDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), nameID, matrix);
	  }
	  /// <summary>
	  /// Only the camera itself is converted; color and depth are passed through as integers, not
	  /// as object handles.
	  /// </summary>
	  public static void Camera_CUSTOM_SetTargetBuffersImpl(System.Object self, System.Int32 color, System.Int32 depth) {
	    if(Camera_CUSTOM_SetTargetBuffersImplDelegate == null) Camera_CUSTOM_SetTargetBuffersImplDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15184), typeof(D_32_delegateType));
	    Camera_CUSTOM_SetTargetBuffersImplDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), color, depth);
	  }
	  /// <summary>
	  /// Takes two objects and one string: self and shader each become a handle or 0, and
	  /// replacementTag is pinned for the duration of the call.
	  /// </summary>
	  public static void Camera_CUSTOM_RenderWithShader(System.Object self, System.Object shader, System.String replacementTag) {
	    if(Camera_CUSTOM_RenderWithShaderDelegate == null) Camera_CUSTOM_RenderWithShaderDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15192), typeof(D_32_delegateType));
	    unsafe {
	    fixed(char* a = replacementTag)Camera_CUSTOM_RenderWithShaderDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), (shader!=null?((UnityEngine.Object)shader).m_CachedPtr:0), (System.Int32)a);
	    }
	  }
	  /// <summary>
	  /// Argument handling matches RenderWithShader; only the table slot, 15200, differs.
	  /// </summary>
	  public static void Camera_CUSTOM_SetReplacementShader(System.Object self, System.Object shader, System.String replacementTag) {
	    if(Camera_CUSTOM_SetReplacementShaderDelegate == null) Camera_CUSTOM_SetReplacementShaderDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15200), typeof(D_32_delegateType));
	    unsafe {
	    fixed(char* a = replacementTag)Camera_CUSTOM_SetReplacementShaderDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), (shader!=null?((UnityEngine.Object)shader).m_CachedPtr:0), (System.Int32)a);
	    }
	  }
	  /// <summary>
	  /// Pins name and passes val as-is; the string comes second, ahead of the value.
	  /// </summary>
	  public static void ComputeShader_CUSTOM_SetInt(System.Object self, System.String name, System.Int32 val) {
	    if(ComputeShader_CUSTOM_SetIntDelegate == null) ComputeShader_CUSTOM_SetIntDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15208), typeof(D_32_delegateType));
	    unsafe {
	    fixed(char* a = name)ComputeShader_CUSTOM_SetIntDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), (System.Int32)a, val);
	    }
	  }
	  /// <summary>
	  /// Same layout as SetInt, with val forwarded as an integer and name pinned for the call.
	  /// </summary>
	  public static void ComputeShader_CUSTOM_INTERNAL_CALL_SetVector(System.Object self, System.String name, System.Int32 val) {
	    if(ComputeShader_CUSTOM_INTERNAL_CALL_SetVectorDelegate == null) ComputeShader_CUSTOM_INTERNAL_CALL_SetVectorDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15216), typeof(D_32_delegateType));
	    unsafe {
	    fixed(char* a = name)ComputeShader_CUSTOM_INTERNAL_CALL_SetVectorDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), (System.Int32)a, val);
	    }
	  }
	  /// <summary>
	  /// The Display wrappers take a raw nativeDisplay integer rather than an engine object, so no
	  /// m_CachedPtr lookup or null mapping happens; all three values are forwarded as given.
	  /// </summary>
	  public static void Display_CUSTOM_GetSystemExtImpl(System.Int32 nativeDisplay, System.Int32 w, System.Int32 h) {
	    if(Display_CUSTOM_GetSystemExtImplDelegate == null) Display_CUSTOM_GetSystemExtImplDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15224), typeof(D_32_delegateType));
	    Display_CUSTOM_GetSystemExtImplDelegate(nativeDisplay, w, h);
	  }
	  public static void Display_CUSTOM_GetRenderingExtImpl(System.Int32 nativeDisplay, System.Int32 w, System.Int32 h) {
	    if(Display_CUSTOM_GetRenderingExtImplDelegate == null) Display_CUSTOM_GetRenderingExtImplDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15232), typeof(D_32_delegateType));
	    Display_CUSTOM_GetRenderingExtImplDelegate(nativeDisplay, w, h);
	  }
	  /// <summary>
	  /// Same pass-through pattern as the other Display wrappers, sending color and depth as
	  /// integers.
	  /// </summary>
	  public static void Display_CUSTOM_GetRenderingBuffersImpl(System.Int32 nativeDisplay, System.Int32 color, System.Int32 depth) {
	    if(Display_CUSTOM_GetRenderingBuffersImplDelegate == null) Display_CUSTOM_GetRenderingBuffersImplDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15240), typeof(D_32_delegateType));
	    Display_CUSTOM_GetRenderingBuffersImplDelegate(nativeDisplay, color, depth);
	  }
	  public static void Display_CUSTOM_SetRenderingResolutionImpl(System.Int32 nativeDisplay, System.Int32 w, System.Int32 h) {
	    if(Display_CUSTOM_SetRenderingResolutionImplDelegate == null) Display_CUSTOM_SetRenderingResolutionImplDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15248), typeof(D_32_delegateType));
	    Display_CUSTOM_SetRenderingResolutionImplDelegate(nativeDisplay, w, h);
	  }
	  /// <summary>
	  /// self becomes a handle; worldPosition and worldUp go through unchanged.
	  /// </summary>
	  public static void Transform_CUSTOM_INTERNAL_CALL_LookAt(System.Object self, System.Int32 worldPosition, System.Int32 worldUp) {
	    if(Transform_CUSTOM_INTERNAL_CALL_LookAtDelegate == null) Transform_CUSTOM_INTERNAL_CALL_LookAtDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15256), typeof(D_32_delegateType));
	    Transform_CUSTOM_INTERNAL_CALL_LookAtDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), worldPosition, worldUp);
	  }
	  /// <summary>
	  /// This is the first D_33 wrapper, taking four arguments. Its pointer is read from offset
	  /// 15264, directly after the last D_32 slot at 15256.
	  /// </summary>
	  public static void Rigidbody_CUSTOM_INTERNAL_CALL_AddForceAtPosition(System.Object self, System.Int32 force, System.Int32 position, System.Int32 mode) {
	    if(Rigidbody_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate == null) Rigidbody_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate = (D_33_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15264), typeof(D_33_delegateType));
	    Rigidbody_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), force, position, mode);
	  }
	  /// <summary>
	  /// self is translated to a handle; sides, scale and offset are forwarded as integers.
	  /// </summary>
	  public static void PolygonCollider2D_CUSTOM_INTERNAL_CALL_CreatePrimitive(System.Object self, System.Int32 sides, System.Int32 scale, System.Int32 offset) {
	    if(PolygonCollider2D_CUSTOM_INTERNAL_CALL_CreatePrimitiveDelegate == null) PolygonCollider2D_CUSTOM_INTERNAL_CALL_CreatePrimitiveDelegate = (D_33_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15272), typeof(D_33_delegateType));
	    PolygonCollider2D_CUSTOM_INTERNAL_CALL_CreatePrimitiveDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), sides, scale, offset);
	  }
	  /// <summary>
	  /// The first argument here is a mesh rather than self, but it is translated the same way,
	  /// with null becoming 0.
	  /// </summary>
	  public static void Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow1(System.Object mesh, System.Int32 position, System.Int32 rotation, System.Int32 materialIndex) {
	    if(Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow1Delegate == null) Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow1Delegate = (D_33_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15280), typeof(D_33_delegateType));
	    Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow1Delegate((mesh!=null?((UnityEngine.Object)mesh).m_CachedPtr:0), position, rotation, materialIndex);
	  }
	  /// <summary>
	  /// Pins characters for the call and places it second, followed by size and style.
	  /// </summary>
	  public static void Font_CUSTOM_RequestCharactersInTexture(System.Object self, System.String characters, System.Int32 size, System.Int32 style) {
	    if(Font_CUSTOM_RequestCharactersInTextureDelegate == null) Font_CUSTOM_RequestCharactersInTextureDelegate = (D_33_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15288), typeof(D_33_delegateType));
	    unsafe {
	    fixed(char* a = characters)Font_CUSTOM_RequestCharactersInTextureDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), (System.Int32)a, size, style);
	    }
	  }
	  /// <summary>
	  /// The integer coordinates x and y are passed through with no range check on this side.
	  /// </summary>
	  public static void Texture2D_CUSTOM_INTERNAL_CALL_SetPixel(System.Object self, System.Int32 x, System.Int32 y, System.Int32 color) {
	    if(Texture2D_CUSTOM_INTERNAL_CALL_SetPixelDelegate == null) Texture2D_CUSTOM_INTERNAL_CALL_SetPixelDelegate = (D_33_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15296), typeof(D_33_delegateType));
	    Texture2D_CUSTOM_INTERNAL_CALL_SetPixelDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), x, y, color);
	  }
	  /// <summary>
	  /// Mixes all three argument kinds: self and texture become handles (0 for null), kernelIndex
	  /// passes through, and name is pinned. The fixed block wraps the whole call, so the pinned
	  /// string and both handles are valid together.
	  /// </summary>
	  public static void ComputeShader_CUSTOM_SetTexture(System.Object self, System.Int32 kernelIndex, System.String name, System.Object texture) {
	    if(ComputeShader_CUSTOM_SetTextureDelegate == null) ComputeShader_CUSTOM_SetTextureDelegate = (D_33_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15304), typeof(D_33_delegateType));
	    unsafe {
	    fixed(char* a = name)ComputeShader_CUSTOM_SetTextureDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), kernelIndex, (System.Int32)a, (texture!=null?((UnityEngine.Object)texture).m_CachedPtr:0));
	    }
	  }
	  /// <summary>
	  /// The only D_34 user. explosionForce, explosionRadius and upwardsModifier go through as
	  /// floats, while explosionPosition and mode stay integers, matching a six-parameter delegate.
	  /// </summary>
	  public static void Rigidbody_CUSTOM_INTERNAL_CALL_AddExplosionForce(System.Object self, System.Single explosionForce, System.Int32 explosionPosition, System.Single explosionRadius, System.Single upwardsModifier, System.Int32 mode) {
	    if(Rigidbody_CUSTOM_INTERNAL_CALL_AddExplosionForceDelegate == null) Rigidbody_CUSTOM_INTERNAL_CALL_AddExplosionForceDelegate = (D_34_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15312), typeof(D_34_delegateType));
	    Rigidbody_CUSTOM_INTERNAL_CALL_AddExplosionForceDelegate((self!=null?((UnityEngine.Object)self).m_CachedPtr:0), explosionForce, explosionPosition, explosionRadius, upwardsModifier, mode);
	  }
	  /// <summary>
	  /// Getter pattern: returns the native result as a Vector3 boxed in a System.Object, so
	  /// callers must unbox it to Vector3.
	  /// </summary>
	  public static System.Object Rigidbody_CUSTOM_INTERNAL_CALL_ClosestPointOnBounds(System.Object self, System.Int32 position) {
		if(Rigidbody_CUSTOM_INTERNAL_CALL_ClosestPointOnBoundsDelegate == null) Rigidbody_CUSTOM_INTERNAL_CALL_ClosestPointOnBoundsDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15320), typeof(D_35_delegateType));
	    unsafe {
	    // arg_buffer is never assigned in managed code; in C#, taking its address counts as
	    // assignment. The value returned is whatever the native function wrote there.
	    UnityEngine.Vector3 arg_buffer;
	    // The buffer address goes first, ahead of the object handle and position. It is a stack
	    // address that is valid only until this method returns, which is why the value is copied
	    // out below rather than referenced later.
	    Rigidbody_CUSTOM_INTERNAL_CALL_ClosestPointOnBoundsDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), position);
	    // The cast is to the buffer's own type; returning it through System.Object boxes a copy.
	    return (UnityEngine.Vector3)arg_buffer; }
	  }
	  /// <summary>
	  /// Same pattern as ClosestPointOnBounds, returning the Vector3 written for relativePoint.
	  /// </summary>
	  public static System.Object Rigidbody_CUSTOM_INTERNAL_CALL_GetRelativePointVelocity(System.Object self, System.Int32 relativePoint) {
		if(Rigidbody_CUSTOM_INTERNAL_CALL_GetRelativePointVelocityDelegate == null) Rigidbody_CUSTOM_INTERNAL_CALL_GetRelativePointVelocityDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15328), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Vector3 arg_buffer;
	    Rigidbody_CUSTOM_INTERNAL_CALL_GetRelativePointVelocityDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), relativePoint);
	    return (UnityEngine.Vector3)arg_buffer; }
	  }
	  /// <summary>
	  /// Same buffer pattern again, with worldPoint forwarded as an integer after the handle.
	  /// </summary>
	  public static System.Object Rigidbody_CUSTOM_INTERNAL_CALL_GetPointVelocity(System.Object self, System.Int32 worldPoint) {
		if(Rigidbody_CUSTOM_INTERNAL_CALL_GetPointVelocityDelegate == null) Rigidbody_CUSTOM_INTERNAL_CALL_GetPointVelocityDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15336), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Vector3 arg_buffer;
	    Rigidbody_CUSTOM_INTERNAL_CALL_GetPointVelocityDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), worldPoint);
	    return (UnityEngine.Vector3)arg_buffer; }
	  }
	  /// <summary>
	  /// Returns a boxed Vector3 filled by the native function for the given goal index.
	  /// </summary>
	  public static System.Object Animator_CUSTOM_GetIKPosition(System.Object self, System.Int32 goal) {
		if(Animator_CUSTOM_GetIKPositionDelegate == null) Animator_CUSTOM_GetIKPositionDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15344), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Vector3 arg_buffer;
	    Animator_CUSTOM_GetIKPositionDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), goal);
	    return (UnityEngine.Vector3)arg_buffer; }
	  }
	  /// <summary>
	  /// Same buffer pattern, but the buffer is a Quaternion, so the native side writes four
	  /// components and the result unboxes as Quaternion.
	  /// </summary>
	  public static System.Object Animator_CUSTOM_GetIKRotation(System.Object self, System.Int32 goal) {
		if(Animator_CUSTOM_GetIKRotationDelegate == null) Animator_CUSTOM_GetIKRotationDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15352), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Quaternion arg_buffer;
	    Animator_CUSTOM_GetIKRotationDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), goal);
	    return (UnityEngine.Quaternion)arg_buffer; }
	  }
	  /// <summary>
	  /// The buffer is an AnimatorStateInfo, so the native side writes a whole struct of that
	  /// layout into the stack slot; the result unboxes only as AnimatorStateInfo.
	  /// </summary>
	  public static System.Object Animator_CUSTOM_GetCurrentAnimatorStateInfo(System.Object self, System.Int32 layerIndex) {
		if(Animator_CUSTOM_GetCurrentAnimatorStateInfoDelegate == null) Animator_CUSTOM_GetCurrentAnimatorStateInfoDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15360), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.AnimatorStateInfo arg_buffer;
	    Animator_CUSTOM_GetCurrentAnimatorStateInfoDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), layerIndex);
	    return (UnityEngine.AnimatorStateInfo)arg_buffer; }
	  }
	  /// <summary>
	  /// Identical to the current-state getter apart from the table slot, 15368.
	  /// </summary>
	  public static System.Object Animator_CUSTOM_GetNextAnimatorStateInfo(System.Object self, System.Int32 layerIndex) {
		if(Animator_CUSTOM_GetNextAnimatorStateInfoDelegate == null) Animator_CUSTOM_GetNextAnimatorStateInfoDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15368), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.AnimatorStateInfo arg_buffer;
	    Animator_CUSTOM_GetNextAnimatorStateInfoDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), layerIndex);
	    return (UnityEngine.AnimatorStateInfo)arg_buffer; }
	  }
	  /// <summary>
	  /// The buffer here is an AnimatorTransitionInfo, a different layout from the state getters,
	  /// so the result unboxes only as that type.
	  /// </summary>
	  public static System.Object Animator_CUSTOM_GetAnimatorTransitionInfo(System.Object self, System.Int32 layerIndex) {
		if(Animator_CUSTOM_GetAnimatorTransitionInfoDelegate == null) Animator_CUSTOM_GetAnimatorTransitionInfoDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15376), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.AnimatorTransitionInfo arg_buffer;
	    Animator_CUSTOM_GetAnimatorTransitionInfoDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), layerIndex);
	    return (UnityEngine.AnimatorTransitionInfo)arg_buffer; }
	  }
	  /// <summary>
	  /// Returns a boxed Quaternion written for humanId.
	  /// </summary>
	  public static System.Object Avatar_CUSTOM_GetPreRotation(System.Object self, System.Int32 humanId) {
		if(Avatar_CUSTOM_GetPreRotationDelegate == null) Avatar_CUSTOM_GetPreRotationDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15384), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Quaternion arg_buffer;
	    Avatar_CUSTOM_GetPreRotationDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), humanId);
	    return (UnityEngine.Quaternion)arg_buffer; }
	  }
	  /// <summary>
	  /// Same as GetPreRotation, bound to offset 15392.
	  /// </summary>
	  public static System.Object Avatar_CUSTOM_GetPostRotation(System.Object self, System.Int32 humanId) {
		if(Avatar_CUSTOM_GetPostRotationDelegate == null) Avatar_CUSTOM_GetPostRotationDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15392), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Quaternion arg_buffer;
	    Avatar_CUSTOM_GetPostRotationDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), humanId);
	    return (UnityEngine.Quaternion)arg_buffer; }
	  }
	  /// <summary>
	  /// Returns a boxed Vector3 rather than a Quaternion, unlike its two neighbours.
	  /// </summary>
	  public static System.Object Avatar_CUSTOM_GetLimitSign(System.Object self, System.Int32 humanId) {
		if(Avatar_CUSTOM_GetLimitSignDelegate == null) Avatar_CUSTOM_GetLimitSignDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15400), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Vector3 arg_buffer;
	    Avatar_CUSTOM_GetLimitSignDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), humanId);
	    return (UnityEngine.Vector3)arg_buffer; }
	  }
	  /// <summary>
	  /// terrainInstance is a separate integer argument from self; both are sent, self as a handle.
	  /// </summary>
	  public static System.Object Terrain_CUSTOM_Internal_GetPosition(System.Object self, System.Int32 terrainInstance) {
		if(Terrain_CUSTOM_Internal_GetPositionDelegate == null) Terrain_CUSTOM_Internal_GetPositionDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15408), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Vector3 arg_buffer;
	    Terrain_CUSTOM_Internal_GetPositionDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), terrainInstance);
	    return (UnityEngine.Vector3)arg_buffer; }
	  }
	  /// <summary>
	  /// Both self and camera become handles, so a null camera is sent as 0; the result is a boxed
	  /// Rect.
	  /// </summary>
	  public static System.Object GUIElement_CUSTOM_GetScreenRect(System.Object self, System.Object camera) {
		if(GUIElement_CUSTOM_GetScreenRectDelegate == null) GUIElement_CUSTOM_GetScreenRectDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15416), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Rect arg_buffer;
	    GUIElement_CUSTOM_GetScreenRectDelegate((int)&arg_buffer, (self!=null?((UnityEngine.Object)self).m_CachedPtr:0), (camera!=null?((UnityEngine.Object)camera).m_CachedPtr:0));
	    return (UnityEngine.Rect)arg_buffer; }
	  }
	  /// <summary>
	  /// The only getter with no object argument: fromDirection and toDirection follow the buffer
	  /// address unchanged, and a boxed Quaternion comes back.
	  /// </summary>
	  public static System.Object Quaternion_CUSTOM_INTERNAL_CALL_FromToRotation(System.Int32 fromDirection, System.Int32 toDirection) {
		// This is the last slot in the run, at offset 15424.
		if(Quaternion_CUSTOM_INTERNAL_CALL_FromToRotationDelegate == null) Quaternion_CUSTOM_INTERNAL_CALL_FromToRotationDelegate = (D_35_delegateType)Marshal.GetDelegateForFunctionPointer((System.IntPtr)Marshal.ReadInt64((IntPtr)funcPointers, 15424), typeof(D_35_delegateType));
	    unsafe {
	    UnityEngine.Quaternion arg_buffer;
	    Quaternion_CUSTOM_INTERNAL_CALL_FromToRotationDelegate((int)&arg_buffer, fromDirection, toDirection);
	    return (UnityEngine.Quaternion)arg_buffer; }
	  }
  }
}
