/*
 * Wraps 48 native entry points as static C# methods. Each entry point is taken by index from
 * funcPointers, and each method forwards one argument, or a handle plus a bool, returning the
 * native bool or nothing. Each method has its own static delegate field, which starts null and is
 * filled on the first call by Marshal.GetDelegateForFunctionPointer over a fixed slot; later calls
 * reuse it. Every argument reaches the native side as int: ints pass unchanged, engine objects
 * become the int of their m_CachedPtr (0 for null), and strings become the int of a pointer to
 * their pinned characters. funcPointers must already hold usable entries at slots 1564 to 1611
 * before any wrapper here is first called.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using UnityEngine;
using UnityEngineProxy;
using UnityEngineProxy.COM;

namespace UnityEngineProxy {
    public static partial class InternalCalls {
        /// <summary>
        /// Cached delegates, one per wrapper below, each null until that wrapper's first call. The
        /// D_29_delegateType fields are all invoked with a single int, and their result is what the
        /// wrapper returns as bool. Their slots run consecutively in declaration order: this first
        /// field uses 1564, and the 43rd, for Directory_CUSTOM_Exists, uses 1606.
        /// </summary>
        static D_29_delegateType Matrix4x4_Get_Custom_PropIsIdentityDelegate;
        static D_29_delegateType Mathf_CUSTOM_IsPowerOfTwoDelegate;
        static D_29_delegateType ParticleSystem_Get_Custom_PropIsPlayingDelegate;
        static D_29_delegateType ParticleSystem_Get_Custom_PropIsStoppedDelegate;
        static D_29_delegateType ParticleSystem_Get_Custom_PropIsPausedDelegate;
        static D_29_delegateType ParticleSystem_Get_Custom_PropLoopDelegate;
        static D_29_delegateType ParticleSystem_Get_Custom_PropPlayOnAwakeDelegate;
        static D_29_delegateType ParticleSystem_Get_Custom_PropEnableEmissionDelegate;
        static D_29_delegateType ParticleSystem_CUSTOM_Internal_IsAliveDelegate;
        static D_29_delegateType Shader_Get_Custom_PropIsSupportedDelegate;
        static D_29_delegateType Sprite_Get_Custom_PropPackedDelegate;
        static D_29_delegateType Caching_CUSTOM_CleanNamedCacheDelegate;
        static D_29_delegateType Caching_CUSTOM_DeleteFromCacheDelegate;
        static D_29_delegateType Application_CUSTOM_CanStreamedLevelBeLoadedByNameDelegate;
        static D_29_delegateType Application_CUSTOM_CanStreamedLevelBeLoadedDelegate;
        static D_29_delegateType Application_CUSTOM_HasUserAuthorizationDelegate;
        static D_29_delegateType Behaviour_Get_Custom_PropEnabledDelegate;
        static D_29_delegateType Camera_Get_Custom_PropHdrDelegate;
        static D_29_delegateType Camera_Get_Custom_PropOrthographicDelegate;
        static D_29_delegateType Camera_Get_Custom_PropUseOcclusionCullingDelegate;
        static D_29_delegateType Camera_Get_Custom_PropLayerCullSphericalDelegate;
        static D_29_delegateType Camera_Get_Custom_PropClearStencilAfterLightingPassDelegate;
        static D_29_delegateType MonoBehaviour_CUSTOM_Internal_IsInvokingAllDelegate;
        static D_29_delegateType MonoBehaviour_Get_Custom_PropUseGUILayoutDelegate;
        static D_29_delegateType Gyroscope_CUSTOM_getEnabled_InternalDelegate;
        static D_29_delegateType Input_CUSTOM_GetKeyIntDelegate;
        static D_29_delegateType Input_CUSTOM_GetKeyStringDelegate;
        static D_29_delegateType Input_CUSTOM_GetKeyUpIntDelegate;
        static D_29_delegateType Input_CUSTOM_GetKeyUpStringDelegate;
        static D_29_delegateType Input_CUSTOM_GetKeyDownIntDelegate;
        static D_29_delegateType Input_CUSTOM_GetKeyDownStringDelegate;
        static D_29_delegateType Input_CUSTOM_GetButtonDelegate;
        static D_29_delegateType Input_CUSTOM_GetButtonDownDelegate;
        static D_29_delegateType Input_CUSTOM_GetButtonUpDelegate;
        static D_29_delegateType Input_CUSTOM_GetMouseButtonDelegate;
        static D_29_delegateType Input_CUSTOM_GetMouseButtonDownDelegate;
        static D_29_delegateType Input_CUSTOM_GetMouseButtonUpDelegate;
        static D_29_delegateType Component_Get_Custom_PropActiveDelegate;
        static D_29_delegateType Light_Get_Custom_PropAlreadyLightmappedDelegate;
        static D_29_delegateType Transform_Get_Custom_PropHasChangedDelegate;
        static D_29_delegateType PlayerPrefs_CUSTOM_HasKeyDelegate;
        static D_29_delegateType File_CUSTOM_ExistsDelegate;
        static D_29_delegateType Directory_CUSTOM_ExistsDelegate;
        /// <summary>
        /// The five D_30_delegateType fields continue the run of slots from 1607 to 1611. Each is
        /// invoked with an int handle followed by a bool, and its wrapper returns void.
        /// </summary>
        static D_30_delegateType Rigidbody_Set_Custom_PropUseGravityDelegate;
        static D_30_delegateType Rigidbody_Set_Custom_PropIsKinematicDelegate;
        static D_30_delegateType Rigidbody_Set_Custom_PropFreezeRotationDelegate;
        static D_30_delegateType Rigidbody_Set_Custom_PropDetectCollisionsDelegate;
        static D_30_delegateType Rigidbody_Set_Custom_PropUseConeFrictionDelegate;

        /// <summary>
        /// Unlike the object-taking wrappers, self is already an int here, so it goes to the native
        /// side as is. No null test is made and no m_CachedPtr is read.
        /// </summary>
        public unsafe static bool Matrix4x4_Get_Custom_PropIsIdentity(int self)
        {
            // This is the lazy setup every wrapper repeats. The null test means the marshaller
            // conversion runs only on the first call for this field, and the stored delegate is
            // reused afterwards. Slot 1564 is read from funcPointers, cast to long* and wrapped in
            // an IntPtr, which is the form GetDelegateForFunctionPointer takes.
            if (Matrix4x4_Get_Custom_PropIsIdentityDelegate == null)
                Matrix4x4_Get_Custom_PropIsIdentityDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1564]), typeof(D_29_delegateType));
            // The call goes through the static field, so the first call and every later call take
            // the same invocation path once the field is set.
            return Matrix4x4_Get_Custom_PropIsIdentityDelegate(self);
        }
        /// <summary>
        /// paramValue is forwarded without any check or arithmetic on the managed side. Any int,
        /// including zero and negatives, reaches the native function at slot 1565 unchanged.
        /// </summary>
        public unsafe static bool Mathf_CUSTOM_IsPowerOfTwo(int paramValue)
        {
            if (Mathf_CUSTOM_IsPowerOfTwoDelegate == null)
                Mathf_CUSTOM_IsPowerOfTwoDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1565]), typeof(D_29_delegateType));
            return Mathf_CUSTOM_IsPowerOfTwoDelegate(paramValue);
        }
        /// <summary>
        /// Object-taking wrappers turn self into an int handle. Null becomes 0; otherwise self is
        /// cast to UnityEngine.Object, so passing an object of any other type throws
        /// InvalidCastException before the native function is reached.
        /// </summary>
        public unsafe static bool ParticleSystem_Get_Custom_PropIsPlaying(object self)
        {
            if (ParticleSystem_Get_Custom_PropIsPlayingDelegate == null)
                ParticleSystem_Get_Custom_PropIsPlayingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1566]), typeof(D_29_delegateType));
            // m_CachedPtr is narrowed to int to match the delegate's int parameter. For example, a
            // null self makes no managed exception: the native function at slot 1566 is still
            // called, with 0.
            return ParticleSystem_Get_Custom_PropIsPlayingDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// This uses the same handle conversion as the getter above on slot 1567. Only the slot and
        /// the cached field differ.
        /// </summary>
        public unsafe static bool ParticleSystem_Get_Custom_PropIsStopped(object self)
        {
            if (ParticleSystem_Get_Custom_PropIsStoppedDelegate == null)
                ParticleSystem_Get_Custom_PropIsStoppedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1567]), typeof(D_29_delegateType));
            return ParticleSystem_Get_Custom_PropIsStoppedDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        public unsafe static bool ParticleSystem_Get_Custom_PropIsPaused(object self)
        {
            if (ParticleSystem_Get_Custom_PropIsPausedDelegate == null)
                ParticleSystem_Get_Custom_PropIsPausedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1568]), typeof(D_29_delegateType));
            return ParticleSystem_Get_Custom_PropIsPausedDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// This uses slot 1569. The null-to-0 rule and the cast of self apply exactly as in the
        /// other ParticleSystem getters.
        /// </summary>
        public unsafe static bool ParticleSystem_Get_Custom_PropLoop(object self)
        {
            if (ParticleSystem_Get_Custom_PropLoopDelegate == null)
                ParticleSystem_Get_Custom_PropLoopDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1569]), typeof(D_29_delegateType));
            return ParticleSystem_Get_Custom_PropLoopDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        public unsafe static bool ParticleSystem_Get_Custom_PropPlayOnAwake(object self)
        {
            if (ParticleSystem_Get_Custom_PropPlayOnAwakeDelegate == null)
                ParticleSystem_Get_Custom_PropPlayOnAwakeDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1570]), typeof(D_29_delegateType));
            return ParticleSystem_Get_Custom_PropPlayOnAwakeDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        public unsafe static bool ParticleSystem_Get_Custom_PropEnableEmission(object self)
        {
            if (ParticleSystem_Get_Custom_PropEnableEmissionDelegate == null)
                ParticleSystem_Get_Custom_PropEnableEmissionDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1571]), typeof(D_29_delegateType));
            return ParticleSystem_Get_Custom_PropEnableEmissionDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// Slot 1572 closes the run of ParticleSystem wrappers that began at 1566, all of which
        /// take self as an object handle.
        /// </summary>
        public unsafe static bool ParticleSystem_CUSTOM_Internal_IsAlive(object self)
        {
            if (ParticleSystem_CUSTOM_Internal_IsAliveDelegate == null)
                ParticleSystem_CUSTOM_Internal_IsAliveDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1572]), typeof(D_29_delegateType));
            return ParticleSystem_CUSTOM_Internal_IsAliveDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// Slot 1573 handles a Shader passed as object. A non-null self that is not a
        /// UnityEngine.Object fails at the cast, as in every object wrapper.
        /// </summary>
        public unsafe static bool Shader_Get_Custom_PropIsSupported(object self)
        {
            if (Shader_Get_Custom_PropIsSupportedDelegate == null)
                Shader_Get_Custom_PropIsSupportedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1573]), typeof(D_29_delegateType));
            return Shader_Get_Custom_PropIsSupportedDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// Slot 1574 handles a Sprite passed as object, with the same conversion to an int handle.
        /// </summary>
        public unsafe static bool Sprite_Get_Custom_PropPacked(object self)
        {
            if (Sprite_Get_Custom_PropPackedDelegate == null)
                Sprite_Get_Custom_PropPackedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1574]), typeof(D_29_delegateType));
            return Sprite_Get_Custom_PropPackedDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// String wrappers pin the string for the length of the fixed statement and pass the
        /// address of its first char as int. The native side receives UTF-16 characters, not a
        /// marshalled copy.
        /// </summary>
        public unsafe static bool Caching_CUSTOM_CleanNamedCache(string name)
        {
            if (Caching_CUSTOM_CleanNamedCacheDelegate == null)
                Caching_CUSTOM_CleanNamedCacheDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1575]), typeof(D_29_delegateType));
            // ret is declared outside the fixed statement so the result can be returned after the
            // pin is released.
            bool ret;
            // A null name yields a null pointer, so the native side receives 0. An empty string
            // still yields a nonzero address. The native function must not keep the pointer after
            // it returns, because the string may be moved by the garbage collector once the fixed
            // block ends.
            fixed(char* param_name = name)
                ret = Caching_CUSTOM_CleanNamedCacheDelegate((int)param_name);
            return ret;
        }
        /// <summary>
        /// This is the same pinning pattern on slot 1576. url is held in place only during the
        /// delegate call.
        /// </summary>
        public unsafe static bool Caching_CUSTOM_DeleteFromCache(string url)
        {
            if (Caching_CUSTOM_DeleteFromCacheDelegate == null)
                Caching_CUSTOM_DeleteFromCacheDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1576]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_url = url)
                ret = Caching_CUSTOM_DeleteFromCacheDelegate((int)param_url);
            return ret;
        }
        /// <summary>
        /// This overload takes the level by name as a pinned string on slot 1577. Its neighbour on
        /// slot 1578 takes a numeric index instead.
        /// </summary>
        public unsafe static bool Application_CUSTOM_CanStreamedLevelBeLoadedByName(string levelName)
        {
            if (Application_CUSTOM_CanStreamedLevelBeLoadedByNameDelegate == null)
                Application_CUSTOM_CanStreamedLevelBeLoadedByNameDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1577]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_levelName = levelName)
                ret = Application_CUSTOM_CanStreamedLevelBeLoadedByNameDelegate((int)param_levelName);
            return ret;
        }
        /// <summary>
        /// levelIndex is passed as is, with no range check here. A negative or too-large index
        /// reaches the native function unchanged.
        /// </summary>
        public unsafe static bool Application_CUSTOM_CanStreamedLevelBeLoaded(int levelIndex)
        {
            if (Application_CUSTOM_CanStreamedLevelBeLoadedDelegate == null)
                Application_CUSTOM_CanStreamedLevelBeLoadedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1578]), typeof(D_29_delegateType));
            return Application_CUSTOM_CanStreamedLevelBeLoadedDelegate(levelIndex);
        }
        /// <summary>
        /// mode is forwarded as a plain int on slot 1579. No mapping or validation happens before
        /// the call.
        /// </summary>
        public unsafe static bool Application_CUSTOM_HasUserAuthorization(int mode)
        {
            if (Application_CUSTOM_HasUserAuthorizationDelegate == null)
                Application_CUSTOM_HasUserAuthorizationDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1579]), typeof(D_29_delegateType));
            return Application_CUSTOM_HasUserAuthorizationDelegate(mode);
        }
        /// <summary>
        /// Slot 1580 takes a Behaviour as object and uses the usual handle conversion, where null
        /// becomes 0.
        /// </summary>
        public unsafe static bool Behaviour_Get_Custom_PropEnabled(object self)
        {
            if (Behaviour_Get_Custom_PropEnabledDelegate == null)
                Behaviour_Get_Custom_PropEnabledDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1580]), typeof(D_29_delegateType));
            return Behaviour_Get_Custom_PropEnabledDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// The five Camera getters use consecutive slots 1581 to 1585, each converting self to an
        /// int handle in the same way.
        /// </summary>
        public unsafe static bool Camera_Get_Custom_PropHdr(object self)
        {
            if (Camera_Get_Custom_PropHdrDelegate == null)
                Camera_Get_Custom_PropHdrDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1581]), typeof(D_29_delegateType));
            return Camera_Get_Custom_PropHdrDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        public unsafe static bool Camera_Get_Custom_PropOrthographic(object self)
        {
            if (Camera_Get_Custom_PropOrthographicDelegate == null)
                Camera_Get_Custom_PropOrthographicDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1582]), typeof(D_29_delegateType));
            return Camera_Get_Custom_PropOrthographicDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        public unsafe static bool Camera_Get_Custom_PropUseOcclusionCulling(object self)
        {
            if (Camera_Get_Custom_PropUseOcclusionCullingDelegate == null)
                Camera_Get_Custom_PropUseOcclusionCullingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1583]), typeof(D_29_delegateType));
            return Camera_Get_Custom_PropUseOcclusionCullingDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        public unsafe static bool Camera_Get_Custom_PropLayerCullSpherical(object self)
        {
            if (Camera_Get_Custom_PropLayerCullSphericalDelegate == null)
                Camera_Get_Custom_PropLayerCullSphericalDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1584]), typeof(D_29_delegateType));
            return Camera_Get_Custom_PropLayerCullSphericalDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// Slot 1585 is the last of the Camera getters.
        /// </summary>
        public unsafe static bool Camera_Get_Custom_PropClearStencilAfterLightingPass(object self)
        {
            if (Camera_Get_Custom_PropClearStencilAfterLightingPassDelegate == null)
                Camera_Get_Custom_PropClearStencilAfterLightingPassDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1585]), typeof(D_29_delegateType));
            return Camera_Get_Custom_PropClearStencilAfterLightingPassDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// The two MonoBehaviour wrappers on slots 1586 and 1587 take self as object like the other
        /// getters.
        /// </summary>
        public unsafe static bool MonoBehaviour_CUSTOM_Internal_IsInvokingAll(object self)
        {
            if (MonoBehaviour_CUSTOM_Internal_IsInvokingAllDelegate == null)
                MonoBehaviour_CUSTOM_Internal_IsInvokingAllDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1586]), typeof(D_29_delegateType));
            return MonoBehaviour_CUSTOM_Internal_IsInvokingAllDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        public unsafe static bool MonoBehaviour_Get_Custom_PropUseGUILayout(object self)
        {
            if (MonoBehaviour_Get_Custom_PropUseGUILayoutDelegate == null)
                MonoBehaviour_Get_Custom_PropUseGUILayoutDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1587]), typeof(D_29_delegateType));
            return MonoBehaviour_Get_Custom_PropUseGUILayoutDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// idx is forwarded unchanged on slot 1588. Any bounds rule for it is left to the native
        /// side.
        /// </summary>
        public unsafe static bool Gyroscope_CUSTOM_getEnabled_Internal(int idx)
        {
            if (Gyroscope_CUSTOM_getEnabled_InternalDelegate == null)
                Gyroscope_CUSTOM_getEnabled_InternalDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1588]), typeof(D_29_delegateType));
            return Gyroscope_CUSTOM_getEnabled_InternalDelegate(idx);
        }
        /// <summary>
        /// GetKey comes in two forms on adjacent slots: 1589 takes the key as an int, and 1590
        /// takes it as a pinned string. The Up and Down pairs follow the same int-then-string order
        /// at 1591/1592 and 1593/1594.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetKeyInt(int key)
        {
            if (Input_CUSTOM_GetKeyIntDelegate == null)
                Input_CUSTOM_GetKeyIntDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1589]), typeof(D_29_delegateType));
            return Input_CUSTOM_GetKeyIntDelegate(key);
        }
        /// <summary>
        /// name is pinned only during the call. A null name reaches the native function as 0, not
        /// as an exception.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetKeyString(string name)
        {
            if (Input_CUSTOM_GetKeyStringDelegate == null)
                Input_CUSTOM_GetKeyStringDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1590]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_name = name)
                ret = Input_CUSTOM_GetKeyStringDelegate((int)param_name);
            return ret;
        }
        /// <summary>
        /// This is the int form of the Up pair on slot 1591, and key passes through unchanged.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetKeyUpInt(int key)
        {
            if (Input_CUSTOM_GetKeyUpIntDelegate == null)
                Input_CUSTOM_GetKeyUpIntDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1591]), typeof(D_29_delegateType));
            return Input_CUSTOM_GetKeyUpIntDelegate(key);
        }
        /// <summary>
        /// This is the string form of the Up pair on slot 1592, using the same fixed and ret
        /// pattern as the other string wrappers.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetKeyUpString(string name)
        {
            if (Input_CUSTOM_GetKeyUpStringDelegate == null)
                Input_CUSTOM_GetKeyUpStringDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1592]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_name = name)
                ret = Input_CUSTOM_GetKeyUpStringDelegate((int)param_name);
            return ret;
        }
        /// <summary>
        /// This is the int form of the Down pair on slot 1593.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetKeyDownInt(int key)
        {
            if (Input_CUSTOM_GetKeyDownIntDelegate == null)
                Input_CUSTOM_GetKeyDownIntDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1593]), typeof(D_29_delegateType));
            return Input_CUSTOM_GetKeyDownIntDelegate(key);
        }
        /// <summary>
        /// This is the string form of the Down pair on slot 1594. name is released from its pin
        /// when the fixed statement ends.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetKeyDownString(string name)
        {
            if (Input_CUSTOM_GetKeyDownStringDelegate == null)
                Input_CUSTOM_GetKeyDownStringDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1594]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_name = name)
                ret = Input_CUSTOM_GetKeyDownStringDelegate((int)param_name);
            return ret;
        }
        /// <summary>
        /// The three named-button wrappers on slots 1595 to 1597 all take the button name as a
        /// pinned string.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetButton(string buttonName)
        {
            if (Input_CUSTOM_GetButtonDelegate == null)
                Input_CUSTOM_GetButtonDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1595]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_buttonName = buttonName)
                ret = Input_CUSTOM_GetButtonDelegate((int)param_buttonName);
            return ret;
        }
        public unsafe static bool Input_CUSTOM_GetButtonDown(string buttonName)
        {
            if (Input_CUSTOM_GetButtonDownDelegate == null)
                Input_CUSTOM_GetButtonDownDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1596]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_buttonName = buttonName)
                ret = Input_CUSTOM_GetButtonDownDelegate((int)param_buttonName);
            return ret;
        }
        /// <summary>
        /// Slot 1597 is the Up variant. Like its two neighbours, it converts a null buttonName to a
        /// 0 argument.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetButtonUp(string buttonName)
        {
            if (Input_CUSTOM_GetButtonUpDelegate == null)
                Input_CUSTOM_GetButtonUpDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1597]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_buttonName = buttonName)
                ret = Input_CUSTOM_GetButtonUpDelegate((int)param_buttonName);
            return ret;
        }
        /// <summary>
        /// The three mouse-button wrappers on slots 1598 to 1600 take button as a plain int, so no
        /// pinning is involved.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetMouseButton(int button)
        {
            if (Input_CUSTOM_GetMouseButtonDelegate == null)
                Input_CUSTOM_GetMouseButtonDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1598]), typeof(D_29_delegateType));
            return Input_CUSTOM_GetMouseButtonDelegate(button);
        }
        public unsafe static bool Input_CUSTOM_GetMouseButtonDown(int button)
        {
            if (Input_CUSTOM_GetMouseButtonDownDelegate == null)
                Input_CUSTOM_GetMouseButtonDownDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1599]), typeof(D_29_delegateType));
            return Input_CUSTOM_GetMouseButtonDownDelegate(button);
        }
        /// <summary>
        /// Slot 1600 is the last of the mouse-button wrappers. button is forwarded without a range
        /// check.
        /// </summary>
        public unsafe static bool Input_CUSTOM_GetMouseButtonUp(int button)
        {
            if (Input_CUSTOM_GetMouseButtonUpDelegate == null)
                Input_CUSTOM_GetMouseButtonUpDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1600]), typeof(D_29_delegateType));
            return Input_CUSTOM_GetMouseButtonUpDelegate(button);
        }
        /// <summary>
        /// Slot 1601 takes a Component as object and reads the active flag through its int handle.
        /// </summary>
        public unsafe static bool Component_Get_Custom_PropActive(object self)
        {
            if (Component_Get_Custom_PropActiveDelegate == null)
                Component_Get_Custom_PropActiveDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1601]), typeof(D_29_delegateType));
            return Component_Get_Custom_PropActiveDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// Slot 1602 takes a Light as object, with the same null-to-0 handle rule.
        /// </summary>
        public unsafe static bool Light_Get_Custom_PropAlreadyLightmapped(object self)
        {
            if (Light_Get_Custom_PropAlreadyLightmappedDelegate == null)
                Light_Get_Custom_PropAlreadyLightmappedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1602]), typeof(D_29_delegateType));
            return Light_Get_Custom_PropAlreadyLightmappedDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// Slot 1603 takes a Transform as object. The value returned comes straight from the native
        /// function, with no caching on the managed side.
        /// </summary>
        public unsafe static bool Transform_Get_Custom_PropHasChanged(object self)
        {
            if (Transform_Get_Custom_PropHasChangedDelegate == null)
                Transform_Get_Custom_PropHasChangedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1603]), typeof(D_29_delegateType));
            return Transform_Get_Custom_PropHasChangedDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr);
        }
        /// <summary>
        /// key is pinned on slot 1604. A null key arrives as 0, and an empty key as a valid
        /// address.
        /// </summary>
        public unsafe static bool PlayerPrefs_CUSTOM_HasKey(string key)
        {
            if (PlayerPrefs_CUSTOM_HasKeyDelegate == null)
                PlayerPrefs_CUSTOM_HasKeyDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1604]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_key = key)
                ret = PlayerPrefs_CUSTOM_HasKeyDelegate((int)param_key);
            return ret;
        }
        /// <summary>
        /// path is pinned on slot 1605. The characters are passed as stored in the managed string,
        /// with no conversion to another encoding.
        /// </summary>
        public unsafe static bool File_CUSTOM_Exists(string path)
        {
            if (File_CUSTOM_ExistsDelegate == null)
                File_CUSTOM_ExistsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1605]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_path = path)
                ret = File_CUSTOM_ExistsDelegate((int)param_path);
            return ret;
        }
        /// <summary>
        /// Slot 1606 is the last D_29_delegateType wrapper, and path is pinned just as in the File
        /// wrapper above.
        /// </summary>
        public unsafe static bool Directory_CUSTOM_Exists(string path)
        {
            if (Directory_CUSTOM_ExistsDelegate == null)
                Directory_CUSTOM_ExistsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1606]), typeof(D_29_delegateType));
            bool ret;
            fixed(char* param_path = path)
                ret = Directory_CUSTOM_ExistsDelegate((int)param_path);
            return ret;
        }
        /// <summary>
        /// Setters use a D_30_delegateType delegate that takes the handle first and then
        /// paramValue. A null self still makes the call, with handle 0, so no managed exception is
        /// raised for null.
        /// </summary>
        public unsafe static void Rigidbody_Set_Custom_PropUseGravity(object self, bool paramValue)
        {
            if (Rigidbody_Set_Custom_PropUseGravityDelegate == null)
                Rigidbody_Set_Custom_PropUseGravityDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1607]), typeof(D_30_delegateType));
            // Any result from the delegate is discarded, so this method gives the caller no status
            // back.
            Rigidbody_Set_Custom_PropUseGravityDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Slot 1608 uses the same handle-then-bool order as the other Rigidbody setters.
        /// </summary>
        public unsafe static void Rigidbody_Set_Custom_PropIsKinematic(object self, bool paramValue)
        {
            if (Rigidbody_Set_Custom_PropIsKinematicDelegate == null)
                Rigidbody_Set_Custom_PropIsKinematicDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1608]), typeof(D_30_delegateType));
            Rigidbody_Set_Custom_PropIsKinematicDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Slot 1609 follows the same pattern. self must be a UnityEngine.Object or null, or the
        /// cast throws before the call.
        /// </summary>
        public unsafe static void Rigidbody_Set_Custom_PropFreezeRotation(object self, bool paramValue)
        {
            if (Rigidbody_Set_Custom_PropFreezeRotationDelegate == null)
                Rigidbody_Set_Custom_PropFreezeRotationDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1609]), typeof(D_30_delegateType));
            Rigidbody_Set_Custom_PropFreezeRotationDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Slot 1610 follows the same pattern, and paramValue is passed through unchanged.
        /// </summary>
        public unsafe static void Rigidbody_Set_Custom_PropDetectCollisions(object self, bool paramValue)
        {
            if (Rigidbody_Set_Custom_PropDetectCollisionsDelegate == null)
                Rigidbody_Set_Custom_PropDetectCollisionsDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1610]), typeof(D_30_delegateType));
            Rigidbody_Set_Custom_PropDetectCollisionsDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Slot 1611 is the last slot used here, ending the consecutive run that started at 1564.
        /// </summary>
        public unsafe static void Rigidbody_Set_Custom_PropUseConeFriction(object self, bool paramValue)
        {
            if (Rigidbody_Set_Custom_PropUseConeFrictionDelegate == null)
                Rigidbody_Set_Custom_PropUseConeFrictionDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((long*)funcPointers[1611]), typeof(D_30_delegateType));
            Rigidbody_Set_Custom_PropUseConeFrictionDelegate(self == null ? (int)0 : (int)((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
    }
}
