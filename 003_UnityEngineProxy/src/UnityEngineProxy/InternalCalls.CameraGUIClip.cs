/*
 * Forwards managed calls to native functions whose addresses sit in consecutive slots 328 through
 * 376 of the funcPointers table shared by the InternalCalls partial class. Each public method
 * reads its 64-bit slot the first time it runs and wraps it as an IntArgDelegate with
 * Marshal.GetDelegateForFunctionPointer. It caches that delegate in its own static field, then
 * invokes it with exactly one int. Arguments become that int in three ways: ints pass through
 * unchanged, strings are pinned and their character address is passed, and engine objects are
 * passed as their m_CachedPtr value, or 0 when null. Because the table is dereferenced directly,
 * funcPointers must point at a filled table before any method here is first called.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngineDelegates;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Delegate cache, one field per wrapper, declared in slot order: the field at index k in
        /// this list (counting from 0) is filled from slot 328 + k. For example, index 4 is the
        /// hot-control field and reads slot 332. Keep a new entry's position and slot number in
        /// step with this pattern, or a wrapper will call the wrong native function.
        /// </summary>
        static IntArgDelegate GUI_CUSTOM_INTERNAL_CALL_DragWindowDelegate;
        static IntArgDelegate GUI_CUSTOM_BringWindowToFrontDelegate;
        static IntArgDelegate GUI_CUSTOM_BringWindowToBackDelegate;
        static IntArgDelegate GUI_CUSTOM_FocusWindowDelegate;
        static IntArgDelegate GUIUtility_CUSTOM_Internal_SetHotControlDelegate;
        static IntArgDelegate GUIUtility_Set_Custom_PropKeyboardControlDelegate;
        static IntArgDelegate GUIUtility_Set_Custom_PropSystemCopyBufferDelegate;
        static IntArgDelegate GUIClip_CUSTOM_INTERNAL_CALL_Unclip_Vector2Delegate;
        static IntArgDelegate GUIClip_CUSTOM_INTERNAL_CALL_Unclip_RectDelegate;
        static IntArgDelegate GUIClip_CUSTOM_INTERNAL_CALL_Clip_Vector2Delegate;
        static IntArgDelegate GUIClip_CUSTOM_INTERNAL_CALL_Internal_Clip_RectDelegate;
        static IntArgDelegate GUIClip_CUSTOM_INTERNAL_CALL_SetMatrixDelegate;
        static IntArgDelegate GUIClip_CUSTOM_Internal_GetAbsoluteMousePositionDelegate;
        static IntArgDelegate Handheld_CUSTOM_SetActivityIndicatorStyleImplDelegate;
        static IntArgDelegate GUIStyle_CUSTOM_SetDefaultFontDelegate;
        static IntArgDelegate Event_CUSTOM_Internal_SetNativeEventDelegate;
        static IntArgDelegate Gizmos_CUSTOM_INTERNAL_get_colorDelegate;
        static IntArgDelegate Gizmos_CUSTOM_INTERNAL_set_colorDelegate;
        static IntArgDelegate Gizmos_CUSTOM_INTERNAL_get_matrixDelegate;
        static IntArgDelegate Gizmos_CUSTOM_INTERNAL_set_matrixDelegate;
        /// <summary>
        /// The four particle-system fields cover slots 348 to 351, in the order play, stop, pause,
        /// clear.
        /// </summary>
        static IntArgDelegate ParticleSystem_CUSTOM_Internal_PlayDelegate;
        static IntArgDelegate ParticleSystem_CUSTOM_Internal_StopDelegate;
        static IntArgDelegate ParticleSystem_CUSTOM_Internal_PauseDelegate;
        static IntArgDelegate ParticleSystem_CUSTOM_Internal_ClearDelegate;
        static IntArgDelegate Shader_CUSTOM_EnableKeywordDelegate;
        static IntArgDelegate Shader_CUSTOM_DisableKeywordDelegate;
        static IntArgDelegate Shader_Set_Custom_PropGlobalMaximumLODDelegate;
        static IntArgDelegate Caching_Set_Custom_PropExpirationDelayDelegate;
        static IntArgDelegate Application_CUSTOM_DontDestroyOnLoadDelegate;
        static IntArgDelegate Application_CUSTOM_OpenURLDelegate;
        static IntArgDelegate Application_CUSTOM_CommitSuicideDelegate;
        static IntArgDelegate Application_Set_Custom_PropTargetFrameRateDelegate;
        static IntArgDelegate Application_Set_Custom_PropBackgroundLoadingPriorityDelegate;
        /// <summary>
        /// The eight camera fields take slots 361 to 368; each of their wrappers passes the
        /// camera's m_CachedPtr, or 0 for null.
        /// </summary>
        static IntArgDelegate Camera_CUSTOM_INTERNAL_CALL_ResetWorldToCameraMatrixDelegate;
        static IntArgDelegate Camera_CUSTOM_INTERNAL_CALL_ResetProjectionMatrixDelegate;
        static IntArgDelegate Camera_CUSTOM_INTERNAL_CALL_ResetAspectDelegate;
        static IntArgDelegate Camera_CUSTOM_DoClearDelegate;
        static IntArgDelegate Camera_CUSTOM_RenderDelegate;
        static IntArgDelegate Camera_CUSTOM_INTERNAL_CALL_ResetReplacementShaderDelegate;
        static IntArgDelegate Camera_CUSTOM_RenderDontRestoreDelegate;
        static IntArgDelegate Camera_CUSTOM_SetupCurrentDelegate;
        static IntArgDelegate MonoBehaviour_CUSTOM_Internal_CancelInvokeAllDelegate;
        static IntArgDelegate MonoBehaviour_CUSTOM_StopAllCoroutinesDelegate;
        static IntArgDelegate Input_Set_Custom_PropImeCompositionModeDelegate;
        static IntArgDelegate Input_CUSTOM_INTERNAL_get_compositionCursorPosDelegate;
        static IntArgDelegate Input_CUSTOM_INTERNAL_set_compositionCursorPosDelegate;
        static IntArgDelegate Object_CUSTOM_DontDestroyOnLoadDelegate;
        static IntArgDelegate Light_Set_Custom_PropPixelLightCountDelegate;
        static IntArgDelegate Transform_CUSTOM_DetachChildrenDelegate;

        /// <summary>
        /// Forwards position unchanged; no range check is made here, so 0 or a negative value
        /// reaches native code as is.
        /// </summary>
        public static void GUI_CUSTOM_INTERNAL_CALL_DragWindow(int position)
        {
            // Slot 328 is read as a long at byte offset 328 * 8 = 2624 from funcPointers. The null
            // check means the table is read and a delegate built only while the cache field is
            // empty; later calls reuse the stored delegate.
            unsafe { if (GUI_CUSTOM_INTERNAL_CALL_DragWindowDelegate == null) { GUI_CUSTOM_INTERNAL_CALL_DragWindowDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 328)), typeof(IntArgDelegate)); } }
            GUI_CUSTOM_INTERNAL_CALL_DragWindowDelegate(position);
        }

        /// <summary>
        /// Same pattern as the drag call, one slot further on (329); windowID is passed through
        /// untouched.
        /// </summary>
        public static void GUI_CUSTOM_BringWindowToFront(int windowID)
        {
            unsafe { if (GUI_CUSTOM_BringWindowToFrontDelegate == null) { GUI_CUSTOM_BringWindowToFrontDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 329)), typeof(IntArgDelegate)); } }
            GUI_CUSTOM_BringWindowToFrontDelegate(windowID);
        }

        /// <summary>
        /// Reads slot 330, the neighbour of the bring-to-front slot, so swapping these two offsets
        /// would invert the behaviour without any error.
        /// </summary>
        public static void GUI_CUSTOM_BringWindowToBack(int windowID)
        {
            unsafe { if (GUI_CUSTOM_BringWindowToBackDelegate == null) { GUI_CUSTOM_BringWindowToBackDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 330)), typeof(IntArgDelegate)); } }
            GUI_CUSTOM_BringWindowToBackDelegate(windowID);
        }

        /// <summary>
        /// Slot 331; the window id goes straight to native code, and nothing here checks that such
        /// a window exists.
        /// </summary>
        public static void GUI_CUSTOM_FocusWindow(int windowID)
        {
            unsafe { if (GUI_CUSTOM_FocusWindowDelegate == null) { GUI_CUSTOM_FocusWindowDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 331)), typeof(IntArgDelegate)); } }
            GUI_CUSTOM_FocusWindowDelegate(windowID);
        }

        /// <summary>
        /// Slot 332; paramValue is the only input and nothing comes back to the caller.
        /// </summary>
        public static void GUIUtility_CUSTOM_Internal_SetHotControl(int paramValue)
        {
            unsafe { if (GUIUtility_CUSTOM_Internal_SetHotControlDelegate == null) { GUIUtility_CUSTOM_Internal_SetHotControlDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 332)), typeof(IntArgDelegate)); } }
            GUIUtility_CUSTOM_Internal_SetHotControlDelegate(paramValue);
        }

        /// <summary>
        /// Slot 333, a setter-style wrapper: the value is handed over and no result is read back.
        /// </summary>
        public static void GUIUtility_Set_Custom_PropKeyboardControl(int paramValue)
        {
            unsafe { if (GUIUtility_Set_Custom_PropKeyboardControlDelegate == null) { GUIUtility_Set_Custom_PropKeyboardControlDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 333)), typeof(IntArgDelegate)); } }
            GUIUtility_Set_Custom_PropKeyboardControlDelegate(paramValue);
        }

        /// <summary>
        /// Slot 334; unlike the int setters, this one takes a string and must pin it before the
        /// call.
        /// </summary>
        public static void GUIUtility_Set_Custom_PropSystemCopyBuffer(string paramValue)
        {
            unsafe { if (GUIUtility_Set_Custom_PropSystemCopyBufferDelegate == null) { GUIUtility_Set_Custom_PropSystemCopyBufferDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 334)), typeof(IntArgDelegate)); } }
            // fixed pins the string so the garbage collector cannot move its UTF-16 characters
            // while native code reads them. The pointer is valid only inside this block, so native
            // code must not keep it after the call returns. A null string gives a null pointer, so
            // 0 is passed.
            unsafe { fixed (char* line = paramValue) { GUIUtility_Set_Custom_PropSystemCopyBufferDelegate((int)line); } }
        }

        /// <summary>
        /// Slot 335; pos is forwarded as a plain int, so whatever it encodes must already be
        /// prepared by the caller.
        /// </summary>
        public static void GUIClip_CUSTOM_INTERNAL_CALL_Unclip_Vector2(int pos)
        {
            unsafe { if (GUIClip_CUSTOM_INTERNAL_CALL_Unclip_Vector2Delegate == null) { GUIClip_CUSTOM_INTERNAL_CALL_Unclip_Vector2Delegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 335)), typeof(IntArgDelegate)); } }
            GUIClip_CUSTOM_INTERNAL_CALL_Unclip_Vector2Delegate(pos);
        }

        /// <summary>
        /// Slot 336; same shape as the vector overload, differing only in slot and argument name.
        /// </summary>
        public static void GUIClip_CUSTOM_INTERNAL_CALL_Unclip_Rect(int rect)
        {
            unsafe { if (GUIClip_CUSTOM_INTERNAL_CALL_Unclip_RectDelegate == null) { GUIClip_CUSTOM_INTERNAL_CALL_Unclip_RectDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 336)), typeof(IntArgDelegate)); } }
            GUIClip_CUSTOM_INTERNAL_CALL_Unclip_RectDelegate(rect);
        }

        /// <summary>
        /// Slot 337; absolutePos is passed unchanged to native code.
        /// </summary>
        public static void GUIClip_CUSTOM_INTERNAL_CALL_Clip_Vector2(int absolutePos)
        {
            unsafe { if (GUIClip_CUSTOM_INTERNAL_CALL_Clip_Vector2Delegate == null) { GUIClip_CUSTOM_INTERNAL_CALL_Clip_Vector2Delegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 337)), typeof(IntArgDelegate)); } }
            GUIClip_CUSTOM_INTERNAL_CALL_Clip_Vector2Delegate(absolutePos);
        }

        /// <summary>
        /// Slot 338; the last of the four clip/unclip wrappers, which occupy slots 335 to 338 in a
        /// row.
        /// </summary>
        public static void GUIClip_CUSTOM_INTERNAL_CALL_Internal_Clip_Rect(int absoluteRect)
        {
            unsafe { if (GUIClip_CUSTOM_INTERNAL_CALL_Internal_Clip_RectDelegate == null) { GUIClip_CUSTOM_INTERNAL_CALL_Internal_Clip_RectDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 338)), typeof(IntArgDelegate)); } }
            GUIClip_CUSTOM_INTERNAL_CALL_Internal_Clip_RectDelegate(absoluteRect);
        }

        /// <summary>
        /// Slot 339; m is forwarded as one int with no conversion.
        /// </summary>
        public static void GUIClip_CUSTOM_INTERNAL_CALL_SetMatrix(int m)
        {
            unsafe { if (GUIClip_CUSTOM_INTERNAL_CALL_SetMatrixDelegate == null) { GUIClip_CUSTOM_INTERNAL_CALL_SetMatrixDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 339)), typeof(IntArgDelegate)); } }
            GUIClip_CUSTOM_INTERNAL_CALL_SetMatrixDelegate(m);
        }

        /// <summary>
        /// Slot 340; although named as an output, the int goes in as an argument and this wrapper
        /// returns void, so the caller gets no value from it directly.
        /// </summary>
        public static void GUIClip_CUSTOM_Internal_GetAbsoluteMousePosition(int output)
        {
            unsafe { if (GUIClip_CUSTOM_Internal_GetAbsoluteMousePositionDelegate == null) { GUIClip_CUSTOM_Internal_GetAbsoluteMousePositionDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 340)), typeof(IntArgDelegate)); } }
            GUIClip_CUSTOM_Internal_GetAbsoluteMousePositionDelegate(output);
        }

        /// <summary>
        /// Slot 341; style is passed without validation against any set of allowed values.
        /// </summary>
        public static void Handheld_CUSTOM_SetActivityIndicatorStyleImpl(int style)
        {
            unsafe { if (Handheld_CUSTOM_SetActivityIndicatorStyleImplDelegate == null) { Handheld_CUSTOM_SetActivityIndicatorStyleImplDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 341)), typeof(IntArgDelegate)); } }
            Handheld_CUSTOM_SetActivityIndicatorStyleImplDelegate(style);
        }

        /// <summary>
        /// Slot 342; takes an object, not an int, so it uses the object-to-handle conversion below.
        /// </summary>
        public static void GUIStyle_CUSTOM_SetDefaultFont(object font)
        {
            unsafe { if (GUIStyle_CUSTOM_SetDefaultFontDelegate == null) { GUIStyle_CUSTOM_SetDefaultFontDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 342)), typeof(IntArgDelegate)); } }
            // A null font becomes 0. Any other argument is cast to UnityEngine.Object, so an
            // object of another type throws InvalidCastException before the native function is
            // called. A valid one contributes its m_CachedPtr value.
            GUIStyle_CUSTOM_SetDefaultFontDelegate(font == null ? 0 : ((UnityEngine.Object)font).m_CachedPtr);
        }

        /// <summary>
        /// Slot 343; ptr is passed through as an int without being checked.
        /// </summary>
        public static void Event_CUSTOM_Internal_SetNativeEvent(int ptr)
        {
            unsafe { if (Event_CUSTOM_Internal_SetNativeEventDelegate == null) { Event_CUSTOM_Internal_SetNativeEventDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 343)), typeof(IntArgDelegate)); } }
            Event_CUSTOM_Internal_SetNativeEventDelegate(ptr);
        }

        /// <summary>
        /// Slot 344; like every wrapper here it returns void, so a getter gives its caller nothing
        /// back through this method.
        /// </summary>
        public static void Gizmos_CUSTOM_INTERNAL_get_color(int paramValue)
        {
            unsafe { if (Gizmos_CUSTOM_INTERNAL_get_colorDelegate == null) { Gizmos_CUSTOM_INTERNAL_get_colorDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 344)), typeof(IntArgDelegate)); } }
            Gizmos_CUSTOM_INTERNAL_get_colorDelegate(paramValue);
        }

        /// <summary>
        /// Slot 345, directly after the getter at 344; keep the get and set pairs adjacent and in
        /// this order when editing.
        /// </summary>
        public static void Gizmos_CUSTOM_INTERNAL_set_color(int paramValue)
        {
            unsafe { if (Gizmos_CUSTOM_INTERNAL_set_colorDelegate == null) { Gizmos_CUSTOM_INTERNAL_set_colorDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 345)), typeof(IntArgDelegate)); } }
            Gizmos_CUSTOM_INTERNAL_set_colorDelegate(paramValue);
        }

        /// <summary>
        /// Slot 346; paramValue is forwarded unchanged.
        /// </summary>
        public static void Gizmos_CUSTOM_INTERNAL_get_matrix(int paramValue)
        {
            unsafe { if (Gizmos_CUSTOM_INTERNAL_get_matrixDelegate == null) { Gizmos_CUSTOM_INTERNAL_get_matrixDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 346)), typeof(IntArgDelegate)); } }
            Gizmos_CUSTOM_INTERNAL_get_matrixDelegate(paramValue);
        }

        /// <summary>
        /// Slot 347; closes the Gizmos block that runs from slot 344 to 347.
        /// </summary>
        public static void Gizmos_CUSTOM_INTERNAL_set_matrix(int paramValue)
        {
            unsafe { if (Gizmos_CUSTOM_INTERNAL_set_matrixDelegate == null) { Gizmos_CUSTOM_INTERNAL_set_matrixDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 347)), typeof(IntArgDelegate)); } }
            Gizmos_CUSTOM_INTERNAL_set_matrixDelegate(paramValue);
        }

        /// <summary>
        /// Slot 348; a null self sends 0 rather than throwing, while a non-null self must be a
        /// UnityEngine.Object or the cast fails.
        /// </summary>
        public static void ParticleSystem_CUSTOM_Internal_Play(object self)
        {
            unsafe { if (ParticleSystem_CUSTOM_Internal_PlayDelegate == null) { ParticleSystem_CUSTOM_Internal_PlayDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 348)), typeof(IntArgDelegate)); } }
            ParticleSystem_CUSTOM_Internal_PlayDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 349; the handle is produced the same way as in the play wrapper.
        /// </summary>
        public static void ParticleSystem_CUSTOM_Internal_Stop(object self)
        {
            unsafe { if (ParticleSystem_CUSTOM_Internal_StopDelegate == null) { ParticleSystem_CUSTOM_Internal_StopDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 349)), typeof(IntArgDelegate)); } }
            ParticleSystem_CUSTOM_Internal_StopDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 350; only m_CachedPtr crosses to native code, never the managed object itself.
        /// </summary>
        public static void ParticleSystem_CUSTOM_Internal_Pause(object self)
        {
            unsafe { if (ParticleSystem_CUSTOM_Internal_PauseDelegate == null) { ParticleSystem_CUSTOM_Internal_PauseDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 350)), typeof(IntArgDelegate)); } }
            ParticleSystem_CUSTOM_Internal_PauseDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 351; the last particle wrapper, after which the shader slots begin.
        /// </summary>
        public static void ParticleSystem_CUSTOM_Internal_Clear(object self)
        {
            unsafe { if (ParticleSystem_CUSTOM_Internal_ClearDelegate == null) { ParticleSystem_CUSTOM_Internal_ClearDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 351)), typeof(IntArgDelegate)); } }
            ParticleSystem_CUSTOM_Internal_ClearDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 352; the keyword string is pinned for the duration of the call only.
        /// </summary>
        public static void Shader_CUSTOM_EnableKeyword(string keyword)
        {
            unsafe { if (Shader_CUSTOM_EnableKeywordDelegate == null) { Shader_CUSTOM_EnableKeywordDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 352)), typeof(IntArgDelegate)); } }
            // The char pointer is cast to int before the call; as with the copy-buffer setter, a
            // null keyword yields 0.
            unsafe { fixed (char* line = keyword) { Shader_CUSTOM_EnableKeywordDelegate((int)line); } }
        }

        /// <summary>
        /// Slot 353, the counterpart of the enable wrapper at 352, with identical marshalling.
        /// </summary>
        public static void Shader_CUSTOM_DisableKeyword(string keyword)
        {
            unsafe { if (Shader_CUSTOM_DisableKeywordDelegate == null) { Shader_CUSTOM_DisableKeywordDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 353)), typeof(IntArgDelegate)); } }
            unsafe { fixed (char* line = keyword) { Shader_CUSTOM_DisableKeywordDelegate((int)line); } }
        }

        /// <summary>
        /// Slot 354; the level is passed as given, with no clamping here.
        /// </summary>
        public static void Shader_Set_Custom_PropGlobalMaximumLOD(int paramValue)
        {
            unsafe { if (Shader_Set_Custom_PropGlobalMaximumLODDelegate == null) { Shader_Set_Custom_PropGlobalMaximumLODDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 354)), typeof(IntArgDelegate)); } }
            Shader_Set_Custom_PropGlobalMaximumLODDelegate(paramValue);
        }

        /// <summary>
        /// Slot 355; paramValue is forwarded unchanged.
        /// </summary>
        public static void Caching_Set_Custom_PropExpirationDelay(int paramValue)
        {
            unsafe { if (Caching_Set_Custom_PropExpirationDelayDelegate == null) { Caching_Set_Custom_PropExpirationDelayDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 355)), typeof(IntArgDelegate)); } }
            Caching_Set_Custom_PropExpirationDelayDelegate(paramValue);
        }

        /// <summary>
        /// Slot 356; not the same slot as the Object variant further down (374), even though both
        /// convert their argument the same way.
        /// </summary>
        public static void Application_CUSTOM_DontDestroyOnLoad(object mono)
        {
            unsafe { if (Application_CUSTOM_DontDestroyOnLoadDelegate == null) { Application_CUSTOM_DontDestroyOnLoadDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 356)), typeof(IntArgDelegate)); } }
            Application_CUSTOM_DontDestroyOnLoadDelegate(mono == null ? 0 : ((UnityEngine.Object)mono).m_CachedPtr);
        }

        /// <summary>
        /// Slot 357; url is pinned like the other string arguments.
        /// </summary>
        public static void Application_CUSTOM_OpenURL(string url)
        {
            unsafe { if (Application_CUSTOM_OpenURLDelegate == null) { Application_CUSTOM_OpenURLDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 357)), typeof(IntArgDelegate)); } }
            // The native side receives only a character address, with no length, so it must work
            // out the string's end by its own rule.
            unsafe { fixed (char* line = url) { Application_CUSTOM_OpenURLDelegate((int)line); } }
        }

        /// <summary>
        /// Slot 358; mode is passed through and its meaning is left entirely to native code.
        /// </summary>
        public static void Application_CUSTOM_CommitSuicide(int mode)
        {
            unsafe { if (Application_CUSTOM_CommitSuicideDelegate == null) { Application_CUSTOM_CommitSuicideDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 358)), typeof(IntArgDelegate)); } }
            Application_CUSTOM_CommitSuicideDelegate(mode);
        }

        /// <summary>
        /// Slot 359; no range check, so 0 or negative values are forwarded as is.
        /// </summary>
        public static void Application_Set_Custom_PropTargetFrameRate(int paramValue)
        {
            unsafe { if (Application_Set_Custom_PropTargetFrameRateDelegate == null) { Application_Set_Custom_PropTargetFrameRateDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 359)), typeof(IntArgDelegate)); } }
            Application_Set_Custom_PropTargetFrameRateDelegate(paramValue);
        }

        /// <summary>
        /// Slot 360; the last Application wrapper before the camera block.
        /// </summary>
        public static void Application_Set_Custom_PropBackgroundLoadingPriority(int paramValue)
        {
            unsafe { if (Application_Set_Custom_PropBackgroundLoadingPriorityDelegate == null) { Application_Set_Custom_PropBackgroundLoadingPriorityDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 360)), typeof(IntArgDelegate)); } }
            Application_Set_Custom_PropBackgroundLoadingPriorityDelegate(paramValue);
        }

        /// <summary>
        /// Slot 361; the first of eight camera wrappers, all with the same object-to-handle
        /// conversion.
        /// </summary>
        public static void Camera_CUSTOM_INTERNAL_CALL_ResetWorldToCameraMatrix(object self)
        {
            unsafe { if (Camera_CUSTOM_INTERNAL_CALL_ResetWorldToCameraMatrixDelegate == null) { Camera_CUSTOM_INTERNAL_CALL_ResetWorldToCameraMatrixDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 361)), typeof(IntArgDelegate)); } }
            Camera_CUSTOM_INTERNAL_CALL_ResetWorldToCameraMatrixDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 362; a null camera sends 0 instead of throwing here.
        /// </summary>
        public static void Camera_CUSTOM_INTERNAL_CALL_ResetProjectionMatrix(object self)
        {
            unsafe { if (Camera_CUSTOM_INTERNAL_CALL_ResetProjectionMatrixDelegate == null) { Camera_CUSTOM_INTERNAL_CALL_ResetProjectionMatrixDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 362)), typeof(IntArgDelegate)); } }
            Camera_CUSTOM_INTERNAL_CALL_ResetProjectionMatrixDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 363; self is reduced to its m_CachedPtr.
        /// </summary>
        public static void Camera_CUSTOM_INTERNAL_CALL_ResetAspect(object self)
        {
            unsafe { if (Camera_CUSTOM_INTERNAL_CALL_ResetAspectDelegate == null) { Camera_CUSTOM_INTERNAL_CALL_ResetAspectDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 363)), typeof(IntArgDelegate)); } }
            Camera_CUSTOM_INTERNAL_CALL_ResetAspectDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 364; same conversion as the other camera wrappers.
        /// </summary>
        public static void Camera_CUSTOM_DoClear(object self)
        {
            unsafe { if (Camera_CUSTOM_DoClearDelegate == null) { Camera_CUSTOM_DoClearDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 364)), typeof(IntArgDelegate)); } }
            Camera_CUSTOM_DoClearDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 365; a cast failure on a non-Object argument happens after the delegate has been
        /// cached but before the native call.
        /// </summary>
        public static void Camera_CUSTOM_Render(object self)
        {
            unsafe { if (Camera_CUSTOM_RenderDelegate == null) { Camera_CUSTOM_RenderDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 365)), typeof(IntArgDelegate)); } }
            Camera_CUSTOM_RenderDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 366; same handle conversion as the rest of the camera block.
        /// </summary>
        public static void Camera_CUSTOM_INTERNAL_CALL_ResetReplacementShader(object self)
        {
            unsafe { if (Camera_CUSTOM_INTERNAL_CALL_ResetReplacementShaderDelegate == null) { Camera_CUSTOM_INTERNAL_CALL_ResetReplacementShaderDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 366)), typeof(IntArgDelegate)); } }
            Camera_CUSTOM_INTERNAL_CALL_ResetReplacementShaderDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 367, which sits right after the replacement-shader reset at 366.
        /// </summary>
        public static void Camera_CUSTOM_RenderDontRestore(object self)
        {
            unsafe { if (Camera_CUSTOM_RenderDontRestoreDelegate == null) { Camera_CUSTOM_RenderDontRestoreDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 367)), typeof(IntArgDelegate)); } }
            Camera_CUSTOM_RenderDontRestoreDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 368; the argument is named cur, but it is converted exactly like self elsewhere.
        /// </summary>
        public static void Camera_CUSTOM_SetupCurrent(object cur)
        {
            unsafe { if (Camera_CUSTOM_SetupCurrentDelegate == null) { Camera_CUSTOM_SetupCurrentDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 368)), typeof(IntArgDelegate)); } }
            Camera_CUSTOM_SetupCurrentDelegate(cur == null ? 0 : ((UnityEngine.Object)cur).m_CachedPtr);
        }

        /// <summary>
        /// Slot 369; only the behaviour's native handle is passed.
        /// </summary>
        public static void MonoBehaviour_CUSTOM_Internal_CancelInvokeAll(object self)
        {
            unsafe { if (MonoBehaviour_CUSTOM_Internal_CancelInvokeAllDelegate == null) { MonoBehaviour_CUSTOM_Internal_CancelInvokeAllDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 369)), typeof(IntArgDelegate)); } }
            MonoBehaviour_CUSTOM_Internal_CancelInvokeAllDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 370; a null self reaches native code as 0.
        /// </summary>
        public static void MonoBehaviour_CUSTOM_StopAllCoroutines(object self)
        {
            unsafe { if (MonoBehaviour_CUSTOM_StopAllCoroutinesDelegate == null) { MonoBehaviour_CUSTOM_StopAllCoroutinesDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 370)), typeof(IntArgDelegate)); } }
            MonoBehaviour_CUSTOM_StopAllCoroutinesDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 371; paramValue is forwarded unchanged.
        /// </summary>
        public static void Input_Set_Custom_PropImeCompositionMode(int paramValue)
        {
            unsafe { if (Input_Set_Custom_PropImeCompositionModeDelegate == null) { Input_Set_Custom_PropImeCompositionModeDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 371)), typeof(IntArgDelegate)); } }
            Input_Set_Custom_PropImeCompositionModeDelegate(paramValue);
        }

        /// <summary>
        /// Slot 372; a getter-named wrapper that, like the Gizmos getters, returns nothing to its
        /// caller.
        /// </summary>
        public static void Input_CUSTOM_INTERNAL_get_compositionCursorPos(int paramValue)
        {
            unsafe { if (Input_CUSTOM_INTERNAL_get_compositionCursorPosDelegate == null) { Input_CUSTOM_INTERNAL_get_compositionCursorPosDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 372)), typeof(IntArgDelegate)); } }
            Input_CUSTOM_INTERNAL_get_compositionCursorPosDelegate(paramValue);
        }

        /// <summary>
        /// Slot 373; pairs with the getter at 372.
        /// </summary>
        public static void Input_CUSTOM_INTERNAL_set_compositionCursorPos(int paramValue)
        {
            unsafe { if (Input_CUSTOM_INTERNAL_set_compositionCursorPosDelegate == null) { Input_CUSTOM_INTERNAL_set_compositionCursorPosDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 373)), typeof(IntArgDelegate)); } }
            Input_CUSTOM_INTERNAL_set_compositionCursorPosDelegate(paramValue);
        }

        /// <summary>
        /// Slot 374; target is converted with the same null-to-0 and cast rule as every object
        /// wrapper.
        /// </summary>
        public static void Object_CUSTOM_DontDestroyOnLoad(object target)
        {
            unsafe { if (Object_CUSTOM_DontDestroyOnLoadDelegate == null) { Object_CUSTOM_DontDestroyOnLoadDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 374)), typeof(IntArgDelegate)); } }
            Object_CUSTOM_DontDestroyOnLoadDelegate(target == null ? 0 : ((UnityEngine.Object)target).m_CachedPtr);
        }

        /// <summary>
        /// Slot 375; paramValue is forwarded unchanged.
        /// </summary>
        public static void Light_Set_Custom_PropPixelLightCount(int paramValue)
        {
            unsafe { if (Light_Set_Custom_PropPixelLightCountDelegate == null) { Light_Set_Custom_PropPixelLightCountDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 375)), typeof(IntArgDelegate)); } }
            Light_Set_Custom_PropPixelLightCountDelegate(paramValue);
        }

        /// <summary>
        /// Slot 376, the highest slot used here, at byte offset 376 * 8 = 3008; the table must hold
        /// at least 377 entries for this read to stay in bounds.
        /// </summary>
        public static void Transform_CUSTOM_DetachChildren(object self)
        {
            unsafe { if (Transform_CUSTOM_DetachChildrenDelegate == null) { Transform_CUSTOM_DetachChildrenDelegate = (IntArgDelegate)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 376)), typeof(IntArgDelegate)); } }
            Transform_CUSTOM_DetachChildrenDelegate(self == null ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }
    }
}
