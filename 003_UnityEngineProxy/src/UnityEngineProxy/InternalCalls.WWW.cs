/*
 * Routes managed calls into native engine functions whose addresses arrive as a table of 64-bit
 * pointers. SetupDelegates must run first: it checks that the table holds exactly 2725 entries and
 * stores it in funcPointers, which every wrapper below dereferences. Each wrapper owns one fixed
 * slot of that table. On its first call it turns the address in that slot into a typed delegate
 * and caches it in a static field for later calls. Objects cross the boundary as GC handles and
 * strings as pinned character pointers; results come back as bools, as objects with an
 * empty-string fallback, or as handles converted back into objects.
 */
namespace UnityEngineProxy
{
    using System;
    using System.Runtime.InteropServices;

    using UnityEngineDelegates;

    using WinRTBridge;

    public static partial class InternalCalls
    {
        /// <summary>
        /// Cached delegates, one per wrapper below. Each is null until its wrapper first runs and
        /// is then reused. Declaration order matches the slot numbers 0 to 45 that the wrappers
        /// read, so WWW_CUSTOM_WWWDelegate uses slot 0 and
        /// Collider_Get_Custom_PropSharedMaterialDelegate uses slot 45.
        /// </summary>
        static D_0_delegateType WWW_CUSTOM_WWWDelegate;
        static D_1_delegateType WWW_CUSTOM_DestroyWWWDelegate;
        /// <summary>
        /// The setter caches share one delegate type because every setter invokes it with the same
        /// pair of arguments: a GC handle for the target and a single bool value.
        /// </summary>
        static D_1_delegateType Collider_Set_Custom_PropEnabledDelegate;
        static D_1_delegateType Collider_Set_Custom_PropIsTriggerDelegate;
        static D_1_delegateType Collider2D_Set_Custom_PropIsTriggerDelegate;
        static D_1_delegateType AnimationState_Set_Custom_PropEnabledDelegate;
        static D_1_delegateType TouchScreenKeyboard_Set_Custom_PropActiveDelegate;
        static D_1_delegateType GUIStyle_Set_Custom_PropWordWrapDelegate;
        static D_1_delegateType GUIStyle_Set_Custom_PropStretchWidthDelegate;
        static D_1_delegateType GUIStyle_Set_Custom_PropStretchHeightDelegate;
        static D_1_delegateType GUIStyle_Set_Custom_PropRichTextDelegate;
        static D_1_delegateType AsyncOperation_Set_Custom_PropAllowSceneActivationDelegate;
        static D_1_delegateType Compass_Set_Custom_PropEnabledDelegate;
        /// <summary>
        /// Only InitWWW uses this delegate type. It is invoked with a handle, a string pointer cast
        /// to int, and two handles produced by ArrayToGCHandle.
        /// </summary>
        static D_2_delegateType WWW_CUSTOM_InitWWWDelegate;
        /// <summary>
        /// Caches of this type are invoked with one handle, and their result is returned directly
        /// as the wrapper's bool, with no conversion.
        /// </summary>
        static D_3_delegateType WWW_CUSTOM_enforceWebSecurityRestrictionsDelegate;
        static D_3_delegateType WWW_Get_Custom_PropIsDoneDelegate;
        static D_3_delegateType Collider_Get_Custom_PropEnabledDelegate;
        static D_3_delegateType Collider_Get_Custom_PropIsTriggerDelegate;
        static D_3_delegateType Collider2D_Get_Custom_PropIsTriggerDelegate;
        static D_3_delegateType AnimationState_Get_Custom_PropEnabledDelegate;
        static D_3_delegateType TouchScreenKeyboard_Get_Custom_PropActiveDelegate;
        static D_3_delegateType TouchScreenKeyboard_Get_Custom_PropDoneDelegate;
        static D_3_delegateType TouchScreenKeyboard_Get_Custom_PropWasCanceledDelegate;
        static D_3_delegateType GUIStyle_Get_Custom_PropWordWrapDelegate;
        static D_3_delegateType GUIStyle_Get_Custom_PropStretchWidthDelegate;
        static D_3_delegateType GUIStyle_Get_Custom_PropStretchHeightDelegate;
        static D_3_delegateType GUIStyle_Get_Custom_PropRichTextDelegate;
        static D_3_delegateType AsyncOperation_Get_Custom_PropIsDoneDelegate;
        static D_3_delegateType AsyncOperation_Get_Custom_PropAllowSceneActivationDelegate;
        static D_3_delegateType LocationService_Get_Custom_PropIsEnabledByUserDelegate;
        static D_3_delegateType Compass_Get_Custom_PropEnabledDelegate;
        /// <summary>
        /// Results from caches of this type are passed back as object, with a null result replaced
        /// by an empty string before returning.
        /// </summary>
        static D_4_delegateType WWW_Get_Custom_PropResponseHeadersStringDelegate;
        static D_4_delegateType WWW_Get_Custom_PropUrlDelegate;
        static D_4_delegateType AnimationEvent_Get_Custom_PropDataDelegate;
        static D_4_delegateType AnimationEvent_Get_Custom_PropStringParameterDelegate;
        static D_4_delegateType AnimationEvent_Get_Custom_PropFunctionNameDelegate;
        static D_4_delegateType AnimationState_Get_Custom_PropNameDelegate;
        static D_4_delegateType TouchScreenKeyboard_Get_Custom_PropTextDelegate;
        static D_4_delegateType GUIStyle_Get_Custom_PropNameDelegate;
        static D_4_delegateType Event_Get_Custom_PropCommandNameDelegate;
        /// <summary>
        /// Results from caches of this type are handed to GCHandledObjects to be turned back into
        /// managed objects before the wrapper returns them.
        /// </summary>
        static D_5_delegateType WWW_Get_Custom_PropBytesDelegate;
        static D_5_delegateType WWW_Get_Custom_PropMovieDelegate;
        static D_5_delegateType WWW_Get_Custom_PropAssetBundleDelegate;
        static D_5_delegateType Collider_Get_Custom_PropAttachedRigidbodyDelegate;
        static D_5_delegateType Collider_Get_Custom_PropMaterialDelegate;
        static D_5_delegateType Collider_Get_Custom_PropSharedMaterialDelegate;

