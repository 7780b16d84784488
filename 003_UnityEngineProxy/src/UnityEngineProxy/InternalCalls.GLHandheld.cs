/*
 * Binds managed wrappers lazily to native engine functions held in a table of function pointers,
 * then forwards each call to them. Each public method checks its own static delegate field. On the
 * first call it reads one 64-bit entry from funcPointers at a fixed index, wraps it with
 * Marshal.GetDelegateForFunctionPointer into one of the shared delegate types, caches it, and
 * invokes it. Arguments are converted before they cross: engine objects become their m_CachedPtr
 * value (0 for null), strings are pinned and passed as a pointer, and arrays and other objects
 * become values from GCHandledObjects. The table must already hold the right entries before any
 * wrapper runs, because nothing here checks a slot beyond what the marshaller itself does.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using WinRTBridge;
namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
    /// <summary>
    /// Each field holds the cached delegate for one wrapper below and stays null until that wrapper
    /// is first called. The delegate type is chosen by call shape. D_69_delegateType serves every
    /// wrapper that passes two arguments and gets a float back.
    /// </summary>
    static D_69_delegateType Terrain_CUSTOM_Internal_GetHeightmapPixelErrorDelegate;
    static D_69_delegateType Terrain_CUSTOM_Internal_GetBasemapDistanceDelegate;
    static D_69_delegateType SkinnedMeshRenderer_CUSTOM_GetBlendShapeWeightDelegate;
    static D_69_delegateType Bounds_CUSTOM_INTERNAL_CALL_Internal_SqrDistanceDelegate;
    static D_69_delegateType Material_CUSTOM_GetFloatDelegate;
    /// <summary>
    /// D_70_delegateType fits the four-argument calls that return bool. Both of its users pass
    /// plain ints, and the movie wrapper passes its pinned string pointer as one of them.
    /// </summary>
    static D_70_delegateType NavMesh_CUSTOM_INTERNAL_CALL_RaycastDelegate;
    static D_70_delegateType Handheld_CUSTOM_INTERNAL_CALL_PlayFullScreenMovieDelegate;
    /// <summary>
    /// D_71_delegateType also returns bool from four arguments, but its last argument comes from
    /// GCHandledObjects.ObjectToGCHandle rather than being a plain value.
    /// </summary>
    static D_71_delegateType NavMesh_CUSTOM_INTERNAL_CALL_CalculatePathInternalDelegate;
    /// <summary>
    /// D_72_delegateType is the parameterless void shape and has the largest group of users. Each
    /// field still holds its own delegate bound to a distinct table slot, so sharing the type never
    /// shares the target.
    /// </summary>
    static D_72_delegateType NavMesh_CUSTOM_AddOffMeshLinksDelegate;
    static D_72_delegateType NavMesh_CUSTOM_RestoreNavMeshDelegate;
    static D_72_delegateType Profiler_CUSTOM_EndSampleDelegate;
    static D_72_delegateType Graphics_CUSTOM_ClearRandomWriteTargetsDelegate;
    static D_72_delegateType GL_CUSTOM_EndDelegate;
    static D_72_delegateType GL_CUSTOM_LoadOrthoDelegate;
    static D_72_delegateType GL_CUSTOM_LoadPixelMatrixDelegate;
    static D_72_delegateType GL_CUSTOM_LoadIdentityDelegate;
    static D_72_delegateType GL_CUSTOM_PushMatrixDelegate;
    static D_72_delegateType GL_CUSTOM_PopMatrixDelegate;
    static D_72_delegateType GL_CUSTOM_InvalidateStateDelegate;
    static D_72_delegateType GUI_CUSTOM_InitializeGUIClipTextureDelegate;
    static D_72_delegateType GUI_CUSTOM_InternalRepaintEditorWindowDelegate;
    static D_72_delegateType GUI_CUSTOM_UnfocusWindowDelegate;
    static D_72_delegateType GUI_CUSTOM_Internal_BeginWindowsDelegate;
    static D_72_delegateType GUI_CUSTOM_Internal_EndWindowsDelegate;
    static D_72_delegateType GUIUtility_CUSTOM_UpdateUndoNameDelegate;
    static D_72_delegateType GUIUtility_CUSTOM_Internal_ExitGUIDelegate;
    static D_72_delegateType GUIClip_CUSTOM_PopDelegate;
    static D_72_delegateType GUIClip_CUSTOM_ReapplyDelegate;
    static D_72_delegateType Handheld_CUSTOM_VibrateDelegate;
    static D_72_delegateType Handheld_CUSTOM_StartActivityIndicatorDelegate;
    static D_72_delegateType Handheld_CUSTOM_StopActivityIndicatorDelegate;
    static D_72_delegateType Handheld_CUSTOM_ClearShaderCacheDelegate;
    static D_72_delegateType Shader_CUSTOM_WarmupAllShadersDelegate;
    static D_72_delegateType ProceduralMaterial_CUSTOM_StopRebuildsDelegate;
    static D_72_delegateType Application_CUSTOM_QuitDelegate;
    static D_72_delegateType Application_CUSTOM_CancelQuitDelegate;
    static D_72_delegateType Debug_CUSTOM_BreakDelegate;
    static D_72_delegateType Debug_CUSTOM_DebugBreakDelegate;
    static D_72_delegateType Debug_CUSTOM_ClearDeveloperConsoleDelegate;
    static D_72_delegateType Debug_CUSTOM_OpenConsoleFileDelegate;
    static D_72_delegateType Input_CUSTOM_ResetInputAxesDelegate;
    static D_72_delegateType PlayerPrefs_CUSTOM_DeleteAllDelegate;
    static D_72_delegateType PlayerPrefs_CUSTOM_SaveDelegate;
    static D_72_delegateType SerializedStateReader_CUSTOM_INTERNAL_AlignDelegate;
    static D_72_delegateType SerializedStateWriter_CUSTOM_INTERNAL_AlignDelegate;
    /// <summary>
    /// D_73_delegateType takes no arguments and returns a double.
    /// </summary>
    static D_73_delegateType AudioSettings_Get_Custom_PropDspTimeDelegate;
    static D_73_delegateType SerializedStateReader_CUSTOM_INTERNAL_ReadDoubleDelegate;
    /// <summary>
    /// D_74_delegateType is the void shape taking an engine pointer, a value from
    /// GCHandledObjects.ArrayToGCHandle and an int.
    /// </summary>
    static D_74_delegateType AudioClip_CUSTOM_GetDataDelegate;
    static D_74_delegateType AudioClip_CUSTOM_SetDataDelegate;
    static D_74_delegateType AudioSource_CUSTOM_GetOutputDataHelperDelegate;
    static D_74_delegateType Mesh_CUSTOM_SetTrianglesDelegate;

    /// <summary>
    /// The (UnityEngine.Object) cast throws InvalidCastException when self is some other non-null
    /// type. A null self does not throw; it is sent as 0, so the native function receives a zero
    /// pointer. The slot is read as *((long*)funcPointers + 2374), which is byte offset 2374 × 8 =
    /// 18992 from the table base.
    /// </summary>
    public static unsafe float Terrain_CUSTOM_Internal_GetHeightmapPixelError (object self, int terrainInstance) { if (Terrain_CUSTOM_Internal_GetHeightmapPixelErrorDelegate == null) Terrain_CUSTOM_Internal_GetHeightmapPixelErrorDelegate = (D_69_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2374)), typeof(D_69_delegateType)); return Terrain_CUSTOM_Internal_GetHeightmapPixelErrorDelegate(((UnityEngine.Object)self)?.m_CachedPtr ?? 0, terrainInstance);  }
    /// <summary>
    /// The indices run one apiece from 2374 to 2424, in the same order as the fields. Each index
    /// must match the native function at that position in the table, because nothing else links a
    /// wrapper to its target.
    /// </summary>
    public static unsafe float Terrain_CUSTOM_Internal_GetBasemapDistance (object self, int terrainInstance) { if (Terrain_CUSTOM_Internal_GetBasemapDistanceDelegate == null) Terrain_CUSTOM_Internal_GetBasemapDistanceDelegate = (D_69_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2375)), typeof(D_69_delegateType)); return Terrain_CUSTOM_Internal_GetBasemapDistanceDelegate(((UnityEngine.Object)self)?.m_CachedPtr ?? 0, terrainInstance);  }
    /// <summary>
    /// Once cached, the delegate is reused for the life of the process. The slot is read only while
    /// the field is null, so a later change to that entry in funcPointers is never seen.
    /// </summary>
    public static unsafe float SkinnedMeshRenderer_CUSTOM_GetBlendShapeWeight (object self, int index) { if (SkinnedMeshRenderer_CUSTOM_GetBlendShapeWeightDelegate == null) SkinnedMeshRenderer_CUSTOM_GetBlendShapeWeightDelegate = (D_69_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2376)), typeof(D_69_delegateType)); return SkinnedMeshRenderer_CUSTOM_GetBlendShapeWeightDelegate(((UnityEngine.Object)self)?.m_CachedPtr ?? 0, index);  }
    /// <summary>
    /// This wrapper takes no engine object, so there is no m_CachedPtr lookup or null handling.
    /// Both ints are forwarded unchanged, and the float comes back unchanged.
    /// </summary>
    public static unsafe float Bounds_CUSTOM_INTERNAL_CALL_Internal_SqrDistance (int m, int point) { if (Bounds_CUSTOM_INTERNAL_CALL_Internal_SqrDistanceDelegate == null) Bounds_CUSTOM_INTERNAL_CALL_Internal_SqrDistanceDelegate = (D_69_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2377)), typeof(D_69_delegateType)); return Bounds_CUSTOM_INTERNAL_CALL_Internal_SqrDistanceDelegate(m, point);  }
    /// <summary>
    /// nameID is forwarded as is, and the native float is returned with no conversion or validation
    /// here.
    /// </summary>
    public static unsafe float Material_CUSTOM_GetFloat (object self, int nameID) { if (Material_CUSTOM_GetFloatDelegate == null) Material_CUSTOM_GetFloatDelegate = (D_69_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2378)), typeof(D_69_delegateType)); return Material_CUSTOM_GetFloatDelegate(((UnityEngine.Object)self)?.m_CachedPtr ?? 0, nameID);  }
    /// <summary>
    /// All four ints pass through unchanged, and the native bool is returned directly. Nothing here
    /// reads or writes hit after the call.
    /// </summary>
    public static unsafe bool NavMesh_CUSTOM_INTERNAL_CALL_Raycast (int sourcePosition, int targetPosition, int hit, int passableMask) { if (NavMesh_CUSTOM_INTERNAL_CALL_RaycastDelegate == null) NavMesh_CUSTOM_INTERNAL_CALL_RaycastDelegate = (D_70_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2379)), typeof(D_70_delegateType)); return NavMesh_CUSTOM_INTERNAL_CALL_RaycastDelegate(sourcePosition, targetPosition, hit, passableMask);  }
    /// <summary>
    /// fixed pins path only for the length of the native call, so native code may use path_ptr
    /// during the call but must not keep it afterwards. A null path gives a null pointer under
    /// fixed instead of an exception. The pointer is then cast to int for the delegate.
    /// </summary>
    public static unsafe bool Handheld_CUSTOM_INTERNAL_CALL_PlayFullScreenMovie (string path, int bgColor, int controlMode, int scalingMode) { if (Handheld_CUSTOM_INTERNAL_CALL_PlayFullScreenMovieDelegate == null) Handheld_CUSTOM_INTERNAL_CALL_PlayFullScreenMovieDelegate = (D_70_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2380)), typeof(D_70_delegateType)); fixed (char* path_ptr = path) return Handheld_CUSTOM_INTERNAL_CALL_PlayFullScreenMovieDelegate((int)path_ptr, bgColor, controlMode, scalingMode);  }
    /// <summary>
    /// path is converted by GCHandledObjects.ObjectToGCHandle before the call, and this wrapper
    /// does nothing with the result afterwards. Any release of what that call produces is left to
    /// GCHandledObjects or the native side.
    /// </summary>
    public static unsafe bool NavMesh_CUSTOM_INTERNAL_CALL_CalculatePathInternal (int sourcePosition, int targetPosition, int passableMask, object path) { if (NavMesh_CUSTOM_INTERNAL_CALL_CalculatePathInternalDelegate == null) NavMesh_CUSTOM_INTERNAL_CALL_CalculatePathInternalDelegate = (D_71_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2381)), typeof(D_71_delegateType)); return NavMesh_CUSTOM_INTERNAL_CALL_CalculatePathInternalDelegate(sourcePosition, targetPosition, passableMask, GCHandledObjects.ObjectToGCHandle(path));  }
    /// <summary>
    /// If a slot holds zero, Marshal.GetDelegateForFunctionPointer throws ArgumentNullException
    /// before the assignment. The field then stays null, so the next call reads the slot again. The
    /// same holds for every wrapper here.
    /// </summary>
    public static unsafe void NavMesh_CUSTOM_AddOffMeshLinks () { if (NavMesh_CUSTOM_AddOffMeshLinksDelegate == null) NavMesh_CUSTOM_AddOffMeshLinksDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2382)), typeof(D_72_delegateType)); NavMesh_CUSTOM_AddOffMeshLinksDelegate();  }
    public static unsafe void NavMesh_CUSTOM_RestoreNavMesh () { if (NavMesh_CUSTOM_RestoreNavMeshDelegate == null) NavMesh_CUSTOM_RestoreNavMeshDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2383)), typeof(D_72_delegateType)); NavMesh_CUSTOM_RestoreNavMeshDelegate();  }
    /// <summary>
    /// No sample argument is passed, so pairing this with a matching begin call is left to the
    /// caller and the native side. No managed count is kept.
    /// </summary>
    public static unsafe void Profiler_CUSTOM_EndSample () { if (Profiler_CUSTOM_EndSampleDelegate == null) Profiler_CUSTOM_EndSampleDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2384)), typeof(D_72_delegateType)); Profiler_CUSTOM_EndSampleDelegate();  }
    public static unsafe void Graphics_CUSTOM_ClearRandomWriteTargets () { if (Graphics_CUSTOM_ClearRandomWriteTargetsDelegate == null) Graphics_CUSTOM_ClearRandomWriteTargetsDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2385)), typeof(D_72_delegateType)); Graphics_CUSTOM_ClearRandomWriteTargetsDelegate();  }
    /// <summary>
    /// The GL wrappers from slot 2386 to 2392 are independent bindings. Calling one never binds the
    /// others, so each does its own slot read and marshal on its own first use.
    /// </summary>
    public static unsafe void GL_CUSTOM_End () { if (GL_CUSTOM_EndDelegate == null) GL_CUSTOM_EndDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2386)), typeof(D_72_delegateType)); GL_CUSTOM_EndDelegate();  }
    public static unsafe void GL_CUSTOM_LoadOrtho () { if (GL_CUSTOM_LoadOrthoDelegate == null) GL_CUSTOM_LoadOrthoDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2387)), typeof(D_72_delegateType)); GL_CUSTOM_LoadOrthoDelegate();  }
    public static unsafe void GL_CUSTOM_LoadPixelMatrix () { if (GL_CUSTOM_LoadPixelMatrixDelegate == null) GL_CUSTOM_LoadPixelMatrixDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2388)), typeof(D_72_delegateType)); GL_CUSTOM_LoadPixelMatrixDelegate();  }
    public static unsafe void GL_CUSTOM_LoadIdentity () { if (GL_CUSTOM_LoadIdentityDelegate == null) GL_CUSTOM_LoadIdentityDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2389)), typeof(D_72_delegateType)); GL_CUSTOM_LoadIdentityDelegate();  }
    /// <summary>
    /// PushMatrix and PopMatrix are bound separately, to slots 2390 and 2391. This code keeps no
    /// count of pushes, so keeping them balanced is up to the caller.
    /// </summary>
    public static unsafe void GL_CUSTOM_PushMatrix () { if (GL_CUSTOM_PushMatrixDelegate == null) GL_CUSTOM_PushMatrixDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2390)), typeof(D_72_delegateType)); GL_CUSTOM_PushMatrixDelegate();  }
    public static unsafe void GL_CUSTOM_PopMatrix () { if (GL_CUSTOM_PopMatrixDelegate == null) GL_CUSTOM_PopMatrixDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2391)), typeof(D_72_delegateType)); GL_CUSTOM_PopMatrixDelegate();  }
    public static unsafe void GL_CUSTOM_InvalidateState () { if (GL_CUSTOM_InvalidateStateDelegate == null) GL_CUSTOM_InvalidateStateDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2392)), typeof(D_72_delegateType)); GL_CUSTOM_InvalidateStateDelegate();  }
    /// <summary>
    /// The GUI wrappers take slots 2393 to 2397 in field order. None of them passes an argument, so
    /// any window or clip they act on is not chosen from here.
    /// </summary>
    public static unsafe void GUI_CUSTOM_InitializeGUIClipTexture () { if (GUI_CUSTOM_InitializeGUIClipTextureDelegate == null) GUI_CUSTOM_InitializeGUIClipTextureDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2393)), typeof(D_72_delegateType)); GUI_CUSTOM_InitializeGUIClipTextureDelegate();  }
    public static unsafe void GUI_CUSTOM_InternalRepaintEditorWindow () { if (GUI_CUSTOM_InternalRepaintEditorWindowDelegate == null) GUI_CUSTOM_InternalRepaintEditorWindowDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2394)), typeof(D_72_delegateType)); GUI_CUSTOM_InternalRepaintEditorWindowDelegate();  }
    public static unsafe void GUI_CUSTOM_UnfocusWindow () { if (GUI_CUSTOM_UnfocusWindowDelegate == null) GUI_CUSTOM_UnfocusWindowDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2395)), typeof(D_72_delegateType)); GUI_CUSTOM_UnfocusWindowDelegate();  }
    /// <summary>
    /// Internal_BeginWindows and Internal_EndWindows, slots 2396 and 2397, are separate bindings.
    /// They share no managed state, so nothing here enforces that End follows Begin.
    /// </summary>
    public static unsafe void GUI_CUSTOM_Internal_BeginWindows () { if (GUI_CUSTOM_Internal_BeginWindowsDelegate == null) GUI_CUSTOM_Internal_BeginWindowsDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2396)), typeof(D_72_delegateType)); GUI_CUSTOM_Internal_BeginWindowsDelegate();  }
    public static unsafe void GUI_CUSTOM_Internal_EndWindows () { if (GUI_CUSTOM_Internal_EndWindowsDelegate == null) GUI_CUSTOM_Internal_EndWindowsDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2397)), typeof(D_72_delegateType)); GUI_CUSTOM_Internal_EndWindowsDelegate();  }
    public static unsafe void GUIUtility_CUSTOM_UpdateUndoName () { if (GUIUtility_CUSTOM_UpdateUndoNameDelegate == null) GUIUtility_CUSTOM_UpdateUndoNameDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2398)), typeof(D_72_delegateType)); GUIUtility_CUSTOM_UpdateUndoNameDelegate();  }
    public static unsafe void GUIUtility_CUSTOM_Internal_ExitGUI () { if (GUIUtility_CUSTOM_Internal_ExitGUIDelegate == null) GUIUtility_CUSTOM_Internal_ExitGUIDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2399)), typeof(D_72_delegateType)); GUIUtility_CUSTOM_Internal_ExitGUIDelegate();  }
    /// <summary>
    /// GUIClip Pop and Reapply use slots 2400 and 2401. No clip data crosses the boundary in either
    /// direction.
    /// </summary>
    public static unsafe void GUIClip_CUSTOM_Pop () { if (GUIClip_CUSTOM_PopDelegate == null) GUIClip_CUSTOM_PopDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2400)), typeof(D_72_delegateType)); GUIClip_CUSTOM_PopDelegate();  }
    public static unsafe void GUIClip_CUSTOM_Reapply () { if (GUIClip_CUSTOM_ReapplyDelegate == null) GUIClip_CUSTOM_ReapplyDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2401)), typeof(D_72_delegateType)); GUIClip_CUSTOM_ReapplyDelegate();  }
    /// <summary>
    /// The four Handheld zero-argument wrappers take slots 2402 to 2405. Start and Stop for the
    /// activity indicator are separate bindings with no managed flag tracking whether it is
    /// running.
    /// </summary>
    public static unsafe void Handheld_CUSTOM_Vibrate () { if (Handheld_CUSTOM_VibrateDelegate == null) Handheld_CUSTOM_VibrateDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2402)), typeof(D_72_delegateType)); Handheld_CUSTOM_VibrateDelegate();  }
    public static unsafe void Handheld_CUSTOM_StartActivityIndicator () { if (Handheld_CUSTOM_StartActivityIndicatorDelegate == null) Handheld_CUSTOM_StartActivityIndicatorDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2403)), typeof(D_72_delegateType)); Handheld_CUSTOM_StartActivityIndicatorDelegate();  }
    public static unsafe void Handheld_CUSTOM_StopActivityIndicator () { if (Handheld_CUSTOM_StopActivityIndicatorDelegate == null) Handheld_CUSTOM_StopActivityIndicatorDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2404)), typeof(D_72_delegateType)); Handheld_CUSTOM_StopActivityIndicatorDelegate();  }
    public static unsafe void Handheld_CUSTOM_ClearShaderCache () { if (Handheld_CUSTOM_ClearShaderCacheDelegate == null) Handheld_CUSTOM_ClearShaderCacheDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2405)), typeof(D_72_delegateType)); Handheld_CUSTOM_ClearShaderCacheDelegate();  }
    /// <summary>
    /// WarmupAllShaders and StopRebuilds, slots 2406 and 2407, return nothing. Any outcome of the
    /// native work is not reported back through these wrappers.
    /// </summary>
    public static unsafe void Shader_CUSTOM_WarmupAllShaders () { if (Shader_CUSTOM_WarmupAllShadersDelegate == null) Shader_CUSTOM_WarmupAllShadersDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2406)), typeof(D_72_delegateType)); Shader_CUSTOM_WarmupAllShadersDelegate();  }
    public static unsafe void ProceduralMaterial_CUSTOM_StopRebuilds () { if (ProceduralMaterial_CUSTOM_StopRebuildsDelegate == null) ProceduralMaterial_CUSTOM_StopRebuildsDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2407)), typeof(D_72_delegateType)); ProceduralMaterial_CUSTOM_StopRebuildsDelegate();  }
    /// <summary>
    /// Quit and CancelQuit keep no managed flag. Each call goes straight to its own slot, 2408 and
    /// 2409, so calling CancelQuit first is not prevented here.
    /// </summary>
    public static unsafe void Application_CUSTOM_Quit () { if (Application_CUSTOM_QuitDelegate == null) Application_CUSTOM_QuitDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2408)), typeof(D_72_delegateType)); Application_CUSTOM_QuitDelegate();  }
    public static unsafe void Application_CUSTOM_CancelQuit () { if (Application_CUSTOM_CancelQuitDelegate == null) Application_CUSTOM_CancelQuitDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2409)), typeof(D_72_delegateType)); Application_CUSTOM_CancelQuitDelegate();  }
    /// <summary>
    /// Break and DebugBreak are bound to two distinct slots, 2410 and 2411, even though both are
    /// zero-argument void calls of the same delegate type.
    /// </summary>
    public static unsafe void Debug_CUSTOM_Break () { if (Debug_CUSTOM_BreakDelegate == null) Debug_CUSTOM_BreakDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2410)), typeof(D_72_delegateType)); Debug_CUSTOM_BreakDelegate();  }
    public static unsafe void Debug_CUSTOM_DebugBreak () { if (Debug_CUSTOM_DebugBreakDelegate == null) Debug_CUSTOM_DebugBreakDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2411)), typeof(D_72_delegateType)); Debug_CUSTOM_DebugBreakDelegate();  }
    /// <summary>
    /// ClearDeveloperConsole and OpenConsoleFile, slots 2412 and 2413, pass nothing. Whatever
    /// console they act on is determined on the native side.
    /// </summary>
    public static unsafe void Debug_CUSTOM_ClearDeveloperConsole () { if (Debug_CUSTOM_ClearDeveloperConsoleDelegate == null) Debug_CUSTOM_ClearDeveloperConsoleDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2412)), typeof(D_72_delegateType)); Debug_CUSTOM_ClearDeveloperConsoleDelegate();  }
    public static unsafe void Debug_CUSTOM_OpenConsoleFile () { if (Debug_CUSTOM_OpenConsoleFileDelegate == null) Debug_CUSTOM_OpenConsoleFileDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2413)), typeof(D_72_delegateType)); Debug_CUSTOM_OpenConsoleFileDelegate();  }
    public static unsafe void Input_CUSTOM_ResetInputAxes () { if (Input_CUSTOM_ResetInputAxesDelegate == null) Input_CUSTOM_ResetInputAxesDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2414)), typeof(D_72_delegateType)); Input_CUSTOM_ResetInputAxesDelegate();  }
    /// <summary>
    /// DeleteAll and Save, slots 2415 and 2416, are independent. No order between them is enforced
    /// here, so callers decide whether a Save follows a DeleteAll.
    /// </summary>
    public static unsafe void PlayerPrefs_CUSTOM_DeleteAll () { if (PlayerPrefs_CUSTOM_DeleteAllDelegate == null) PlayerPrefs_CUSTOM_DeleteAllDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2415)), typeof(D_72_delegateType)); PlayerPrefs_CUSTOM_DeleteAllDelegate();  }
    public static unsafe void PlayerPrefs_CUSTOM_Save () { if (PlayerPrefs_CUSTOM_SaveDelegate == null) PlayerPrefs_CUSTOM_SaveDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2416)), typeof(D_72_delegateType)); PlayerPrefs_CUSTOM_SaveDelegate();  }
    /// <summary>
    /// The reader and writer Align wrappers take no argument, so whatever reader or writer they act
    /// on is not passed from here. They use adjacent slots 2417 and 2418, and a swap of the two
    /// indices would still compile.
    /// </summary>
    public static unsafe void SerializedStateReader_CUSTOM_INTERNAL_Align () { if (SerializedStateReader_CUSTOM_INTERNAL_AlignDelegate == null) SerializedStateReader_CUSTOM_INTERNAL_AlignDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2417)), typeof(D_72_delegateType)); SerializedStateReader_CUSTOM_INTERNAL_AlignDelegate();  }
    public static unsafe void SerializedStateWriter_CUSTOM_INTERNAL_Align () { if (SerializedStateWriter_CUSTOM_INTERNAL_AlignDelegate == null) SerializedStateWriter_CUSTOM_INTERNAL_AlignDelegate = (D_72_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2418)), typeof(D_72_delegateType)); SerializedStateWriter_CUSTOM_INTERNAL_AlignDelegate();  }
    /// <summary>
    /// Only the delegate is cached, never the value. Each read of this getter is a fresh native
    /// call whose double is returned unchanged.
    /// </summary>
    public static unsafe double AudioSettings_Get_Custom_PropDspTime () { if (AudioSettings_Get_Custom_PropDspTimeDelegate == null) AudioSettings_Get_Custom_PropDspTimeDelegate = (D_73_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2419)), typeof(D_73_delegateType)); return AudioSettings_Get_Custom_PropDspTimeDelegate();  }
    /// <summary>
    /// ReadDouble likewise returns a new native value on every call. Nothing is passed in, so which
    /// value comes back depends only on native state.
    /// </summary>
    public static unsafe double SerializedStateReader_CUSTOM_INTERNAL_ReadDouble () { if (SerializedStateReader_CUSTOM_INTERNAL_ReadDoubleDelegate == null) SerializedStateReader_CUSTOM_INTERNAL_ReadDoubleDelegate = (D_73_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2420)), typeof(D_73_delegateType)); return SerializedStateReader_CUSTOM_INTERNAL_ReadDoubleDelegate();  }
    /// <summary>
    /// data is passed as object and converted by GCHandledObjects.ArrayToGCHandle, with no type
    /// check here. offsetSamples is forwarded without any range check.
    /// </summary>
    public static unsafe void AudioClip_CUSTOM_GetData (object self, object data, int offsetSamples) { if (AudioClip_CUSTOM_GetDataDelegate == null) AudioClip_CUSTOM_GetDataDelegate = (D_74_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2421)), typeof(D_74_delegateType)); AudioClip_CUSTOM_GetDataDelegate(((UnityEngine.Object)self)?.m_CachedPtr ?? 0, GCHandledObjects.ArrayToGCHandle(data), offsetSamples);  }
    /// <summary>
    /// Same conversion as GetData but bound to slot 2422. Both wrappers share D_74_delegateType, so
    /// exchanging their indices would still compile yet call the other native function.
    /// </summary>
    public static unsafe void AudioClip_CUSTOM_SetData (object self, object data, int offsetSamples) { if (AudioClip_CUSTOM_SetDataDelegate == null) AudioClip_CUSTOM_SetDataDelegate = (D_74_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2422)), typeof(D_74_delegateType)); AudioClip_CUSTOM_SetDataDelegate(((UnityEngine.Object)self)?.m_CachedPtr ?? 0, GCHandledObjects.ArrayToGCHandle(data), offsetSamples);  }
    /// <summary>
    /// samples goes through ArrayToGCHandle the same way, and channel is forwarded without a range
    /// check. A null self again sends 0 as the engine pointer.
    /// </summary>
    public static unsafe void AudioSource_CUSTOM_GetOutputDataHelper (object self, object samples, int channel) { if (AudioSource_CUSTOM_GetOutputDataHelperDelegate == null) AudioSource_CUSTOM_GetOutputDataHelperDelegate = (D_74_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2423)), typeof(D_74_delegateType)); AudioSource_CUSTOM_GetOutputDataHelperDelegate(((UnityEngine.Object)self)?.m_CachedPtr ?? 0, GCHandledObjects.ArrayToGCHandle(samples), channel);  }
    /// <summary>
    /// This is the last slot, 2424. triangles and submesh pass through unchecked, with the same
    /// null-self-to-0 rule as the other engine-object wrappers.
    /// </summary>
    public static unsafe void Mesh_CUSTOM_SetTriangles (object self, object triangles, int submesh) { if (Mesh_CUSTOM_SetTrianglesDelegate == null) Mesh_CUSTOM_SetTrianglesDelegate = (D_74_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)(*((long*)funcPointers + 2424)), typeof(D_74_delegateType)); Mesh_CUSTOM_SetTrianglesDelegate(((UnityEngine.Object)self)?.m_CachedPtr ?? 0, GCHandledObjects.ArrayToGCHandle(triangles), submesh);  }
   }
}
