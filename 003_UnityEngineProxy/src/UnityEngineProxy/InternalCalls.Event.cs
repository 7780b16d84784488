/*
 * Forwards calls for engine objects such as events, colliders, animation data and GUI styles to
 * native functions whose addresses sit in a table read through funcPointers. On its first call,
 * each wrapper turns one table entry into a typed delegate and caches it in a static field, so the
 * field and the byte offset together decide which native function a wrapper reaches. Objects cross
 * as handles from GCHandledObjects. UnityEngine.Object arguments cross as their m_CachedPtr, or 0
 * for null, and strings cross as addresses pinned only for the call. Getters return the native int
 * unchanged, and the two WWW accessors map a returned handle back to an object.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngineProxy;
using WinRTBridge;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Ten cached D_6_delegateType delegates, one for each int-returning getter below; each
        /// stays null until its wrapper's first call fills it from the table.
        /// </summary>
        static D_6_delegateType Event_Get_Custom_PropRawTypeDelegate;
        static D_6_delegateType Event_Get_Custom_PropTypeDelegate;
        static D_6_delegateType Event_Get_Custom_PropButtonDelegate;
        static D_6_delegateType Event_Get_Custom_PropModifiersDelegate;
        static D_6_delegateType Event_Get_Custom_PropClickCountDelegate;
        static D_6_delegateType Event_Get_Custom_PropKeyCodeDelegate;
        static D_6_delegateType AsyncOperation_Get_Custom_PropPriorityDelegate;
        static D_6_delegateType ComputeBuffer_Get_Custom_PropCountDelegate;
        static D_6_delegateType ComputeBuffer_Get_Custom_PropStrideDelegate;
        static D_6_delegateType LocationService_Get_Custom_PropStatusDelegate;
        /// <summary>
        /// Used only by WWW_CUSTOM_GetTexture, whose delegate result goes through GCHandleToObject,
        /// so the native function hands back a handle rather than a managed reference.
        /// </summary>
        static D_7_delegateType WWW_CUSTOM_GetTextureDelegate;
        /// <summary>
        /// Used only by WWW_CUSTOM_GetAudioClip, which passes a handle, two bools and an int
        /// through this delegate type.
        /// </summary>
        static D_8_delegateType WWW_CUSTOM_GetAudioClipDelegate;
        /// <summary>
        /// Every remaining field shares D_9_delegateType; its wrappers return nothing and pass an
        /// object or array handle first, then an int, an m_CachedPtr value (0 for null) or a pinned
        /// string address.
        /// </summary>
        static D_9_delegateType WWW_CUSTOM_LoadImageIntoTextureDelegate;
        static D_9_delegateType WWW_Set_Custom_PropThreadPriorityDelegate;
        static D_9_delegateType Collider_Set_Custom_PropMaterialDelegate;
        static D_9_delegateType Collider_Set_Custom_PropSharedMaterialDelegate;
        static D_9_delegateType Collider_CUSTOM_INTERNAL_get_boundsDelegate;
        static D_9_delegateType PhysicMaterial_CUSTOM_Internal_CreateDynamicsMaterialDelegate;
        static D_9_delegateType Collider2D_Set_Custom_PropSharedMaterialDelegate;
        static D_9_delegateType PhysicsMaterial2D_CUSTOM_Internal_CreateDelegate;
        static D_9_delegateType AudioListener_CUSTOM_GetOutputDataHelperDelegate;
        static D_9_delegateType AnimationEvent_Set_Custom_PropDataDelegate;
        static D_9_delegateType AnimationEvent_Set_Custom_PropStringParameterDelegate;
        static D_9_delegateType AnimationEvent_Set_Custom_PropIntParameterDelegate;
        static D_9_delegateType AnimationEvent_Set_Custom_PropObjectReferenceParameterDelegate;
        static D_9_delegateType AnimationEvent_Set_Custom_PropFunctionNameDelegate;
        static D_9_delegateType AnimationEvent_Set_Custom_PropMessageOptionsDelegate;
        static D_9_delegateType AnimationCurve_CUSTOM_RemoveKeyDelegate;
        static D_9_delegateType AnimationCurve_Set_Custom_PropPreWrapModeDelegate;
        static D_9_delegateType AnimationCurve_Set_Custom_PropPostWrapModeDelegate;
        static D_9_delegateType AnimationState_Set_Custom_PropWrapModeDelegate;
        static D_9_delegateType AnimationState_Set_Custom_PropLayerDelegate;
        static D_9_delegateType AnimationState_CUSTOM_RemoveMixingTransformDelegate;
        static D_9_delegateType AnimationState_Set_Custom_PropNameDelegate;
        static D_9_delegateType AnimationState_Set_Custom_PropBlendModeDelegate;
        static D_9_delegateType GameObject_CUSTOM_Internal_CreateGameObjectDelegate;
        static D_9_delegateType Graphics_CUSTOM_Internal_SetRTBuffersDelegate;
        static D_9_delegateType GeometryUtility_CUSTOM_INTERNAL_CALL_Internal_ExtractPlanesDelegate;
        static D_9_delegateType Font_CUSTOM_Internal_CreateFontDelegate;
        static D_9_delegateType TouchScreenKeyboard_Set_Custom_PropTextDelegate;
        static D_9_delegateType GUIStyleState_CUSTOM_SetBackgroundInternalDelegate;
        static D_9_delegateType GUIStyleState_CUSTOM_INTERNAL_get_textColorDelegate;
        static D_9_delegateType GUIStyleState_CUSTOM_INTERNAL_set_textColorDelegate;
        static D_9_delegateType RectOffset_Set_Custom_PropLeftDelegate;
        static D_9_delegateType RectOffset_Set_Custom_PropRightDelegate;

        /// <summary>
        /// The table is read as 64-bit entries, so byte offset 736 divided by sizeof(long), which
        /// is 8, selects entry 92; each later wrapper's offset is 8 bytes higher, naming the next
        /// entry.
        /// </summary>
        public static unsafe int Event_Get_Custom_PropRawType(object self)
        {
            // The null check makes GetDelegateForFunctionPointer run only on the first call;
            // nothing verifies that the entry matches D_6_delegateType, so a wrong offset binds
            // another native function without any error.
            if (Event_Get_Custom_PropRawTypeDelegate == null)
                Event_Get_Custom_PropRawTypeDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[736 / sizeof(long)]),typeof(D_6_delegateType));
            // self goes to native code as the value ObjectToGCHandle produces, and the int that
            // comes back is returned as is, with no enum conversion or range check.
            return Event_Get_Custom_PropRawTypeDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 744 / 8 = 93, one after the raw-type getter; an offset copied unchanged from a
        /// neighbor would make both wrappers call the same native function.
        /// </summary>
        public static unsafe int Event_Get_Custom_PropType(object self)
        {
            if (Event_Get_Custom_PropTypeDelegate == null)
                Event_Get_Custom_PropTypeDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[744 / sizeof(long)]),typeof(D_6_delegateType));
            // Same calling shape as the previous getter: one handle in, one int out.
            return Event_Get_Custom_PropTypeDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 752 / 8 = 94; the native int is returned without mapping to any button enum or
        /// range.
        /// </summary>
        public static unsafe int Event_Get_Custom_PropButton(object self)
        {
            if (Event_Get_Custom_PropButtonDelegate == null)
                Event_Get_Custom_PropButtonDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[752 / sizeof(long)]),typeof(D_6_delegateType));
            return Event_Get_Custom_PropButtonDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 760 / 8 = 95; modifier bits, if the value carries any, arrive packed in the
        /// returned int and are not split here.
        /// </summary>
        public static unsafe int Event_Get_Custom_PropModifiers(object self)
        {
            if (Event_Get_Custom_PropModifiersDelegate == null)
                Event_Get_Custom_PropModifiersDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[760 / sizeof(long)]),typeof(D_6_delegateType));
            return Event_Get_Custom_PropModifiersDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 768 / 8 = 96; the count comes straight from native code, so zero or negative
        /// values pass through unchanged.
        /// </summary>
        public static unsafe int Event_Get_Custom_PropClickCount(object self)
        {
            if (Event_Get_Custom_PropClickCountDelegate == null)
                Event_Get_Custom_PropClickCountDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[768 / sizeof(long)]),typeof(D_6_delegateType));
            return Event_Get_Custom_PropClickCountDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 776 / 8 = 97; callers receive the raw int and must convert it to a key code type
        /// themselves.
        /// </summary>
        public static unsafe int Event_Get_Custom_PropKeyCode(object self)
        {
            if (Event_Get_Custom_PropKeyCodeDelegate == null)
                Event_Get_Custom_PropKeyCodeDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[776 / sizeof(long)]),typeof(D_6_delegateType));
            return Event_Get_Custom_PropKeyCodeDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 784 / 8 = 98; this getter reuses D_6_delegateType because its native signature has
        /// the same handle-in, int-out shape as the Event getters.
        /// </summary>
        public static unsafe int AsyncOperation_Get_Custom_PropPriority(object self)
        {
            if (AsyncOperation_Get_Custom_PropPriorityDelegate == null)
                AsyncOperation_Get_Custom_PropPriorityDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[784 / sizeof(long)]),typeof(D_6_delegateType));
            return AsyncOperation_Get_Custom_PropPriorityDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 792 / 8 = 99; the count is read from native state on every call and is never
        /// cached in managed code.
        /// </summary>
        public static unsafe int ComputeBuffer_Get_Custom_PropCount(object self)
        {
            if (ComputeBuffer_Get_Custom_PropCountDelegate == null)
                ComputeBuffer_Get_Custom_PropCountDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[792 / sizeof(long)]),typeof(D_6_delegateType));
            return ComputeBuffer_Get_Custom_PropCountDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 800 / 8 = 100; like the count getter, the stride is fetched fresh on each call.
        /// </summary>
        public static unsafe int ComputeBuffer_Get_Custom_PropStride(object self)
        {
            if (ComputeBuffer_Get_Custom_PropStrideDelegate == null)
                ComputeBuffer_Get_Custom_PropStrideDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[800 / sizeof(long)]),typeof(D_6_delegateType));
            return ComputeBuffer_Get_Custom_PropStrideDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 808 / 8 = 101, the last D_6 wrapper; the status int is returned without
        /// translation.
        /// </summary>
        public static unsafe int LocationService_Get_Custom_PropStatus(object self)
        {
            if (LocationService_Get_Custom_PropStatusDelegate == null)
                LocationService_Get_Custom_PropStatusDelegate = (D_6_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[808 / sizeof(long)]),typeof(D_6_delegateType));
            return LocationService_Get_Custom_PropStatusDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Entry 816 / 8 = 102; markNonReadable is passed through as a bool alongside the handle of
        /// self.
        /// </summary>
        public static unsafe object WWW_CUSTOM_GetTexture(object self, bool markNonReadable)
        {
            if (WWW_CUSTOM_GetTextureDelegate == null)
                WWW_CUSTOM_GetTextureDelegate = (D_7_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[816 / sizeof(long)]),typeof(D_7_delegateType));
            // The native result is a handle, and GCHandleToObject turns it back into the managed
            // object that is returned.
            return GCHandledObjects.GCHandleToObject(WWW_CUSTOM_GetTextureDelegate(GCHandledObjects.ObjectToGCHandle(self), markNonReadable));
        }

        /// <summary>
        /// Entry 824 / 8 = 103; threeD, stream and audioType pass unchanged in that order after the
        /// handle of self, and the native handle result is mapped back to an object as in
        /// GetTexture.
        /// </summary>
        public static unsafe object WWW_CUSTOM_GetAudioClip(object self, bool threeD, bool stream, int audioType)
        {
            if (WWW_CUSTOM_GetAudioClipDelegate == null)
                WWW_CUSTOM_GetAudioClipDelegate = (D_8_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[824 / sizeof(long)]),typeof(D_8_delegateType));
            return GCHandledObjects.GCHandleToObject(WWW_CUSTOM_GetAudioClipDelegate(GCHandledObjects.ObjectToGCHandle(self), threeD, stream, audioType));
        }

        /// <summary>
        /// Entry 832 / 8 = 104; tex is sent as its engine pointer rather than a handle.
        /// </summary>
        public static unsafe void WWW_CUSTOM_LoadImageIntoTexture(object self, object tex)
        {
            if (WWW_CUSTOM_LoadImageIntoTextureDelegate == null)
                WWW_CUSTOM_LoadImageIntoTextureDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[832 / sizeof(long)]),typeof(D_9_delegateType));
            // A null tex becomes 0; a non-null tex that is not a UnityEngine.Object makes the cast
            // throw InvalidCastException before native code runs.
            WWW_CUSTOM_LoadImageIntoTextureDelegate(GCHandledObjects.ObjectToGCHandle(self), tex != null ? ((UnityEngine.Object)tex).m_CachedPtr : 0);
        }

        /// <summary>
        /// Entry 840 / 8 = 105; the priority int is forwarded as given, with no range check.
        /// </summary>
        public static unsafe void WWW_Set_Custom_PropThreadPriority(object self, int paramValue)
        {
            if (WWW_Set_Custom_PropThreadPriorityDelegate == null)
                WWW_Set_Custom_PropThreadPriorityDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[840 / sizeof(long)]),typeof(D_9_delegateType));
            WWW_Set_Custom_PropThreadPriorityDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 848 / 8 = 106; the material crosses as m_CachedPtr so native code receives the
        /// engine-side object directly.
        /// </summary>
        public static unsafe void Collider_Set_Custom_PropMaterial(object self, object paramValue)
        {
            if (Collider_Set_Custom_PropMaterialDelegate == null)
                Collider_Set_Custom_PropMaterialDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[848 / sizeof(long)]),typeof(D_9_delegateType));
            // Passing null sends 0, which is how a cleared material reaches native code; any
            // non-null value must be a UnityEngine.Object or the cast throws.
            Collider_Set_Custom_PropMaterialDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue != null ? ((UnityEngine.Object)paramValue).m_CachedPtr : 0);
        }

        /// <summary>
        /// Entry 856 / 8 = 107; same null-to-0 and cast rule as the material setter, through its
        /// own cached delegate.
        /// </summary>
        public static unsafe void Collider_Set_Custom_PropSharedMaterial(object self, object paramValue)
        {
            if (Collider_Set_Custom_PropSharedMaterialDelegate == null)
                Collider_Set_Custom_PropSharedMaterialDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[856 / sizeof(long)]),typeof(D_9_delegateType));
            Collider_Set_Custom_PropSharedMaterialDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue != null ? ((UnityEngine.Object)paramValue).m_CachedPtr : 0);
        }

        /// <summary>
        /// Entry 864 / 8 = 108; despite the get in its name, the wrapper returns nothing and
        /// forwards paramValue unchanged after the handle of self.
        /// </summary>
        public static unsafe void Collider_CUSTOM_INTERNAL_get_bounds(object self, int paramValue)
        {
            if (Collider_CUSTOM_INTERNAL_get_boundsDelegate == null)
                Collider_CUSTOM_INTERNAL_get_boundsDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[864 / sizeof(long)]),typeof(D_9_delegateType));
            Collider_CUSTOM_INTERNAL_get_boundsDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 872 / 8 = 109; mat goes as a handle and name as the address of its characters.
        /// </summary>
        public static unsafe void PhysicMaterial_CUSTOM_Internal_CreateDynamicsMaterial(object mat, string name)
        {
            if (PhysicMaterial_CUSTOM_Internal_CreateDynamicsMaterialDelegate == null)
                PhysicMaterial_CUSTOM_Internal_CreateDynamicsMaterialDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[872 / sizeof(long)]),typeof(D_9_delegateType));
            // fixed pins name only for the single call statement, so native code must not keep the
            // address after returning; a null name yields a null pointer and sends 0.
            fixed (char* namePtr = name)
                PhysicMaterial_CUSTOM_Internal_CreateDynamicsMaterialDelegate(GCHandledObjects.ObjectToGCHandle(mat), (int)namePtr);
        }

        /// <summary>
        /// Entry 880 / 8 = 110; the 2D counterpart of the shared-material setter, with the same
        /// null-to-0 and cast behaviour.
        /// </summary>
        public static unsafe void Collider2D_Set_Custom_PropSharedMaterial(object self, object paramValue)
        {
            if (Collider2D_Set_Custom_PropSharedMaterialDelegate == null)
                Collider2D_Set_Custom_PropSharedMaterialDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[880 / sizeof(long)]),typeof(D_9_delegateType));
            Collider2D_Set_Custom_PropSharedMaterialDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue != null ? ((UnityEngine.Object)paramValue).m_CachedPtr : 0);
        }

        /// <summary>
        /// Entry 888 / 8 = 111; same string handling as
        /// PhysicMaterial_CUSTOM_Internal_CreateDynamicsMaterial: the name is pinned for the call
        /// and passed as an int address.
        /// </summary>
        public static unsafe void PhysicsMaterial2D_CUSTOM_Internal_Create(object mat, string name)
        {
            if (PhysicsMaterial2D_CUSTOM_Internal_CreateDelegate == null)
                PhysicsMaterial2D_CUSTOM_Internal_CreateDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[888 / sizeof(long)]),typeof(D_9_delegateType));
            fixed (char* namePtr = name)
                PhysicsMaterial2D_CUSTOM_Internal_CreateDelegate(GCHandledObjects.ObjectToGCHandle(mat), (int)namePtr);
        }

        /// <summary>
        /// Entry 896 / 8 = 112; samples goes through ArrayToGCHandle rather than ObjectToGCHandle,
        /// and channel is forwarded unchanged.
        /// </summary>
        public static unsafe void AudioListener_CUSTOM_GetOutputDataHelper(object samples, int channel)
        {
            if (AudioListener_CUSTOM_GetOutputDataHelperDelegate == null)
                AudioListener_CUSTOM_GetOutputDataHelperDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[896 / sizeof(long)]),typeof(D_9_delegateType));
            AudioListener_CUSTOM_GetOutputDataHelperDelegate(GCHandledObjects.ArrayToGCHandle(samples), channel);
        }

        /// <summary>
        /// Entry 904 / 8 = 113; the string is pinned and its address cast to int for the duration
        /// of the call only.
        /// </summary>
        public static unsafe void AnimationEvent_Set_Custom_PropData(object self, string paramValue)
        {
            if (AnimationEvent_Set_Custom_PropDataDelegate == null)
                AnimationEvent_Set_Custom_PropDataDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[904 / sizeof(long)]),typeof(D_9_delegateType));
            fixed (char* paramPtr = paramValue)
                AnimationEvent_Set_Custom_PropDataDelegate(GCHandledObjects.ObjectToGCHandle(self), (int)paramPtr);
        }

        /// <summary>
        /// Entry 912 / 8 = 114; an empty string still yields a non-null address, while null yields
        /// 0, so native code can tell the two cases apart.
        /// </summary>
        public static unsafe void AnimationEvent_Set_Custom_PropStringParameter(object self, string paramValue)
        {
            if (AnimationEvent_Set_Custom_PropStringParameterDelegate == null)
                AnimationEvent_Set_Custom_PropStringParameterDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[912 / sizeof(long)]),typeof(D_9_delegateType));
            fixed (char* paramPtr = paramValue)
                AnimationEvent_Set_Custom_PropStringParameterDelegate(GCHandledObjects.ObjectToGCHandle(self), (int)paramPtr);
        }

        /// <summary>
        /// Entry 920 / 8 = 115; a plain int setter with no conversion.
        /// </summary>
        public static unsafe void AnimationEvent_Set_Custom_PropIntParameter(object self, int paramValue)
        {
            if (AnimationEvent_Set_Custom_PropIntParameterDelegate == null)
                AnimationEvent_Set_Custom_PropIntParameterDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[920 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationEvent_Set_Custom_PropIntParameterDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 928 / 8 = 116; the referenced object crosses as m_CachedPtr, and null clears it by
        /// sending 0.
        /// </summary>
        public static unsafe void AnimationEvent_Set_Custom_PropObjectReferenceParameter(object self, object paramValue)
        {
            if (AnimationEvent_Set_Custom_PropObjectReferenceParameterDelegate == null)
                AnimationEvent_Set_Custom_PropObjectReferenceParameterDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[928 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationEvent_Set_Custom_PropObjectReferenceParameterDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue != null ? ((UnityEngine.Object)paramValue).m_CachedPtr : 0);
        }

        /// <summary>
        /// Entry 936 / 8 = 117; the function name is pinned only during the call, so the native
        /// side has to copy it if it keeps the name.
        /// </summary>
        public static unsafe void AnimationEvent_Set_Custom_PropFunctionName(object self, string paramValue)
        {
            if (AnimationEvent_Set_Custom_PropFunctionNameDelegate == null)
                AnimationEvent_Set_Custom_PropFunctionNameDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[936 / sizeof(long)]),typeof(D_9_delegateType));
            fixed (char* paramPtr = paramValue)
                AnimationEvent_Set_Custom_PropFunctionNameDelegate(GCHandledObjects.ObjectToGCHandle(self), (int)paramPtr);
        }

        /// <summary>
        /// Entry 944 / 8 = 118; the options value is passed as a raw int rather than as an enum.
        /// </summary>
        public static unsafe void AnimationEvent_Set_Custom_PropMessageOptions(object self, int paramValue)
        {
            if (AnimationEvent_Set_Custom_PropMessageOptionsDelegate == null)
                AnimationEvent_Set_Custom_PropMessageOptionsDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[944 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationEvent_Set_Custom_PropMessageOptionsDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 952 / 8 = 119; no bounds check happens in managed code, so the index reaches
        /// native code exactly as given.
        /// </summary>
        public static unsafe void AnimationCurve_CUSTOM_RemoveKey(object self, int index)
        {
            if (AnimationCurve_CUSTOM_RemoveKeyDelegate == null)
                AnimationCurve_CUSTOM_RemoveKeyDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[952 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationCurve_CUSTOM_RemoveKeyDelegate(GCHandledObjects.ObjectToGCHandle(self), index);
        }

        /// <summary>
        /// Entry 960 / 8 = 120; the wrap mode is forwarded as an int.
        /// </summary>
        public static unsafe void AnimationCurve_Set_Custom_PropPreWrapMode(object self, int paramValue)
        {
            if (AnimationCurve_Set_Custom_PropPreWrapModeDelegate == null)
                AnimationCurve_Set_Custom_PropPreWrapModeDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[960 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationCurve_Set_Custom_PropPreWrapModeDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 968 / 8 = 121; the post counterpart of the previous setter, through a separate
        /// table entry and delegate.
        /// </summary>
        public static unsafe void AnimationCurve_Set_Custom_PropPostWrapMode(object self, int paramValue)
        {
            if (AnimationCurve_Set_Custom_PropPostWrapModeDelegate == null)
                AnimationCurve_Set_Custom_PropPostWrapModeDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[968 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationCurve_Set_Custom_PropPostWrapModeDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 976 / 8 = 122; same int-forwarding shape as the curve wrap-mode setters, but bound
        /// to a different native function.
        /// </summary>
        public static unsafe void AnimationState_Set_Custom_PropWrapMode(object self, int paramValue)
        {
            if (AnimationState_Set_Custom_PropWrapModeDelegate == null)
                AnimationState_Set_Custom_PropWrapModeDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[976 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationState_Set_Custom_PropWrapModeDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 984 / 8 = 123; the layer int is passed unvalidated.
        /// </summary>
        public static unsafe void AnimationState_Set_Custom_PropLayer(object self, int paramValue)
        {
            if (AnimationState_Set_Custom_PropLayerDelegate == null)
                AnimationState_Set_Custom_PropLayerDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[984 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationState_Set_Custom_PropLayerDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 992 / 8 = 124; mix is sent as m_CachedPtr, so a null mix sends 0 and a
        /// non-UnityEngine.Object throws on the cast.
        /// </summary>
        public static unsafe void AnimationState_CUSTOM_RemoveMixingTransform(object self, object mix)
        {
            if (AnimationState_CUSTOM_RemoveMixingTransformDelegate == null)
                AnimationState_CUSTOM_RemoveMixingTransformDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[992 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationState_CUSTOM_RemoveMixingTransformDelegate(GCHandledObjects.ObjectToGCHandle(self), mix != null ? ((UnityEngine.Object)mix).m_CachedPtr : 0);
        }

        /// <summary>
        /// Entry 1000 / 8 = 125; the name is pinned for the call and passed as an int address.
        /// </summary>
        public static unsafe void AnimationState_Set_Custom_PropName(object self, string paramValue)
        {
            if (AnimationState_Set_Custom_PropNameDelegate == null)
                AnimationState_Set_Custom_PropNameDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1000 / sizeof(long)]),typeof(D_9_delegateType));
            fixed (char* paramPtr = paramValue)
                AnimationState_Set_Custom_PropNameDelegate(GCHandledObjects.ObjectToGCHandle(self), (int)paramPtr);
        }

        /// <summary>
        /// Entry 1008 / 8 = 126; the blend mode is a raw int.
        /// </summary>
        public static unsafe void AnimationState_Set_Custom_PropBlendMode(object self, int paramValue)
        {
            if (AnimationState_Set_Custom_PropBlendModeDelegate == null)
                AnimationState_Set_Custom_PropBlendModeDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1008 / sizeof(long)]),typeof(D_9_delegateType));
            AnimationState_Set_Custom_PropBlendModeDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 1016 / 8 = 127; mono is passed by handle and the name by pinned address, so the
        /// native creation call receives both in one step.
        /// </summary>
        public static unsafe void GameObject_CUSTOM_Internal_CreateGameObject(object mono, string name)
        {
            if (GameObject_CUSTOM_Internal_CreateGameObjectDelegate == null)
                GameObject_CUSTOM_Internal_CreateGameObjectDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1016 / sizeof(long)]),typeof(D_9_delegateType));
            fixed (char* namePtr = name)
                GameObject_CUSTOM_Internal_CreateGameObjectDelegate(GCHandledObjects.ObjectToGCHandle(mono), (int)namePtr);
        }

        /// <summary>
        /// Entry 1024 / 8 = 128; colorBuffers is sent through ArrayToGCHandle, and depthBuffer is
        /// forwarded as an int.
        /// </summary>
        public static unsafe void Graphics_CUSTOM_Internal_SetRTBuffers(object colorBuffers, int depthBuffer)
        {
            if (Graphics_CUSTOM_Internal_SetRTBuffersDelegate == null)
                Graphics_CUSTOM_Internal_SetRTBuffersDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1024 / sizeof(long)]),typeof(D_9_delegateType));
            Graphics_CUSTOM_Internal_SetRTBuffersDelegate(GCHandledObjects.ArrayToGCHandle(colorBuffers), depthBuffer);
        }

        /// <summary>
        /// Entry 1032 / 8 = 129; planes goes through ArrayToGCHandle, and worldToProjectionMatrix
        /// is forwarded as an int, not as a matrix value.
        /// </summary>
        public static unsafe void GeometryUtility_CUSTOM_INTERNAL_CALL_Internal_ExtractPlanes(object planes, int worldToProjectionMatrix)
        {
            if (GeometryUtility_CUSTOM_INTERNAL_CALL_Internal_ExtractPlanesDelegate == null)
                GeometryUtility_CUSTOM_INTERNAL_CALL_Internal_ExtractPlanesDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1032 / sizeof(long)]),typeof(D_9_delegateType));
            GeometryUtility_CUSTOM_INTERNAL_CALL_Internal_ExtractPlanesDelegate(GCHandledObjects.ArrayToGCHandle(planes), worldToProjectionMatrix);
        }

        /// <summary>
        /// Entry 1040 / 8 = 130; _font crosses as a handle, and name crosses as an address pinned
        /// for the call.
        /// </summary>
        public static unsafe void Font_CUSTOM_Internal_CreateFont(object _font, string name)
        {
            if (Font_CUSTOM_Internal_CreateFontDelegate == null)
                Font_CUSTOM_Internal_CreateFontDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1040 / sizeof(long)]),typeof(D_9_delegateType));
            fixed (char* namePtr = name)
                Font_CUSTOM_Internal_CreateFontDelegate(GCHandledObjects.ObjectToGCHandle(_font), (int)namePtr);
        }

        /// <summary>
        /// Entry 1048 / 8 = 131; the text is pinned only while the setter runs.
        /// </summary>
        public static unsafe void TouchScreenKeyboard_Set_Custom_PropText(object self, string paramValue)
        {
            if (TouchScreenKeyboard_Set_Custom_PropTextDelegate == null)
                TouchScreenKeyboard_Set_Custom_PropTextDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1048 / sizeof(long)]),typeof(D_9_delegateType));
            fixed (char* paramPtr = paramValue)
                TouchScreenKeyboard_Set_Custom_PropTextDelegate(GCHandledObjects.ObjectToGCHandle(self), (int)paramPtr);
        }

        /// <summary>
        /// Entry 1056 / 8 = 132; the background object crosses as m_CachedPtr, and null sends 0.
        /// </summary>
        public static unsafe void GUIStyleState_CUSTOM_SetBackgroundInternal(object self, object paramValue)
        {
            if (GUIStyleState_CUSTOM_SetBackgroundInternalDelegate == null)
                GUIStyleState_CUSTOM_SetBackgroundInternalDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1056 / sizeof(long)]),typeof(D_9_delegateType));
            GUIStyleState_CUSTOM_SetBackgroundInternalDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue != null ? ((UnityEngine.Object)paramValue).m_CachedPtr : 0);
        }

        /// <summary>
        /// Entry 1064 / 8 = 133; the wrapper returns nothing and forwards paramValue unchanged,
        /// whatever its get name suggests.
        /// </summary>
        public static unsafe void GUIStyleState_CUSTOM_INTERNAL_get_textColor(object self, int paramValue)
        {
            if (GUIStyleState_CUSTOM_INTERNAL_get_textColorDelegate == null)
                GUIStyleState_CUSTOM_INTERNAL_get_textColorDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1064 / sizeof(long)]),typeof(D_9_delegateType));
            GUIStyleState_CUSTOM_INTERNAL_get_textColorDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 1072 / 8 = 134; a separate entry from the get wrapper even though both pass a
        /// handle and one int.
        /// </summary>
        public static unsafe void GUIStyleState_CUSTOM_INTERNAL_set_textColor(object self, int paramValue)
        {
            if (GUIStyleState_CUSTOM_INTERNAL_set_textColorDelegate == null)
                GUIStyleState_CUSTOM_INTERNAL_set_textColorDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1072 / sizeof(long)]),typeof(D_9_delegateType));
            GUIStyleState_CUSTOM_INTERNAL_set_textColorDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 1080 / 8 = 135; the left value is forwarded with no range check.
        /// </summary>
        public static unsafe void RectOffset_Set_Custom_PropLeft(object self, int paramValue)
        {
            if (RectOffset_Set_Custom_PropLeftDelegate == null)
                RectOffset_Set_Custom_PropLeftDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1080 / sizeof(long)]),typeof(D_9_delegateType));
            RectOffset_Set_Custom_PropLeftDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Entry 1088 / 8 = 136, the highest entry used here; the right value is forwarded
        /// unchanged like the left one.
        /// </summary>
        public static unsafe void RectOffset_Set_Custom_PropRight(object self, int paramValue)
        {
            if (RectOffset_Set_Custom_PropRightDelegate == null)
                RectOffset_Set_Custom_PropRightDelegate = (D_9_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1088 / sizeof(long)]),typeof(D_9_delegateType));
            RectOffset_Set_Custom_PropRightDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }
    }
}