        /// <summary>
        /// Returns a constant false on every call. The wrappers in this class reach native code
        /// through delegates built from raw addresses, not through extern declarations.
        /// </summary>
        public static bool IsPlatformInvokeSupported()
        {
            return false;
        }

        /// <summary>
        /// Start of the unmanaged address table, read as consecutive 8-byte entries. It stays null
        /// until SetupDelegates assigns it. A wrapper reads entry n as *(funcPointers + n), so
        /// entry 3 lies 24 bytes past the start.
        /// </summary>
        internal static unsafe long* funcPointers;

        /// <summary>
        /// Must complete before any wrapper below is called, because each wrapper dereferences
        /// funcPointers on its first use. If the count check fails, it throws before the
        /// assignment, leaving funcPointers as it was.
        /// </summary>
        public static unsafe void SetupDelegates()
        {
            int actualFuncCount = FunctionDefsDictionary.GetPointersCount();

            // The reported count is compared with a fixed expected value. Any other count, larger
            // or smaller, raises the exception, because the slot numbers hard-coded in the
            // wrappers assume this exact table layout.
            if (actualFuncCount != 2725)
            {
                throw new Exception("Function pointer mismatch !!!!");
            }

            // Only the table's address is stored here. The individual entries are read later and
            // lazily, one slot per wrapper, the first time that wrapper runs.
            funcPointers = UnityEngineDelegates.FunctionDefsDictionary.GetPointers();
        }

        /// <summary>
        /// Forwards self, url, version and crc to the native function in slot 0. Self is sent as a
        /// GC handle and url as a pinned character pointer; version and crc keep their own types.
        /// </summary>
        public static unsafe void WWW_CUSTOM_WWW(object self, string url, int version, uint crc)
        {
            // Lazy lookup: the delegate is built only when the cache is still null and is reused
            // afterwards, so later calls skip Marshal entirely. This is the first point where
            // funcPointers is read, which is why SetupDelegates has to run earlier.
            if (WWW_CUSTOM_WWWDelegate == null)
            {
                // Slot 0 is the first 8-byte entry. Its value is wrapped in an IntPtr, and Marshal
                // builds a delegate of the D_0 type around it. That delegate type has to match the
                // native function's signature for the call below to pass its arguments correctly.
                WWW_CUSTOM_WWWDelegate = (UnityEngineProxy.InternalCalls.D_0_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 0)), typeof(UnityEngineProxy.InternalCalls.D_0_delegateType));
            }

