/*
 * Forwards a fixed set of engine calls to native functions whose addresses sit in the funcPointers
 * table, one 8-byte slot per call. Each public method owns one static delegate field. On first use
 * the method reads its slot, wraps the address with Marshal.GetDelegateForFunctionPointer, stores
 * the delegate, and every later call reuses it. Fifty of the methods take no arguments and return
 * the native bool unchanged. The other three pass arguments: an engine object becomes its
 * m_CachedPtr (or 0 for null), a string is pinned, and an array is routed through
 * WinRTBridge.GCHandledObjects.ArrayToGCHandle. No method here checks that the table has been
 * filled before it reads from it.
 */
namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Delegate cache for the Camera setter. It stays null until the first call loads slot
        /// 2145. D_45_delegateType is shared with File_CUSTOM_WriteAllBytes, so both native targets
        /// are invoked with the same two-argument shape: a pointer-like value first and the
        /// ArrayToGCHandle result second.
        /// </summary>
        static D_45_delegateType Camera_Set_Custom_PropLayerCullDistancesDelegate;
        /// <summary>
        /// Filled from slot 2146 on the first write; a null here only means the slot has not been
        /// read yet.
        /// </summary>
        static D_45_delegateType File_CUSTOM_WriteAllBytesDelegate;
        /// <summary>
        /// The only field of D_46_delegateType. Its single caller passes an object pointer, a bool
        /// and a float in that order.
        /// </summary>
        static D_46_delegateType SkinnedCloth_CUSTOM_SetEnabledFadingDelegate;
        /// <summary>
        /// From here down, each field is a D_47_delegateType that is invoked with no arguments and
        /// whose result is returned directly from a bool method. The fields map to slots 2148
        /// through 2197 in declaration order.
        /// </summary>
        static D_47_delegateType Physics2D_Get_Custom_PropRaycastsHitTriggersDelegate;
        static D_47_delegateType AudioListener_Get_Custom_PropPauseDelegate;
        /// <summary>
        /// The twelve SystemInfo fields from here through the vibration one take consecutive slots
        /// 2150 to 2161.
        /// </summary>
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsShadowsDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsRenderTexturesDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsRenderToCubemapDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsImageEffectsDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupports3DTexturesDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsComputeShadersDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsInstancingDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsVertexProgramsDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsAccelerometerDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsGyroscopeDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsLocationServiceDelegate;
        static D_47_delegateType SystemInfo_Get_Custom_PropSupportsVibrationDelegate;
        /// <summary>
        /// The three Profiler fields use slots 2162, 2163 and 2164.
        /// </summary>
        static D_47_delegateType Profiler_Get_Custom_PropSupportedDelegate;
        static D_47_delegateType Profiler_Get_Custom_PropEnableBinaryLogDelegate;
        static D_47_delegateType Profiler_Get_Custom_PropEnabledDelegate;
        static D_47_delegateType RenderSettings_Get_Custom_PropFogDelegate;
        static D_47_delegateType QualitySettings_Get_Custom_PropSoftVegetationDelegate;
        /// <summary>
        /// The seven Screen fields run from slot 2167 to slot 2173.
        /// </summary>
        static D_47_delegateType Screen_Get_Custom_PropShowCursorDelegate;
        static D_47_delegateType Screen_Get_Custom_PropLockCursorDelegate;
        static D_47_delegateType Screen_Get_Custom_PropFullScreenDelegate;
        static D_47_delegateType Screen_Get_Custom_PropAutorotateToPortraitDelegate;
        static D_47_delegateType Screen_Get_Custom_PropAutorotateToPortraitUpsideDownDelegate;
        static D_47_delegateType Screen_Get_Custom_PropAutorotateToLandscapeLeftDelegate;
        static D_47_delegateType Screen_Get_Custom_PropAutorotateToLandscapeRightDelegate;
        static D_47_delegateType GL_Get_Custom_PropWireframeDelegate;
        static D_47_delegateType GL_Get_Custom_PropSRGBWriteDelegate;
        static D_47_delegateType RenderTexture_Get_Custom_PropEnabledDelegate;
        static D_47_delegateType GUI_Get_Custom_PropChangedDelegate;
        static D_47_delegateType GUI_Get_Custom_PropEnabledDelegate;
        static D_47_delegateType GUI_Get_Custom_PropUsePageScrollbarsDelegate;
        static D_47_delegateType GUIUtility_Get_Custom_PropMouseUsedDelegate;
        static D_47_delegateType GUIUtility_Get_Custom_PropHasModalWindowDelegate;
        static D_47_delegateType GUIUtility_Get_Custom_PropTextFieldInputDelegate;
        static D_47_delegateType GUIClip_Get_Custom_PropEnabledDelegate;
        static D_47_delegateType Handheld_Get_Custom_PropUse32BitDisplayBufferDelegate;
        static D_47_delegateType TouchScreenKeyboard_Get_Custom_PropHideInputDelegate;
        static D_47_delegateType TouchScreenKeyboard_Get_Custom_PropVisibleDelegate;
        static D_47_delegateType ProceduralMaterial_Get_Custom_PropIsSupportedDelegate;
        /// <summary>
        /// Named like an action rather than a property read, yet it shares the no-argument
        /// D_47_delegateType with the getters around it, and its bool result is passed straight
        /// back.
        /// </summary>
        static D_47_delegateType Caching_CUSTOM_CleanCacheDelegate;
        static D_47_delegateType Caching_Get_Custom_PropEnabledDelegate;
        static D_47_delegateType Caching_Get_Custom_PropReadyDelegate;
        /// <summary>
        /// The seven Application fields close the block, occupying slots 2191 to 2197.
        /// </summary>
        static D_47_delegateType Application_Get_Custom_PropIsLoadingLevelDelegate;
        static D_47_delegateType Application_Get_Custom_PropIsPlayingDelegate;
        static D_47_delegateType Application_Get_Custom_PropIsEditorDelegate;
        static D_47_delegateType Application_Get_Custom_PropIsWebPlayerDelegate;
        static D_47_delegateType Application_Get_Custom_PropRunInBackgroundDelegate;
        static D_47_delegateType Application_CUSTOM_HasProLicenseDelegate;
        static D_47_delegateType Application_CUSTOM_HasAdvancedLicenseDelegate;

        /// <summary>
        /// Passes self's native pointer and the converted paramValue array to the function in slot
        /// 2145. Nothing is returned, and no value is kept on the managed side.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropLayerCullDistances(object self, object paramValue)
        {
            // Lazy load. Slot 2145 lies 2145 * 8 = 17160 bytes past funcPointers, and the 8 bytes
            // there are read as a long, wrapped in an IntPtr and turned into a delegate. If that
            // long is zero, GetDelegateForFunctionPointer throws ArgumentNullException, the field
            // stays null, and the next call reads the slot again.
            if (Camera_Set_Custom_PropLayerCullDistancesDelegate == null)
                Camera_Set_Custom_PropLayerCullDistancesDelegate =
                            (D_45_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2145) * 8)), typeof(D_45_delegateType));
            // A null self sends 0 in place of a native pointer. A non-null self that is not a
            // UnityEngine.Object makes the cast throw InvalidCastException before any native code
            // runs. paramValue goes through ArrayToGCHandle on every call, and its result is
            // handed on without being stored here.
            Camera_Set_Custom_PropLayerCullDistancesDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, WinRTBridge.GCHandledObjects.ArrayToGCHandle(paramValue));
        }
        /// <summary>
        /// Sends a path string and a byte array to the function in slot 2146.
        /// </summary>
        public static unsafe void File_CUSTOM_WriteAllBytes(string path, object bytes)
        {
            // Slot 2146 begins at byte 17168 of the table, directly after the 8 bytes used by the
            // Camera setter.
            if (File_CUSTOM_WriteAllBytesDelegate == null)
                File_CUSTOM_WriteAllBytesDelegate =
                            (D_45_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2146) * 8)), typeof(D_45_delegateType));
            // fixed pins path so the garbage collector cannot move its characters while native
            // code reads them. The pin ends when the statement finishes, so the native side may
            // use the pointer only during this call. A null path yields a null pointer, which
            // arrives as 0. The pointer is cast to int, and bytes is converted only after the pin
            // is taken, because arguments are evaluated left to right.
            fixed (char* __pathFixedPtr = path)
                File_CUSTOM_WriteAllBytesDelegate((int)__pathFixedPtr, WinRTBridge.GCHandledObjects.ArrayToGCHandle(bytes));
        }
        /// <summary>
        /// Hands self's pointer, an on/off flag and a fade time to slot 2147. The float is not
        /// range-checked here, so a negative or NaN interpolationTime reaches native code exactly
        /// as given.
        /// </summary>
        public static unsafe void SkinnedCloth_CUSTOM_SetEnabledFading(object self, bool enabled, float interpolationTime)
        {
            // Slot 2147, at byte offset 17176, is read once into the file's only D_46_delegateType
            // field.
            if (SkinnedCloth_CUSTOM_SetEnabledFadingDelegate == null)
                SkinnedCloth_CUSTOM_SetEnabledFadingDelegate =
                            (D_46_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2147) * 8)), typeof(D_46_delegateType));
            // Same self handling as the Camera setter: null becomes 0, and anything other than a
            // UnityEngine.Object throws on the cast.
            SkinnedCloth_CUSTOM_SetEnabledFadingDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, enabled, interpolationTime);
        }
        public static unsafe bool Physics2D_Get_Custom_PropRaycastsHitTriggers()
        {
            // Slot 2148, offset 17184. Only the delegate is cached, never the bool, so each call
            // asks native code afresh.
            if (Physics2D_Get_Custom_PropRaycastsHitTriggersDelegate == null)
                Physics2D_Get_Custom_PropRaycastsHitTriggersDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2148) * 8)), typeof(D_47_delegateType));
            // A value changed on the native side between two calls shows up on the second call,
            // because nothing is memoised here.
            return Physics2D_Get_Custom_PropRaycastsHitTriggersDelegate();
        }
        public static unsafe bool AudioListener_Get_Custom_PropPause()
        {
            // Slot 2149 sits at byte 17192. The index alone decides which native function runs;
            // the method's name plays no part in the lookup.
            if (AudioListener_Get_Custom_PropPauseDelegate == null)
                AudioListener_Get_Custom_PropPauseDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2149) * 8)), typeof(D_47_delegateType));
            // Returns whatever the native function reports, with no default and no fallback if it
            // fails.
            return AudioListener_Get_Custom_PropPauseDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsShadows()
        {
            // Slot 2150, offset 2150 * 8 = 17200. This is the first of the twelve SystemInfo
            // readers, which use consecutive slots.
            if (SystemInfo_Get_Custom_PropSupportsShadowsDelegate == null)
                SystemInfo_Get_Custom_PropSupportsShadowsDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2150) * 8)), typeof(D_47_delegateType));
            // Each SystemInfo reader follows this pattern: no arguments, one native call per
            // invocation, and the bool is returned unchanged.
            return SystemInfo_Get_Custom_PropSupportsShadowsDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsRenderTextures()
        {
            // Slot 2151 at byte 17208. No lock guards this null check, so two threads making the
            // first call together can each build a delegate from the same slot. Both wrap the same
            // address, and whichever assignment happens last is the one kept.
            if (SystemInfo_Get_Custom_PropSupportsRenderTexturesDelegate == null)
                SystemInfo_Get_Custom_PropSupportsRenderTexturesDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2151) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsRenderTexturesDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsRenderToCubemap()
        {
            // Slot 2152, offset 17216. Once set, the field is never reset, so a later change to
            // this table slot is not picked up.
            if (SystemInfo_Get_Custom_PropSupportsRenderToCubemapDelegate == null)
                SystemInfo_Get_Custom_PropSupportsRenderToCubemapDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2152) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsRenderToCubemapDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsImageEffects()
        {
            // Slot 2153, at byte 17224, wrapped once and cast to D_47_delegateType.
            if (SystemInfo_Get_Custom_PropSupportsImageEffectsDelegate == null)
                SystemInfo_Get_Custom_PropSupportsImageEffectsDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2153) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsImageEffectsDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupports3DTextures()
        {
            // Slot 2154 at byte 17232. The cast after GetDelegateForFunctionPointer cannot fail,
            // because the requested type is the same D_47_delegateType.
            if (SystemInfo_Get_Custom_PropSupports3DTexturesDelegate == null)
                SystemInfo_Get_Custom_PropSupports3DTexturesDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2154) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupports3DTexturesDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsComputeShaders()
        {
            // Slot 2155, offset 17240.
            if (SystemInfo_Get_Custom_PropSupportsComputeShadersDelegate == null)
                SystemInfo_Get_Custom_PropSupportsComputeShadersDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2155) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsComputeShadersDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsInstancing()
        {
            // Slot 2156, offset 17248. Changing the 2156 here would wire this method to a
            // different native function without any compile-time error.
            if (SystemInfo_Get_Custom_PropSupportsInstancingDelegate == null)
                SystemInfo_Get_Custom_PropSupportsInstancingDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2156) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsInstancingDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsVertexPrograms()
        {
            // Slot 2157 lies 17256 bytes into the table.
            if (SystemInfo_Get_Custom_PropSupportsVertexProgramsDelegate == null)
                SystemInfo_Get_Custom_PropSupportsVertexProgramsDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2157) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsVertexProgramsDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsAccelerometer()
        {
            // Slot 2158, offset 17264.
            if (SystemInfo_Get_Custom_PropSupportsAccelerometerDelegate == null)
                SystemInfo_Get_Custom_PropSupportsAccelerometerDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2158) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsAccelerometerDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsGyroscope()
        {
            // Slot 2159, byte 17272.
            if (SystemInfo_Get_Custom_PropSupportsGyroscopeDelegate == null)
                SystemInfo_Get_Custom_PropSupportsGyroscopeDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2159) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsGyroscopeDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsLocationService()
        {
            // Slot 2160, offset 17280.
            if (SystemInfo_Get_Custom_PropSupportsLocationServiceDelegate == null)
                SystemInfo_Get_Custom_PropSupportsLocationServiceDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2160) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsLocationServiceDelegate();
        }
        public static unsafe bool SystemInfo_Get_Custom_PropSupportsVibration()
        {
            // Slot 2161 at byte 17288 is the last of the SystemInfo run; the Profiler reads start
            // at the next index.
            if (SystemInfo_Get_Custom_PropSupportsVibrationDelegate == null)
                SystemInfo_Get_Custom_PropSupportsVibrationDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2161) * 8)), typeof(D_47_delegateType));
            return SystemInfo_Get_Custom_PropSupportsVibrationDelegate();
        }
        public static unsafe bool Profiler_Get_Custom_PropSupported()
        {
            // Slot 2162, offset 17296. This is the first of three Profiler reads in consecutive
            // slots.
            if (Profiler_Get_Custom_PropSupportedDelegate == null)
                Profiler_Get_Custom_PropSupportedDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2162) * 8)), typeof(D_47_delegateType));
            return Profiler_Get_Custom_PropSupportedDelegate();
        }
        public static unsafe bool Profiler_Get_Custom_PropEnableBinaryLog()
        {
            // Slot 2163 at byte 17304.
            if (Profiler_Get_Custom_PropEnableBinaryLogDelegate == null)
                Profiler_Get_Custom_PropEnableBinaryLogDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2163) * 8)), typeof(D_47_delegateType));
            return Profiler_Get_Custom_PropEnableBinaryLogDelegate();
        }
        public static unsafe bool Profiler_Get_Custom_PropEnabled()
        {
            // Slot 2164, offset 17312.
            if (Profiler_Get_Custom_PropEnabledDelegate == null)
                Profiler_Get_Custom_PropEnabledDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2164) * 8)), typeof(D_47_delegateType));
            return Profiler_Get_Custom_PropEnabledDelegate();
        }
        public static unsafe bool RenderSettings_Get_Custom_PropFog()
        {
            // Slot 2165, byte 17320. It is read the same way as the SystemInfo queries, with a
            // single bool returned and no arguments.
            if (RenderSettings_Get_Custom_PropFogDelegate == null)
                RenderSettings_Get_Custom_PropFogDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2165) * 8)), typeof(D_47_delegateType));
            return RenderSettings_Get_Custom_PropFogDelegate();
        }
        public static unsafe bool QualitySettings_Get_Custom_PropSoftVegetation()
        {
            // Slot 2166 at byte 17328.
            if (QualitySettings_Get_Custom_PropSoftVegetationDelegate == null)
                QualitySettings_Get_Custom_PropSoftVegetationDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2166) * 8)), typeof(D_47_delegateType));
            return QualitySettings_Get_Custom_PropSoftVegetationDelegate();
        }
        public static unsafe bool Screen_Get_Custom_PropShowCursor()
        {
            // Slot 2167, offset 17336. This is the first of seven Screen reads, which run through
            // slot 2173.
            if (Screen_Get_Custom_PropShowCursorDelegate == null)
                Screen_Get_Custom_PropShowCursorDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2167) * 8)), typeof(D_47_delegateType));
            return Screen_Get_Custom_PropShowCursorDelegate();
        }
        public static unsafe bool Screen_Get_Custom_PropLockCursor()
        {
            // Slot 2168 at byte 17344.
            if (Screen_Get_Custom_PropLockCursorDelegate == null)
                Screen_Get_Custom_PropLockCursorDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2168) * 8)), typeof(D_47_delegateType));
            return Screen_Get_Custom_PropLockCursorDelegate();
        }
        public static unsafe bool Screen_Get_Custom_PropFullScreen()
        {
            // Slot 2169, offset 17352.
            if (Screen_Get_Custom_PropFullScreenDelegate == null)
                Screen_Get_Custom_PropFullScreenDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2169) * 8)), typeof(D_47_delegateType));
            return Screen_Get_Custom_PropFullScreenDelegate();
        }
        public static unsafe bool Screen_Get_Custom_PropAutorotateToPortrait()
        {
            // Slot 2170 at byte 17360.
            if (Screen_Get_Custom_PropAutorotateToPortraitDelegate == null)
                Screen_Get_Custom_PropAutorotateToPortraitDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2170) * 8)), typeof(D_47_delegateType));
            return Screen_Get_Custom_PropAutorotateToPortraitDelegate();
        }
        public static unsafe bool Screen_Get_Custom_PropAutorotateToPortraitUpsideDown()
        {
            // Slot 2171, offset 17368.
            if (Screen_Get_Custom_PropAutorotateToPortraitUpsideDownDelegate == null)
                Screen_Get_Custom_PropAutorotateToPortraitUpsideDownDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2171) * 8)), typeof(D_47_delegateType));
            return Screen_Get_Custom_PropAutorotateToPortraitUpsideDownDelegate();
        }
        public static unsafe bool Screen_Get_Custom_PropAutorotateToLandscapeLeft()
        {
            // Slot 2172 at byte 17376.
            if (Screen_Get_Custom_PropAutorotateToLandscapeLeftDelegate == null)
                Screen_Get_Custom_PropAutorotateToLandscapeLeftDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2172) * 8)), typeof(D_47_delegateType));
            return Screen_Get_Custom_PropAutorotateToLandscapeLeftDelegate();
        }
        public static unsafe bool Screen_Get_Custom_PropAutorotateToLandscapeRight()
        {
            // Slot 2173, offset 17384, closes the Screen run.
            if (Screen_Get_Custom_PropAutorotateToLandscapeRightDelegate == null)
                Screen_Get_Custom_PropAutorotateToLandscapeRightDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2173) * 8)), typeof(D_47_delegateType));
            return Screen_Get_Custom_PropAutorotateToLandscapeRightDelegate();
        }
        public static unsafe bool GL_Get_Custom_PropWireframe()
        {
            // Slot 2174 at byte 17392.
            if (GL_Get_Custom_PropWireframeDelegate == null)
                GL_Get_Custom_PropWireframeDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2174) * 8)), typeof(D_47_delegateType));
            return GL_Get_Custom_PropWireframeDelegate();
        }
        public static unsafe bool GL_Get_Custom_PropSRGBWrite()
        {
            // Slot 2175, offset 17400.
            if (GL_Get_Custom_PropSRGBWriteDelegate == null)
                GL_Get_Custom_PropSRGBWriteDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2175) * 8)), typeof(D_47_delegateType));
            return GL_Get_Custom_PropSRGBWriteDelegate();
        }
        public static unsafe bool RenderTexture_Get_Custom_PropEnabled()
        {
            // Slot 2176 at byte 17408.
            if (RenderTexture_Get_Custom_PropEnabledDelegate == null)
                RenderTexture_Get_Custom_PropEnabledDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2176) * 8)), typeof(D_47_delegateType));
            return RenderTexture_Get_Custom_PropEnabledDelegate();
        }
        public static unsafe bool GUI_Get_Custom_PropChanged()
        {
            // Slot 2177, offset 17416. The native answer is fetched on each call, so reading it
            // twice can give two different results if native state changes between the calls.
            if (GUI_Get_Custom_PropChangedDelegate == null)
                GUI_Get_Custom_PropChangedDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2177) * 8)), typeof(D_47_delegateType));
            return GUI_Get_Custom_PropChangedDelegate();
        }
        public static unsafe bool GUI_Get_Custom_PropEnabled()
        {
            // Slot 2178 at byte 17424.
            if (GUI_Get_Custom_PropEnabledDelegate == null)
                GUI_Get_Custom_PropEnabledDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2178) * 8)), typeof(D_47_delegateType));
            return GUI_Get_Custom_PropEnabledDelegate();
        }
        public static unsafe bool GUI_Get_Custom_PropUsePageScrollbars()
        {
            // Slot 2179, offset 17432.
            if (GUI_Get_Custom_PropUsePageScrollbarsDelegate == null)
                GUI_Get_Custom_PropUsePageScrollbarsDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2179) * 8)), typeof(D_47_delegateType));
            return GUI_Get_Custom_PropUsePageScrollbarsDelegate();
        }
        public static unsafe bool GUIUtility_Get_Custom_PropMouseUsed()
        {
            // Slot 2180 at byte 17440.
            if (GUIUtility_Get_Custom_PropMouseUsedDelegate == null)
                GUIUtility_Get_Custom_PropMouseUsedDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2180) * 8)), typeof(D_47_delegateType));
            return GUIUtility_Get_Custom_PropMouseUsedDelegate();
        }
        public static unsafe bool GUIUtility_Get_Custom_PropHasModalWindow()
        {
            // Slot 2181, offset 17448.
            if (GUIUtility_Get_Custom_PropHasModalWindowDelegate == null)
                GUIUtility_Get_Custom_PropHasModalWindowDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2181) * 8)), typeof(D_47_delegateType));
            return GUIUtility_Get_Custom_PropHasModalWindowDelegate();
        }
        public static unsafe bool GUIUtility_Get_Custom_PropTextFieldInput()
        {
            // Slot 2182 at byte 17456.
            if (GUIUtility_Get_Custom_PropTextFieldInputDelegate == null)
                GUIUtility_Get_Custom_PropTextFieldInputDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2182) * 8)), typeof(D_47_delegateType));
            return GUIUtility_Get_Custom_PropTextFieldInputDelegate();
        }
        public static unsafe bool GUIClip_Get_Custom_PropEnabled()
        {
            // Slot 2183, offset 17464.
            if (GUIClip_Get_Custom_PropEnabledDelegate == null)
                GUIClip_Get_Custom_PropEnabledDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2183) * 8)), typeof(D_47_delegateType));
            return GUIClip_Get_Custom_PropEnabledDelegate();
        }
        public static unsafe bool Handheld_Get_Custom_PropUse32BitDisplayBuffer()
        {
            // Slot 2184 at byte 17472.
            if (Handheld_Get_Custom_PropUse32BitDisplayBufferDelegate == null)
                Handheld_Get_Custom_PropUse32BitDisplayBufferDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2184) * 8)), typeof(D_47_delegateType));
            return Handheld_Get_Custom_PropUse32BitDisplayBufferDelegate();
        }
        public static unsafe bool TouchScreenKeyboard_Get_Custom_PropHideInput()
        {
            // Slot 2185, offset 17480.
            if (TouchScreenKeyboard_Get_Custom_PropHideInputDelegate == null)
                TouchScreenKeyboard_Get_Custom_PropHideInputDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2185) * 8)), typeof(D_47_delegateType));
            return TouchScreenKeyboard_Get_Custom_PropHideInputDelegate();
        }
        public static unsafe bool TouchScreenKeyboard_Get_Custom_PropVisible()
        {
            // Slot 2186 at byte 17488.
            if (TouchScreenKeyboard_Get_Custom_PropVisibleDelegate == null)
                TouchScreenKeyboard_Get_Custom_PropVisibleDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2186) * 8)), typeof(D_47_delegateType));
            return TouchScreenKeyboard_Get_Custom_PropVisibleDelegate();
        }
        public static unsafe bool ProceduralMaterial_Get_Custom_PropIsSupported()
        {
            // Slot 2187, offset 17496.
            if (ProceduralMaterial_Get_Custom_PropIsSupportedDelegate == null)
                ProceduralMaterial_Get_Custom_PropIsSupportedDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2187) * 8)), typeof(D_47_delegateType));
            return ProceduralMaterial_Get_Custom_PropIsSupportedDelegate();
        }
        public static unsafe bool Caching_CUSTOM_CleanCache()
        {
            // Slot 2188 at byte 17504. Calling this method runs the native function every time. If
            // that function has effects, they repeat on each call, because only the delegate is
            // cached.
            if (Caching_CUSTOM_CleanCacheDelegate == null)
                Caching_CUSTOM_CleanCacheDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2188) * 8)), typeof(D_47_delegateType));
            // The bool from native code is returned without interpretation. This wrapper neither
            // throws on false nor retries.
            return Caching_CUSTOM_CleanCacheDelegate();
        }
        public static unsafe bool Caching_Get_Custom_PropEnabled()
        {
            // Slot 2189, offset 17512.
            if (Caching_Get_Custom_PropEnabledDelegate == null)
                Caching_Get_Custom_PropEnabledDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2189) * 8)), typeof(D_47_delegateType));
            return Caching_Get_Custom_PropEnabledDelegate();
        }
        public static unsafe bool Caching_Get_Custom_PropReady()
        {
            // Slot 2190 at byte 17520.
            if (Caching_Get_Custom_PropReadyDelegate == null)
                Caching_Get_Custom_PropReadyDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2190) * 8)), typeof(D_47_delegateType));
            return Caching_Get_Custom_PropReadyDelegate();
        }
        public static unsafe bool Application_Get_Custom_PropIsLoadingLevel()
        {
            // Slot 2191, offset 17528. This is the first of seven Application reads, which run
            // through slot 2197.
            if (Application_Get_Custom_PropIsLoadingLevelDelegate == null)
                Application_Get_Custom_PropIsLoadingLevelDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2191) * 8)), typeof(D_47_delegateType));
            return Application_Get_Custom_PropIsLoadingLevelDelegate();
        }
        public static unsafe bool Application_Get_Custom_PropIsPlaying()
        {
            // Slot 2192 at byte 17536.
            if (Application_Get_Custom_PropIsPlayingDelegate == null)
                Application_Get_Custom_PropIsPlayingDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2192) * 8)), typeof(D_47_delegateType));
            return Application_Get_Custom_PropIsPlayingDelegate();
        }
        public static unsafe bool Application_Get_Custom_PropIsEditor()
        {
            // Slot 2193, offset 17544.
            if (Application_Get_Custom_PropIsEditorDelegate == null)
                Application_Get_Custom_PropIsEditorDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2193) * 8)), typeof(D_47_delegateType));
            return Application_Get_Custom_PropIsEditorDelegate();
        }
        public static unsafe bool Application_Get_Custom_PropIsWebPlayer()
        {
            // Slot 2194 at byte 17552.
            if (Application_Get_Custom_PropIsWebPlayerDelegate == null)
                Application_Get_Custom_PropIsWebPlayerDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2194) * 8)), typeof(D_47_delegateType));
            return Application_Get_Custom_PropIsWebPlayerDelegate();
        }
        public static unsafe bool Application_Get_Custom_PropRunInBackground()
        {
            // Slot 2195, offset 17560.
            if (Application_Get_Custom_PropRunInBackgroundDelegate == null)
                Application_Get_Custom_PropRunInBackgroundDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2195) * 8)), typeof(D_47_delegateType));
            return Application_Get_Custom_PropRunInBackgroundDelegate();
        }
        public static unsafe bool Application_CUSTOM_HasProLicense()
        {
            // Slot 2196 at byte 17568. The result comes solely from the native function; nothing
            // is computed or checked on the managed side.
            if (Application_CUSTOM_HasProLicenseDelegate == null)
                Application_CUSTOM_HasProLicenseDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2196) * 8)), typeof(D_47_delegateType));
            return Application_CUSTOM_HasProLicenseDelegate();
        }
        public static unsafe bool Application_CUSTOM_HasAdvancedLicense()
        {
            // Slot 2197, offset 2197 * 8 = 17576, is the highest index in this set. The table must
            // hold at least 2198 entries for this read to stay within it.
            if (Application_CUSTOM_HasAdvancedLicenseDelegate == null)
                Application_CUSTOM_HasAdvancedLicenseDelegate =
                            (D_47_delegateType)System.Runtime.InteropServices.
                            Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)
                                ((byte*)(funcPointers) + (2197) * 8)), typeof(D_47_delegateType));
            // Returned as-is, like every parameterless read above.
            return Application_CUSTOM_HasAdvancedLicenseDelegate();
        }
    }
}