            // fixed pins the string so the garbage collector cannot move its characters while
            // native code reads them. The pointer is valid only inside this block, so the native
            // side must not keep it after returning. A null url gives a null pointer here.
            fixed (char* urlPtr = url)
            {
                // The character pointer travels as an int argument. The casts on version and crc
                // do not change their types, so both values reach native code unchanged.
                WWW_CUSTOM_WWWDelegate(GCHandledObjects.ObjectToGCHandle(self), (int)urlPtr, (int)version, (uint)crc);
            }
        }

        /// <summary>
        /// Forwards self's handle and the cancel flag to slot 1, the entry 8 bytes past the start
        /// of the table. Nothing is returned to the caller.
        /// </summary>
        public static unsafe void WWW_CUSTOM_DestroyWWW(object self, bool cancel)
        {
            if (WWW_CUSTOM_DestroyWWWDelegate == null)
            {
                // Same lazy pattern as slot 0, but with the D_1 type that the bool setters below
                // also use, since the argument shape is the same handle-plus-bool pair.
                WWW_CUSTOM_DestroyWWWDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 1)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            WWW_CUSTOM_DestroyWWWDelegate(GCHandledObjects.ObjectToGCHandle(self), cancel);
        }

        /// <summary>
        /// Start of the property setters, which take consecutive slots 2 through 12 in declaration
        /// order. Each resolves its slot once, then passes self's handle and the new bool value
        /// through, returning nothing.
        /// </summary>
        public static unsafe void Collider_Set_Custom_PropEnabled(object self, bool paramValue)
        {
            if (Collider_Set_Custom_PropEnabledDelegate == null)
            {
                // Slot 2, the 16-byte offset into the table. This is the first slot used by a
                // plain property setter.
                Collider_Set_Custom_PropEnabledDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 2)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            Collider_Set_Custom_PropEnabledDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Slot 3. This follows the same handle-plus-bool shape as the previous setter, differing
        /// only in the table entry it resolves.
        /// </summary>
        public static unsafe void Collider_Set_Custom_PropIsTrigger(object self, bool paramValue)
        {
            if (Collider_Set_Custom_PropIsTriggerDelegate == null)
            {
                Collider_Set_Custom_PropIsTriggerDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 3)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            Collider_Set_Custom_PropIsTriggerDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Collider2D has its own slot 4, separate from the 3D collider's IsTrigger slot 3. The two
        /// delegates share the D_1 type but point at different native entries.
        /// </summary>
        public static unsafe void Collider2D_Set_Custom_PropIsTrigger(object self, bool paramValue)
        {
            if (Collider2D_Set_Custom_PropIsTriggerDelegate == null)
            {
                Collider2D_Set_Custom_PropIsTriggerDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 4)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            Collider2D_Set_Custom_PropIsTriggerDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Slot 5. The bool is forwarded as given; no check against the current value is made on
        /// this side.
        /// </summary>
        public static unsafe void AnimationState_Set_Custom_PropEnabled(object self, bool paramValue)
        {
            if (AnimationState_Set_Custom_PropEnabledDelegate == null)
            {
                AnimationState_Set_Custom_PropEnabledDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 5)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            AnimationState_Set_Custom_PropEnabledDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Slot 6. As with every setter here, the delegate is created on first use and kept for the
        /// lifetime of the static class.
        /// </summary>
        public static unsafe void TouchScreenKeyboard_Set_Custom_PropActive(object self, bool paramValue)
        {
            if (TouchScreenKeyboard_Set_Custom_PropActiveDelegate == null)
            {
                TouchScreenKeyboard_Set_Custom_PropActiveDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 6)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            TouchScreenKeyboard_Set_Custom_PropActiveDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// The four GUIStyle setters take slots 7 through 10, in the order word wrap, stretch
        /// width, stretch height, rich text.
        /// </summary>
        public static unsafe void GUIStyle_Set_Custom_PropWordWrap(object self, bool paramValue)
        {
            if (GUIStyle_Set_Custom_PropWordWrapDelegate == null)
            {
                GUIStyle_Set_Custom_PropWordWrapDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 7)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            GUIStyle_Set_Custom_PropWordWrapDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        public static unsafe void GUIStyle_Set_Custom_PropStretchWidth(object self, bool paramValue)
        {
            if (GUIStyle_Set_Custom_PropStretchWidthDelegate == null)
            {
                GUIStyle_Set_Custom_PropStretchWidthDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 8)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            GUIStyle_Set_Custom_PropStretchWidthDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        public static unsafe void GUIStyle_Set_Custom_PropStretchHeight(object self, bool paramValue)
        {
            if (GUIStyle_Set_Custom_PropStretchHeightDelegate == null)
            {
                GUIStyle_Set_Custom_PropStretchHeightDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 9)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            GUIStyle_Set_Custom_PropStretchHeightDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        public static unsafe void GUIStyle_Set_Custom_PropRichText(object self, bool paramValue)
        {
            if (GUIStyle_Set_Custom_PropRichTextDelegate == null)
            {
                GUIStyle_Set_Custom_PropRichTextDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 10)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            GUIStyle_Set_Custom_PropRichTextDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Slot 11. The same handle-plus-bool pattern applies, with paramValue passed through
        /// unchanged.
        /// </summary>
        public static unsafe void AsyncOperation_Set_Custom_PropAllowSceneActivation(object self, bool paramValue)
        {
            if (AsyncOperation_Set_Custom_PropAllowSceneActivationDelegate == null)
            {
                AsyncOperation_Set_Custom_PropAllowSceneActivationDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 11)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            AsyncOperation_Set_Custom_PropAllowSceneActivationDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Slot 12, the last setter slot. The next wrapper switches to a different delegate type at
        /// slot 13.
        /// </summary>
        public static unsafe void Compass_Set_Custom_PropEnabled(object self, bool paramValue)
        {
            if (Compass_Set_Custom_PropEnabledDelegate == null)
            {
                Compass_Set_Custom_PropEnabledDelegate = (UnityEngineProxy.InternalCalls.D_1_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 12)), typeof(UnityEngineProxy.InternalCalls.D_1_delegateType));
            }

            Compass_Set_Custom_PropEnabledDelegate(GCHandledObjects.ObjectToGCHandle(self), paramValue);
        }

        /// <summary>
        /// Forwards a URL, post data and headers to slot 13. postData and iHeaders go through
        /// ArrayToGCHandle, while self goes through ObjectToGCHandle as in the other wrappers.
        /// </summary>
        public static unsafe void WWW_CUSTOM_InitWWW(object self, string url, object postData, object iHeaders)
        {
            if (WWW_CUSTOM_InitWWWDelegate == null)
            {
                WWW_CUSTOM_InitWWWDelegate = (UnityEngineProxy.InternalCalls.D_2_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 13)), typeof(UnityEngineProxy.InternalCalls.D_2_delegateType));
            }

            // As in WWW_CUSTOM_WWW, the URL pointer is valid only inside this fixed block. The
            // block encloses the whole native call, so the characters stay pinned until it
            // returns.
            fixed (char* urlPtr = url)
            {
                WWW_CUSTOM_InitWWWDelegate(GCHandledObjects.ObjectToGCHandle(self), (int)urlPtr, GCHandledObjects.ArrayToGCHandle(postData), GCHandledObjects.ArrayToGCHandle(iHeaders));
            }
        }

        /// <summary>
        /// First of the bool getters, which take slots 14 through 30. Each passes only self's
        /// handle and returns the native result as is.
        /// </summary>
        public static unsafe bool WWW_CUSTOM_enforceWebSecurityRestrictions(object self)
        {
            if (WWW_CUSTOM_enforceWebSecurityRestrictionsDelegate == null)
            {
                WWW_CUSTOM_enforceWebSecurityRestrictionsDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 14)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return WWW_CUSTOM_enforceWebSecurityRestrictionsDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Slot 15. Only the delegate is cached; the value itself is not, so every call crosses
        /// into native code again and reflects the current native state.
        /// </summary>
        public static unsafe bool WWW_Get_Custom_PropIsDone(object self)
        {
            if (WWW_Get_Custom_PropIsDoneDelegate == null)
            {
                WWW_Get_Custom_PropIsDoneDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 15)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return WWW_Get_Custom_PropIsDoneDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Collider getters use slots 16 and 17. These are distinct entries from the matching
        /// setters at slots 2 and 3, even though the property names pair up.
        /// </summary>
        public static unsafe bool Collider_Get_Custom_PropEnabled(object self)
        {
            if (Collider_Get_Custom_PropEnabledDelegate == null)
            {
                Collider_Get_Custom_PropEnabledDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 16)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return Collider_Get_Custom_PropEnabledDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        public static unsafe bool Collider_Get_Custom_PropIsTrigger(object self)
        {
            if (Collider_Get_Custom_PropIsTriggerDelegate == null)
            {
                Collider_Get_Custom_PropIsTriggerDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 17)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return Collider_Get_Custom_PropIsTriggerDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Slot 18 is the 2D collider's IsTrigger getter. It is resolved independently of the 3D
        /// collider's slot 17.
        /// </summary>
        public static unsafe bool Collider2D_Get_Custom_PropIsTrigger(object self)
        {
            if (Collider2D_Get_Custom_PropIsTriggerDelegate == null)
            {
                Collider2D_Get_Custom_PropIsTriggerDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 18)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return Collider2D_Get_Custom_PropIsTriggerDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        public static unsafe bool AnimationState_Get_Custom_PropEnabled(object self)
        {
            if (AnimationState_Get_Custom_PropEnabledDelegate == null)
            {
                AnimationState_Get_Custom_PropEnabledDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 19)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return AnimationState_Get_Custom_PropEnabledDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// The three TouchScreenKeyboard getters take slots 20, 21 and 22. Each is queried
        /// separately, so reading two of them takes two native calls.
        /// </summary>
        public static unsafe bool TouchScreenKeyboard_Get_Custom_PropActive(object self)
        {
            if (TouchScreenKeyboard_Get_Custom_PropActiveDelegate == null)
            {
                TouchScreenKeyboard_Get_Custom_PropActiveDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 20)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return TouchScreenKeyboard_Get_Custom_PropActiveDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        public static unsafe bool TouchScreenKeyboard_Get_Custom_PropDone(object self)
        {
            if (TouchScreenKeyboard_Get_Custom_PropDoneDelegate == null)
            {
                TouchScreenKeyboard_Get_Custom_PropDoneDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 21)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return TouchScreenKeyboard_Get_Custom_PropDoneDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        public static unsafe bool TouchScreenKeyboard_Get_Custom_PropWasCanceled(object self)
        {
            if (TouchScreenKeyboard_Get_Custom_PropWasCanceledDelegate == null)
            {
                TouchScreenKeyboard_Get_Custom_PropWasCanceledDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 22)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return TouchScreenKeyboard_Get_Custom_PropWasCanceledDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// The GUIStyle getters take slots 23 through 26, mirroring the order of the GUIStyle
        /// setters at slots 7 through 10.
        /// </summary>
        public static unsafe bool GUIStyle_Get_Custom_PropWordWrap(object self)
        {
            if (GUIStyle_Get_Custom_PropWordWrapDelegate == null)
            {
                GUIStyle_Get_Custom_PropWordWrapDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 23)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return GUIStyle_Get_Custom_PropWordWrapDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        public static unsafe bool GUIStyle_Get_Custom_PropStretchWidth(object self)
        {
            if (GUIStyle_Get_Custom_PropStretchWidthDelegate == null)
            {
                GUIStyle_Get_Custom_PropStretchWidthDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 24)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return GUIStyle_Get_Custom_PropStretchWidthDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        public static unsafe bool GUIStyle_Get_Custom_PropStretchHeight(object self)
        {
            if (GUIStyle_Get_Custom_PropStretchHeightDelegate == null)
            {
                GUIStyle_Get_Custom_PropStretchHeightDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 25)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return GUIStyle_Get_Custom_PropStretchHeightDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        public static unsafe bool GUIStyle_Get_Custom_PropRichText(object self)
        {
            if (GUIStyle_Get_Custom_PropRichTextDelegate == null)
            {
                GUIStyle_Get_Custom_PropRichTextDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 26)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return GUIStyle_Get_Custom_PropRichTextDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// AsyncOperation getters use slots 27 and 28. Slot 28 reads the same property that the
        /// setter at slot 11 writes.
        /// </summary>
        public static unsafe bool AsyncOperation_Get_Custom_PropIsDone(object self)
        {
            if (AsyncOperation_Get_Custom_PropIsDoneDelegate == null)
            {
                AsyncOperation_Get_Custom_PropIsDoneDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 27)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return AsyncOperation_Get_Custom_PropIsDoneDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        public static unsafe bool AsyncOperation_Get_Custom_PropAllowSceneActivation(object self)
        {
            if (AsyncOperation_Get_Custom_PropAllowSceneActivationDelegate == null)
            {
                AsyncOperation_Get_Custom_PropAllowSceneActivationDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 28)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return AsyncOperation_Get_Custom_PropAllowSceneActivationDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Slot 29. Like the other bool getters, it returns whatever the native function reports,
        /// with no fallback.
        /// </summary>
        public static unsafe bool LocationService_Get_Custom_PropIsEnabledByUser(object self)
        {
            if (LocationService_Get_Custom_PropIsEnabledByUserDelegate == null)
            {
                LocationService_Get_Custom_PropIsEnabledByUserDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 29)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return LocationService_Get_Custom_PropIsEnabledByUserDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// Slot 30, the last bool getter. The next wrapper moves on to the object-returning
        /// delegate type.
        /// </summary>
        public static unsafe bool Compass_Get_Custom_PropEnabled(object self)
        {
            if (Compass_Get_Custom_PropEnabledDelegate == null)
            {
                Compass_Get_Custom_PropEnabledDelegate = (UnityEngineProxy.InternalCalls.D_3_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 30)), typeof(UnityEngineProxy.InternalCalls.D_3_delegateType));
            }

            return Compass_Get_Custom_PropEnabledDelegate(GCHandledObjects.ObjectToGCHandle(self));
        }

        /// <summary>
        /// First of the object getters, which take slots 31 through 39. The native result comes
        /// back as an object, and a null result is swapped for an empty string, so these wrappers
        /// never return null.
        /// </summary>
        public static unsafe object WWW_Get_Custom_PropResponseHeadersString(object self)
        {
            if (WWW_Get_Custom_PropResponseHeadersStringDelegate == null)
            {
                WWW_Get_Custom_PropResponseHeadersStringDelegate = (UnityEngineProxy.InternalCalls.D_4_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 31)), typeof(UnityEngineProxy.InternalCalls.D_4_delegateType));
            }

            object ret = WWW_Get_Custom_PropResponseHeadersStringDelegate(GCHandledObjects.ObjectToGCHandle(self));

            // Example: if the native call yields null, the caller receives an empty string; if it
            // yields any non-null object, that same object is returned unchanged.
            if (ret != null)
            {
                return ret;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Slot 32. This has the same null-to-empty-string fallback as slot 31.
        /// </summary>
        public static unsafe object WWW_Get_Custom_PropUrl(object self)
        {
            if (WWW_Get_Custom_PropUrlDelegate == null)
            {
                WWW_Get_Custom_PropUrlDelegate = (UnityEngineProxy.InternalCalls.D_4_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 32)), typeof(UnityEngineProxy.InternalCalls.D_4_delegateType));
            }

            object ret = WWW_Get_Custom_PropUrlDelegate(GCHandledObjects.ObjectToGCHandle(self));

            if (ret != null)
            {
                return ret;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The same fallback applies to Data even though it is returned as object: a null result
        /// comes back as an empty string, so a caller cannot tell a null value from an empty one.
        /// </summary>
        public static unsafe object AnimationEvent_Get_Custom_PropData(object self)
        {
            if (AnimationEvent_Get_Custom_PropDataDelegate == null)
            {
                AnimationEvent_Get_Custom_PropDataDelegate = (UnityEngineProxy.InternalCalls.D_4_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 33)), typeof(UnityEngineProxy.InternalCalls.D_4_delegateType));
            }

            object ret = AnimationEvent_Get_Custom_PropDataDelegate(GCHandledObjects.ObjectToGCHandle(self));

            if (ret != null)
            {
                return ret;
            }
            else
            {
                return "";
            }
        }

        public static unsafe object AnimationEvent_Get_Custom_PropStringParameter(object self)
        {
            if (AnimationEvent_Get_Custom_PropStringParameterDelegate == null)
            {
                AnimationEvent_Get_Custom_PropStringParameterDelegate = (UnityEngineProxy.InternalCalls.D_4_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 34)), typeof(UnityEngineProxy.InternalCalls.D_4_delegateType));
            }

            object ret = AnimationEvent_Get_Custom_PropStringParameterDelegate(GCHandledObjects.ObjectToGCHandle(self));

            if (ret != null)
            {
                return ret;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Slot 35. Like the other object getters, it does not cache the value between calls and
        /// does one native call per read.
        /// </summary>
        public static unsafe object AnimationEvent_Get_Custom_PropFunctionName(object self)
        {
            if (AnimationEvent_Get_Custom_PropFunctionNameDelegate == null)
            {
                AnimationEvent_Get_Custom_PropFunctionNameDelegate = (UnityEngineProxy.InternalCalls.D_4_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 35)), typeof(UnityEngineProxy.InternalCalls.D_4_delegateType));
            }

            object ret = AnimationEvent_Get_Custom_PropFunctionNameDelegate(GCHandledObjects.ObjectToGCHandle(self));

            if (ret != null)
            {
                return ret;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Slot 36. With the fallback, reading the name never yields null, even if the native side
        /// has no value to report.
        /// </summary>
        public static unsafe object AnimationState_Get_Custom_PropName(object self)
        {
            if (AnimationState_Get_Custom_PropNameDelegate == null)
            {
                AnimationState_Get_Custom_PropNameDelegate = (UnityEngineProxy.InternalCalls.D_4_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 36)), typeof(UnityEngineProxy.InternalCalls.D_4_delegateType));
            }

            object ret = AnimationState_Get_Custom_PropNameDelegate(GCHandledObjects.ObjectToGCHandle(self));

            if (ret != null)
            {
                return ret;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Slot 37. A null native result becomes an empty string rather than null.
        /// </summary>
        public static unsafe object TouchScreenKeyboard_Get_Custom_PropText(object self)
        {
            if (TouchScreenKeyboard_Get_Custom_PropTextDelegate == null)
            {
                TouchScreenKeyboard_Get_Custom_PropTextDelegate = (UnityEngineProxy.InternalCalls.D_4_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 37)), typeof(UnityEngineProxy.InternalCalls.D_4_delegateType));
            }

            object ret = TouchScreenKeyboard_Get_Custom_PropTextDelegate(GCHandledObjects.ObjectToGCHandle(self));

            if (ret != null)
            {
                return ret;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Slot 38. This uses the same D_4 pattern and empty-string substitution as the getters
        /// above.
        /// </summary>
        public static unsafe object GUIStyle_Get_Custom_PropName(object self)
        {
            if (GUIStyle_Get_Custom_PropNameDelegate == null)
            {
                GUIStyle_Get_Custom_PropNameDelegate = (UnityEngineProxy.InternalCalls.D_4_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 38)), typeof(UnityEngineProxy.InternalCalls.D_4_delegateType));
            }

            object ret = GUIStyle_Get_Custom_PropNameDelegate(GCHandledObjects.ObjectToGCHandle(self));

            if (ret != null)
            {
                return ret;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Slot 39, the last of the empty-string getters. From slot 40 on, results are converted
        /// back through GCHandledObjects instead.
        /// </summary>
        public static unsafe object Event_Get_Custom_PropCommandName(object self)
        {
            if (Event_Get_Custom_PropCommandNameDelegate == null)
            {
                Event_Get_Custom_PropCommandNameDelegate = (UnityEngineProxy.InternalCalls.D_4_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 39)), typeof(UnityEngineProxy.InternalCalls.D_4_delegateType));
            }

            object ret = Event_Get_Custom_PropCommandNameDelegate(GCHandledObjects.ObjectToGCHandle(self));

            if (ret != null)
            {
                return ret;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// First of the handle-returning getters, which take slots 40 through 45. The native result
        /// is passed to GCHandledObjects for conversion. This is the only one of them that uses
        /// GCHandleToPinnedArrayObject; the other five use GCHandleToObject.
        /// </summary>
        public static unsafe object WWW_Get_Custom_PropBytes(object self)
        {
            if (WWW_Get_Custom_PropBytesDelegate == null)
            {
                WWW_Get_Custom_PropBytesDelegate = (UnityEngineProxy.InternalCalls.D_5_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 40)), typeof(UnityEngineProxy.InternalCalls.D_5_delegateType));
            }

            return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(WWW_Get_Custom_PropBytesDelegate(GCHandledObjects.ObjectToGCHandle(self)));
        }

        /// <summary>
        /// Slot 41. The result goes through GCHandleToObject, and no empty-string substitution is
        /// applied, unlike slots 31 through 39.
        /// </summary>
        public static unsafe object WWW_Get_Custom_PropMovie(object self)
        {
            if (WWW_Get_Custom_PropMovieDelegate == null)
            {
                WWW_Get_Custom_PropMovieDelegate = (UnityEngineProxy.InternalCalls.D_5_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 41)), typeof(UnityEngineProxy.InternalCalls.D_5_delegateType));
            }

            return WinRTBridge.GCHandledObjects.GCHandleToObject(WWW_Get_Custom_PropMovieDelegate(GCHandledObjects.ObjectToGCHandle(self)));
        }

        /// <summary>
        /// Slot 42. This follows the same conversion path as slot 41.
        /// </summary>
        public static unsafe object WWW_Get_Custom_PropAssetBundle(object self)
        {
            if (WWW_Get_Custom_PropAssetBundleDelegate == null)
            {
                WWW_Get_Custom_PropAssetBundleDelegate = (UnityEngineProxy.InternalCalls.D_5_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 42)), typeof(UnityEngineProxy.InternalCalls.D_5_delegateType));
            }

            return WinRTBridge.GCHandledObjects.GCHandleToObject(WWW_Get_Custom_PropAssetBundleDelegate(GCHandledObjects.ObjectToGCHandle(self)));
        }

        /// <summary>
        /// The collider object getters take slots 43 through 45, in the order attached rigidbody,
        /// material, shared material.
        /// </summary>
        public static unsafe object Collider_Get_Custom_PropAttachedRigidbody(object self)
        {
            if (Collider_Get_Custom_PropAttachedRigidbodyDelegate == null)
            {
                Collider_Get_Custom_PropAttachedRigidbodyDelegate = (UnityEngineProxy.InternalCalls.D_5_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 43)), typeof(UnityEngineProxy.InternalCalls.D_5_delegateType));
            }

            return WinRTBridge.GCHandledObjects.GCHandleToObject(Collider_Get_Custom_PropAttachedRigidbodyDelegate(GCHandledObjects.ObjectToGCHandle(self)));
        }

        /// <summary>
        /// Slot 44. Material and shared material are read from separate native entries, so each
        /// needs its own call.
        /// </summary>
        public static unsafe object Collider_Get_Custom_PropMaterial(object self)
        {
            if (Collider_Get_Custom_PropMaterialDelegate == null)
            {
                Collider_Get_Custom_PropMaterialDelegate = (UnityEngineProxy.InternalCalls.D_5_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 44)), typeof(UnityEngineProxy.InternalCalls.D_5_delegateType));
            }

            return WinRTBridge.GCHandledObjects.GCHandleToObject(Collider_Get_Custom_PropMaterialDelegate(GCHandledObjects.ObjectToGCHandle(self)));
        }

        /// <summary>
        /// Slot 45, the highest slot read by these wrappers. SetupDelegates checks for a table of
        /// 2725 entries, so this index stays well inside it.
        /// </summary>
        public static unsafe object Collider_Get_Custom_PropSharedMaterial(object self)
        {
            if (Collider_Get_Custom_PropSharedMaterialDelegate == null)
            {
                Collider_Get_Custom_PropSharedMaterialDelegate = (UnityEngineProxy.InternalCalls.D_5_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)funcPointers + 45)), typeof(UnityEngineProxy.InternalCalls.D_5_delegateType));
            }

            return WinRTBridge.GCHandledObjects.GCHandleToObject(Collider_Get_Custom_PropSharedMaterialDelegate(GCHandledObjects.ObjectToGCHandle(self)));
        }
    }
}
