/*
 * Binds managed static methods to native functions whose addresses sit in the shared funcPointers
 * table at slots 2198 through 2248. Each method turns its slot into a typed delegate with
 * Marshal.GetDelegateForFunctionPointer on its first call. It caches that delegate in its own
 * static field and then invokes it with its arguments passed straight through. The parameterless
 * bool getters use D_47_delegateType, the single-bool setters use D_48_delegateType, and the two
 * Physics2D linecast entries use D_49_delegateType and D_50_delegateType; only LinecastAll
 * converts its native result, through GCHandledObjects. The funcPointers table is the only shared
 * input and must be filled before any method here first runs, because a cached delegate is never
 * rebuilt.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngineDelegates;
using WinRTBridge;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Cache fields, one per native entry, start null and are filled by their matching method
        /// on first use; once a field is non-null the conversion from funcPointers is not repeated.
        /// The sixteen D_47_delegateType fields from here down back the parameterless bool getters,
        /// which draw on slots 2198 to 2213 in the same order as the fields are declared.
        /// </summary>
        static D_47_delegateType Application_Get_Custom_PropWebSecurityEnabledDelegate;
        static D_47_delegateType Application_Get_Custom_PropGenuineDelegate;
        static D_47_delegateType Application_Get_Custom_PropGenuineCheckAvailableDelegate;
        static D_47_delegateType Debug_Get_Custom_PropDeveloperConsoleVisibleDelegate;
        static D_47_delegateType Debug_Get_Custom_PropIsDebugBuildDelegate;
        static D_47_delegateType Input_Get_Custom_PropCompensateSensorsDelegate;
        static D_47_delegateType Input_Get_Custom_PropIsGyroAvailableDelegate;
        static D_47_delegateType Input_Get_Custom_PropMousePresentDelegate;
        static D_47_delegateType Input_Get_Custom_PropSimulateMouseWithTouchesDelegate;
        static D_47_delegateType Input_Get_Custom_PropAnyKeyDelegate;
        static D_47_delegateType Input_Get_Custom_PropAnyKeyDownDelegate;
        static D_47_delegateType Input_Get_Custom_PropEatKeyPressOnTextFieldFocusDelegate;
        static D_47_delegateType Input_Get_Custom_PropMultiTouchEnabledDelegate;
        static D_47_delegateType Input_Get_Custom_PropImeIsSelectedDelegate;
        static D_47_delegateType SerializedStateReader_CUSTOM_INTERNAL_ReadBooleanDelegate;
        static D_47_delegateType LicenseInformation_Get_Custom_PropIsOnAppTrialDelegate;
        /// <summary>
        /// The thirty-three D_48_delegateType fields from here back the methods that pass a single
        /// bool into native code, covering slots 2214 to 2246 in declaration order; the count
        /// checks out as 2214 plus 32 equals 2246.
        /// </summary>
        static D_48_delegateType Physics2D_Set_Custom_PropRaycastsHitTriggersDelegate;
        static D_48_delegateType AudioListener_Set_Custom_PropPauseDelegate;
        static D_48_delegateType Profiler_Set_Custom_PropEnableBinaryLogDelegate;
        static D_48_delegateType Profiler_Set_Custom_PropEnabledDelegate;
        static D_48_delegateType RenderSettings_Set_Custom_PropFogDelegate;
        static D_48_delegateType QualitySettings_CUSTOM_IncreaseLevelDelegate;
        static D_48_delegateType QualitySettings_CUSTOM_DecreaseLevelDelegate;
        static D_48_delegateType QualitySettings_Set_Custom_PropSoftVegetationDelegate;
        static D_48_delegateType Screen_Set_Custom_PropShowCursorDelegate;
        static D_48_delegateType Screen_Set_Custom_PropLockCursorDelegate;
        static D_48_delegateType Screen_Set_Custom_PropFullScreenDelegate;
        static D_48_delegateType Screen_Set_Custom_PropAutorotateToPortraitDelegate;
        static D_48_delegateType Screen_Set_Custom_PropAutorotateToPortraitUpsideDownDelegate;
        static D_48_delegateType Screen_Set_Custom_PropAutorotateToLandscapeLeftDelegate;
        static D_48_delegateType Screen_Set_Custom_PropAutorotateToLandscapeRightDelegate;
        static D_48_delegateType GL_Set_Custom_PropWireframeDelegate;
        static D_48_delegateType GL_Set_Custom_PropSRGBWriteDelegate;
        static D_48_delegateType GL_CUSTOM_SetRevertBackfacingDelegate;
        static D_48_delegateType RenderTexture_Set_Custom_PropEnabledDelegate;
        static D_48_delegateType GUI_Set_Custom_PropChangedDelegate;
        static D_48_delegateType GUI_Set_Custom_PropEnabledDelegate;
        static D_48_delegateType GUIUtility_CUSTOM_SetDidGUIWindowsEatLastEventDelegate;
        static D_48_delegateType GUIUtility_Set_Custom_PropMouseUsedDelegate;
        static D_48_delegateType GUIUtility_Set_Custom_PropTextFieldInputDelegate;
        static D_48_delegateType Handheld_Set_Custom_PropUse32BitDisplayBufferDelegate;
        static D_48_delegateType TouchScreenKeyboard_Set_Custom_PropHideInputDelegate;
        static D_48_delegateType Caching_Set_Custom_PropEnabledDelegate;
        static D_48_delegateType Application_Set_Custom_PropRunInBackgroundDelegate;
        static D_48_delegateType Debug_Set_Custom_PropDeveloperConsoleVisibleDelegate;
        static D_48_delegateType Input_Set_Custom_PropCompensateSensorsDelegate;
        static D_48_delegateType Input_Set_Custom_PropSimulateMouseWithTouchesDelegate;
        static D_48_delegateType Input_Set_Custom_PropEatKeyPressOnTextFieldFocusDelegate;
        static D_48_delegateType Input_Set_Custom_PropMultiTouchEnabledDelegate;
        /// <summary>
        /// Backs the six-argument Physics2D call at slot 2247; it needs its own delegate type
        /// because its int and float parameters fit neither bool signature.
        /// </summary>
        static D_49_delegateType Physics2D_CUSTOM_INTERNAL_CALL_Internal_LinecastDelegate;
        /// <summary>
        /// Backs the five-argument Physics2D call at slot 2248, the highest slot this class reads.
        /// </summary>
        static D_50_delegateType Physics2D_CUSTOM_INTERNAL_CALL_LinecastAllDelegate;

        /// <summary>
        /// Returns whatever the native getter at slot 2198 reports. The first call converts the
        /// address and stores the delegate; later calls skip the conversion and invoke the cached
        /// delegate, so a change to funcPointers[2198] after that first call is never seen.
        /// </summary>
        public static unsafe bool Application_Get_Custom_PropWebSecurityEnabled()
        {
            // The slot must already hold the function's address when this check first fails, since
            // the value read at that moment is what gets cached for the rest of the run.
            if (Application_Get_Custom_PropWebSecurityEnabledDelegate == null)
            {
                // Marshal.GetDelegateForFunctionPointer wraps the raw address in a managed
                // delegate of the requested type; the cast is needed because that call returns a
                // plain Delegate.
                Application_Get_Custom_PropWebSecurityEnabledDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2198]), typeof(D_47_delegateType));
            }
            // If creating the delegate had thrown, the field would still be null here, so the next
            // call would retry the conversion rather than use a half-set cache.
            return Application_Get_Custom_PropWebSecurityEnabledDelegate();
        }
        /// <summary>
        /// Reads slot 2199. Each getter's slot is 2198 plus its position in the field list,
        /// counting from zero, so this second entry lands on 2199.
        /// </summary>
        public static unsafe bool Application_Get_Custom_PropGenuine()
        {
            if (Application_Get_Custom_PropGenuineDelegate == null)
            {
                // The index is a literal in code, so rebinding this getter to another slot means
                // editing this number and nothing else.
                Application_Get_Custom_PropGenuineDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2199]), typeof(D_47_delegateType));
            }
            return Application_Get_Custom_PropGenuineDelegate();
        }
        /// <summary>
        /// Reads slot 2200 through its own cached delegate; it shares no field with the
        /// neighbouring getters, so clearing one cache would not affect the others.
        /// </summary>
        public static unsafe bool Application_Get_Custom_PropGenuineCheckAvailable()
        {
            if (Application_Get_Custom_PropGenuineCheckAvailableDelegate == null)
            {
                Application_Get_Custom_PropGenuineCheckAvailableDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2200]), typeof(D_47_delegateType));
            }
            return Application_Get_Custom_PropGenuineCheckAvailableDelegate();
        }
        /// <summary>
        /// Getter at slot 2201; the setter of the same name further down is bound to slot 2242
        /// through a separate field, so reading and writing go to two distinct native entries.
        /// </summary>
        public static unsafe bool Debug_Get_Custom_PropDeveloperConsoleVisible()
        {
            if (Debug_Get_Custom_PropDeveloperConsoleVisibleDelegate == null)
            {
                Debug_Get_Custom_PropDeveloperConsoleVisibleDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2201]), typeof(D_47_delegateType));
            }
            return Debug_Get_Custom_PropDeveloperConsoleVisibleDelegate();
        }
        /// <summary>
        /// Reads slot 2202 and returns the native answer unchanged; there is no try or catch, so an
        /// exception raised while creating or invoking the delegate reaches the caller directly.
        /// </summary>
        public static unsafe bool Debug_Get_Custom_PropIsDebugBuild()
        {
            if (Debug_Get_Custom_PropIsDebugBuildDelegate == null)
            {
                Debug_Get_Custom_PropIsDebugBuildDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2202]), typeof(D_47_delegateType));
            }
            return Debug_Get_Custom_PropIsDebugBuildDelegate();
        }
        /// <summary>
        /// Getter at slot 2203, whose setter uses slot 2243. The gap of 40 between them comes only
        /// from their positions in the declaration order, not from a fixed rule linking paired
        /// members.
        /// </summary>
        public static unsafe bool Input_Get_Custom_PropCompensateSensors()
        {
            if (Input_Get_Custom_PropCompensateSensorsDelegate == null)
            {
                Input_Get_Custom_PropCompensateSensorsDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2203]), typeof(D_47_delegateType));
            }
            return Input_Get_Custom_PropCompensateSensorsDelegate();
        }
        /// <summary>
        /// Slot 2204. Like every getter here it takes no arguments, so the delegate call passes
        /// nothing and the bool it returns is the whole result.
        /// </summary>
        public static unsafe bool Input_Get_Custom_PropIsGyroAvailable()
        {
            if (Input_Get_Custom_PropIsGyroAvailableDelegate == null)
            {
                Input_Get_Custom_PropIsGyroAvailableDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2204]), typeof(D_47_delegateType));
            }
            return Input_Get_Custom_PropIsGyroAvailableDelegate();
        }
        /// <summary>
        /// Slot 2205. The delegate is created only when this method is first reached, so a getter
        /// that is never called never reads its slot.
        /// </summary>
        public static unsafe bool Input_Get_Custom_PropMousePresent()
        {
            if (Input_Get_Custom_PropMousePresentDelegate == null)
            {
                Input_Get_Custom_PropMousePresentDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2205]), typeof(D_47_delegateType));
            }
            return Input_Get_Custom_PropMousePresentDelegate();
        }
        /// <summary>
        /// Getter at slot 2206, paired with the setter at 2244. The value read here comes from
        /// native code, not from anything this class kept from an earlier set call.
        /// </summary>
        public static unsafe bool Input_Get_Custom_PropSimulateMouseWithTouches()
        {
            if (Input_Get_Custom_PropSimulateMouseWithTouchesDelegate == null)
            {
                Input_Get_Custom_PropSimulateMouseWithTouchesDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2206]), typeof(D_47_delegateType));
            }
            return Input_Get_Custom_PropSimulateMouseWithTouchesDelegate();
        }
        /// <summary>
        /// Slot 2207. Repeated calls reuse the one cached delegate, so after the first call each
        /// call costs one null check plus the native invocation.
        /// </summary>
        public static unsafe bool Input_Get_Custom_PropAnyKey()
        {
            if (Input_Get_Custom_PropAnyKeyDelegate == null)
            {
                Input_Get_Custom_PropAnyKeyDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2207]), typeof(D_47_delegateType));
            }
            return Input_Get_Custom_PropAnyKeyDelegate();
        }
        /// <summary>
        /// Slot 2208, with the same create-once behaviour; nothing in this class ties it to the
        /// getter above, so the two are bound and called independently.
        /// </summary>
        public static unsafe bool Input_Get_Custom_PropAnyKeyDown()
        {
            if (Input_Get_Custom_PropAnyKeyDownDelegate == null)
            {
                Input_Get_Custom_PropAnyKeyDownDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2208]), typeof(D_47_delegateType));
            }
            return Input_Get_Custom_PropAnyKeyDownDelegate();
        }
        /// <summary>
        /// Getter at slot 2209; its setter sits at slot 2245 with a separate cache field.
        /// </summary>
        public static unsafe bool Input_Get_Custom_PropEatKeyPressOnTextFieldFocus()
        {
            if (Input_Get_Custom_PropEatKeyPressOnTextFieldFocusDelegate == null)
            {
                Input_Get_Custom_PropEatKeyPressOnTextFieldFocusDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2209]), typeof(D_47_delegateType));
            }
            return Input_Get_Custom_PropEatKeyPressOnTextFieldFocusDelegate();
        }
        /// <summary>
        /// Slot 2210, read back for the value the setter at slot 2246 writes. The gap here is 36,
        /// against 40 for the sensor pair, which shows that pair spacing follows declaration order
        /// only.
        /// </summary>
        public static unsafe bool Input_Get_Custom_PropMultiTouchEnabled()
        {
            if (Input_Get_Custom_PropMultiTouchEnabledDelegate == null)
            {
                Input_Get_Custom_PropMultiTouchEnabledDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2210]), typeof(D_47_delegateType));
            }
            return Input_Get_Custom_PropMultiTouchEnabledDelegate();
        }
        /// <summary>
        /// Slot 2211, another parameterless bool read with the same lazy binding.
        /// </summary>
        public static unsafe bool Input_Get_Custom_PropImeIsSelected()
        {
            if (Input_Get_Custom_PropImeIsSelectedDelegate == null)
            {
                Input_Get_Custom_PropImeIsSelectedDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2211]), typeof(D_47_delegateType));
            }
            return Input_Get_Custom_PropImeIsSelectedDelegate();
        }
        /// <summary>
        /// Slot 2212. It uses the same D_47_delegateType signature as the property getters, so the
        /// managed side calls it exactly like them, with no arguments.
        /// </summary>
        public static unsafe bool SerializedStateReader_CUSTOM_INTERNAL_ReadBoolean()
        {
            if (SerializedStateReader_CUSTOM_INTERNAL_ReadBooleanDelegate == null)
            {
                SerializedStateReader_CUSTOM_INTERNAL_ReadBooleanDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2212]), typeof(D_47_delegateType));
            }
            return SerializedStateReader_CUSTOM_INTERNAL_ReadBooleanDelegate();
        }
        /// <summary>
        /// Slot 2213, the last of the sixteen getter slots; the setters begin right after it at
        /// 2214.
        /// </summary>
        public static unsafe bool LicenseInformation_Get_Custom_PropIsOnAppTrial()
        {
            if (LicenseInformation_Get_Custom_PropIsOnAppTrialDelegate == null)
            {
                LicenseInformation_Get_Custom_PropIsOnAppTrialDelegate = (D_47_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2213]), typeof(D_47_delegateType));
            }
            return LicenseInformation_Get_Custom_PropIsOnAppTrialDelegate();
        }
        /// <summary>
        /// First of the one-argument wrappers, at slot 2214. It builds a D_48_delegateType on first
        /// use and forwards paramValue unchanged; it returns nothing, so the caller gets no
        /// confirmation from native code.
        /// </summary>
        public static unsafe void Physics2D_Set_Custom_PropRaycastsHitTriggers(bool paramValue)
        {
            if (Physics2D_Set_Custom_PropRaycastsHitTriggersDelegate == null)
            {
                Physics2D_Set_Custom_PropRaycastsHitTriggersDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2214]), typeof(D_48_delegateType));
            }
            // By this point the field is non-null, since the branch above either assigns it or
            // throws before reaching here.
            Physics2D_Set_Custom_PropRaycastsHitTriggersDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2215. It forwards the flag as given and never compares it with the current state,
        /// so setting the same value twice makes two native calls.
        /// </summary>
        public static unsafe void AudioListener_Set_Custom_PropPause(bool paramValue)
        {
            if (AudioListener_Set_Custom_PropPauseDelegate == null)
            {
                AudioListener_Set_Custom_PropPauseDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2215]), typeof(D_48_delegateType));
            }
            AudioListener_Set_Custom_PropPauseDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2216, separate from the enabled setter at 2217 below. Each has its own cache field,
        /// so the two flags are set by separate calls in whatever order the caller chooses.
        /// </summary>
        public static unsafe void Profiler_Set_Custom_PropEnableBinaryLog(bool paramValue)
        {
            if (Profiler_Set_Custom_PropEnableBinaryLogDelegate == null)
            {
                Profiler_Set_Custom_PropEnableBinaryLogDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2216]), typeof(D_48_delegateType));
            }
            Profiler_Set_Custom_PropEnableBinaryLogDelegate(paramValue);
        }
        public static unsafe void Profiler_Set_Custom_PropEnabled(bool paramValue)
        {
            if (Profiler_Set_Custom_PropEnabledDelegate == null)
            {
                Profiler_Set_Custom_PropEnabledDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2217]), typeof(D_48_delegateType));
            }
            Profiler_Set_Custom_PropEnabledDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2218; the bool goes straight through as the only argument of the delegate call.
        /// </summary>
        public static unsafe void RenderSettings_Set_Custom_PropFog(bool paramValue)
        {
            if (RenderSettings_Set_Custom_PropFogDelegate == null)
            {
                RenderSettings_Set_Custom_PropFogDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2218]), typeof(D_48_delegateType));
            }
            RenderSettings_Set_Custom_PropFogDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2219. The parameter is named differently but has the same single-bool shape, which
        /// is why this call can share D_48_delegateType with the property setters;
        /// applyExpensiveChanges passes through unchanged.
        /// </summary>
        public static unsafe void QualitySettings_CUSTOM_IncreaseLevel(bool applyExpensiveChanges)
        {
            if (QualitySettings_CUSTOM_IncreaseLevelDelegate == null)
            {
                QualitySettings_CUSTOM_IncreaseLevelDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2219]), typeof(D_48_delegateType));
            }
            QualitySettings_CUSTOM_IncreaseLevelDelegate(applyExpensiveChanges);
        }
        /// <summary>
        /// Slot 2220, the counterpart of the call above. The two use separate slots and caches, so
        /// calling one never binds the other.
        /// </summary>
        public static unsafe void QualitySettings_CUSTOM_DecreaseLevel(bool applyExpensiveChanges)
        {
            if (QualitySettings_CUSTOM_DecreaseLevelDelegate == null)
            {
                QualitySettings_CUSTOM_DecreaseLevelDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2220]), typeof(D_48_delegateType));
            }
            QualitySettings_CUSTOM_DecreaseLevelDelegate(applyExpensiveChanges);
        }
        /// <summary>
        /// Slot 2221, a plain forward of paramValue.
        /// </summary>
        public static unsafe void QualitySettings_Set_Custom_PropSoftVegetation(bool paramValue)
        {
            if (QualitySettings_Set_Custom_PropSoftVegetationDelegate == null)
            {
                QualitySettings_Set_Custom_PropSoftVegetationDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2221]), typeof(D_48_delegateType));
            }
            QualitySettings_Set_Custom_PropSoftVegetationDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2222. The next two screen setters take 2223 and 2224, following declaration order.
        /// </summary>
        public static unsafe void Screen_Set_Custom_PropShowCursor(bool paramValue)
        {
            if (Screen_Set_Custom_PropShowCursorDelegate == null)
            {
                Screen_Set_Custom_PropShowCursorDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2222]), typeof(D_48_delegateType));
            }
            Screen_Set_Custom_PropShowCursorDelegate(paramValue);
        }
        public static unsafe void Screen_Set_Custom_PropLockCursor(bool paramValue)
        {
            if (Screen_Set_Custom_PropLockCursorDelegate == null)
            {
                Screen_Set_Custom_PropLockCursorDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2223]), typeof(D_48_delegateType));
            }
            Screen_Set_Custom_PropLockCursorDelegate(paramValue);
        }
        public static unsafe void Screen_Set_Custom_PropFullScreen(bool paramValue)
        {
            if (Screen_Set_Custom_PropFullScreenDelegate == null)
            {
                Screen_Set_Custom_PropFullScreenDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2224]), typeof(D_48_delegateType));
            }
            Screen_Set_Custom_PropFullScreenDelegate(paramValue);
        }
        /// <summary>
        /// The four autorotate setters sit in consecutive slots 2225 to 2228, starting here. Each
        /// sets one flag per call, so changing several orientations takes several native calls.
        /// </summary>
        public static unsafe void Screen_Set_Custom_PropAutorotateToPortrait(bool paramValue)
        {
            if (Screen_Set_Custom_PropAutorotateToPortraitDelegate == null)
            {
                Screen_Set_Custom_PropAutorotateToPortraitDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2225]), typeof(D_48_delegateType));
            }
            Screen_Set_Custom_PropAutorotateToPortraitDelegate(paramValue);
        }
        public static unsafe void Screen_Set_Custom_PropAutorotateToPortraitUpsideDown(bool paramValue)
        {
            if (Screen_Set_Custom_PropAutorotateToPortraitUpsideDownDelegate == null)
            {
                Screen_Set_Custom_PropAutorotateToPortraitUpsideDownDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2226]), typeof(D_48_delegateType));
            }
            Screen_Set_Custom_PropAutorotateToPortraitUpsideDownDelegate(paramValue);
        }
        public static unsafe void Screen_Set_Custom_PropAutorotateToLandscapeLeft(bool paramValue)
        {
            if (Screen_Set_Custom_PropAutorotateToLandscapeLeftDelegate == null)
            {
                Screen_Set_Custom_PropAutorotateToLandscapeLeftDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2227]), typeof(D_48_delegateType));
            }
            Screen_Set_Custom_PropAutorotateToLandscapeLeftDelegate(paramValue);
        }
        public static unsafe void Screen_Set_Custom_PropAutorotateToLandscapeRight(bool paramValue)
        {
            if (Screen_Set_Custom_PropAutorotateToLandscapeRightDelegate == null)
            {
                Screen_Set_Custom_PropAutorotateToLandscapeRightDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2228]), typeof(D_48_delegateType));
            }
            Screen_Set_Custom_PropAutorotateToLandscapeRightDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2229; the sRGB setter that follows uses 2230.
        /// </summary>
        public static unsafe void GL_Set_Custom_PropWireframe(bool paramValue)
        {
            if (GL_Set_Custom_PropWireframeDelegate == null)
            {
                GL_Set_Custom_PropWireframeDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2229]), typeof(D_48_delegateType));
            }
            GL_Set_Custom_PropWireframeDelegate(paramValue);
        }
        public static unsafe void GL_Set_Custom_PropSRGBWrite(bool paramValue)
        {
            if (GL_Set_Custom_PropSRGBWriteDelegate == null)
            {
                GL_Set_Custom_PropSRGBWriteDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2230]), typeof(D_48_delegateType));
            }
            GL_Set_Custom_PropSRGBWriteDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2231. revertBackFaces is forwarded as is through the same single-bool delegate type
        /// as the property setters.
        /// </summary>
        public static unsafe void GL_CUSTOM_SetRevertBackfacing(bool revertBackFaces)
        {
            if (GL_CUSTOM_SetRevertBackfacingDelegate == null)
            {
                GL_CUSTOM_SetRevertBackfacingDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2231]), typeof(D_48_delegateType));
            }
            GL_CUSTOM_SetRevertBackfacingDelegate(revertBackFaces);
        }
        /// <summary>
        /// Slot 2232, forwarded without any check on the value.
        /// </summary>
        public static unsafe void RenderTexture_Set_Custom_PropEnabled(bool paramValue)
        {
            if (RenderTexture_Set_Custom_PropEnabledDelegate == null)
            {
                RenderTexture_Set_Custom_PropEnabledDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2232]), typeof(D_48_delegateType));
            }
            RenderTexture_Set_Custom_PropEnabledDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2233, followed by the enabled setter at 2234. Both share a class prefix but are
        /// separate native entries with separate caches.
        /// </summary>
        public static unsafe void GUI_Set_Custom_PropChanged(bool paramValue)
        {
            if (GUI_Set_Custom_PropChangedDelegate == null)
            {
                GUI_Set_Custom_PropChangedDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2233]), typeof(D_48_delegateType));
            }
            GUI_Set_Custom_PropChangedDelegate(paramValue);
        }
        public static unsafe void GUI_Set_Custom_PropEnabled(bool paramValue)
        {
            if (GUI_Set_Custom_PropEnabledDelegate == null)
            {
                GUI_Set_Custom_PropEnabledDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2234]), typeof(D_48_delegateType));
            }
            GUI_Set_Custom_PropEnabledDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2235. Its name marks it as a CUSTOM call, not a property setter, yet it has the
        /// same bool-in, nothing-out shape.
        /// </summary>
        public static unsafe void GUIUtility_CUSTOM_SetDidGUIWindowsEatLastEvent(bool paramValue)
        {
            if (GUIUtility_CUSTOM_SetDidGUIWindowsEatLastEventDelegate == null)
            {
                GUIUtility_CUSTOM_SetDidGUIWindowsEatLastEventDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2235]), typeof(D_48_delegateType));
            }
            GUIUtility_CUSTOM_SetDidGUIWindowsEatLastEventDelegate(paramValue);
        }
        /// <summary>
        /// Slots 2236 and 2237 go to this setter and the next one, in that order.
        /// </summary>
        public static unsafe void GUIUtility_Set_Custom_PropMouseUsed(bool paramValue)
        {
            if (GUIUtility_Set_Custom_PropMouseUsedDelegate == null)
            {
                GUIUtility_Set_Custom_PropMouseUsedDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2236]), typeof(D_48_delegateType));
            }
            GUIUtility_Set_Custom_PropMouseUsedDelegate(paramValue);
        }
        public static unsafe void GUIUtility_Set_Custom_PropTextFieldInput(bool paramValue)
        {
            if (GUIUtility_Set_Custom_PropTextFieldInputDelegate == null)
            {
                GUIUtility_Set_Custom_PropTextFieldInputDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2237]), typeof(D_48_delegateType));
            }
            GUIUtility_Set_Custom_PropTextFieldInputDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2238.
        /// </summary>
        public static unsafe void Handheld_Set_Custom_PropUse32BitDisplayBuffer(bool paramValue)
        {
            if (Handheld_Set_Custom_PropUse32BitDisplayBufferDelegate == null)
            {
                Handheld_Set_Custom_PropUse32BitDisplayBufferDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2238]), typeof(D_48_delegateType));
            }
            Handheld_Set_Custom_PropUse32BitDisplayBufferDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2239.
        /// </summary>
        public static unsafe void TouchScreenKeyboard_Set_Custom_PropHideInput(bool paramValue)
        {
            if (TouchScreenKeyboard_Set_Custom_PropHideInputDelegate == null)
            {
                TouchScreenKeyboard_Set_Custom_PropHideInputDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2239]), typeof(D_48_delegateType));
            }
            TouchScreenKeyboard_Set_Custom_PropHideInputDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2240.
        /// </summary>
        public static unsafe void Caching_Set_Custom_PropEnabled(bool paramValue)
        {
            if (Caching_Set_Custom_PropEnabledDelegate == null)
            {
                Caching_Set_Custom_PropEnabledDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2240]), typeof(D_48_delegateType));
            }
            Caching_Set_Custom_PropEnabledDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2241.
        /// </summary>
        public static unsafe void Application_Set_Custom_PropRunInBackground(bool paramValue)
        {
            if (Application_Set_Custom_PropRunInBackgroundDelegate == null)
            {
                Application_Set_Custom_PropRunInBackgroundDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2241]), typeof(D_48_delegateType));
            }
            Application_Set_Custom_PropRunInBackgroundDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2242, the write side of the getter at slot 2201.
        /// </summary>
        public static unsafe void Debug_Set_Custom_PropDeveloperConsoleVisible(bool paramValue)
        {
            if (Debug_Set_Custom_PropDeveloperConsoleVisibleDelegate == null)
            {
                Debug_Set_Custom_PropDeveloperConsoleVisibleDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2242]), typeof(D_48_delegateType));
            }
            Debug_Set_Custom_PropDeveloperConsoleVisibleDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2243, the write side of the getter at slot 2203.
        /// </summary>
        public static unsafe void Input_Set_Custom_PropCompensateSensors(bool paramValue)
        {
            if (Input_Set_Custom_PropCompensateSensorsDelegate == null)
            {
                Input_Set_Custom_PropCompensateSensorsDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2243]), typeof(D_48_delegateType));
            }
            Input_Set_Custom_PropCompensateSensorsDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2244, the write side of the getter at slot 2206.
        /// </summary>
        public static unsafe void Input_Set_Custom_PropSimulateMouseWithTouches(bool paramValue)
        {
            if (Input_Set_Custom_PropSimulateMouseWithTouchesDelegate == null)
            {
                Input_Set_Custom_PropSimulateMouseWithTouchesDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2244]), typeof(D_48_delegateType));
            }
            Input_Set_Custom_PropSimulateMouseWithTouchesDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2245, the write side of the getter at slot 2209.
        /// </summary>
        public static unsafe void Input_Set_Custom_PropEatKeyPressOnTextFieldFocus(bool paramValue)
        {
            if (Input_Set_Custom_PropEatKeyPressOnTextFieldFocusDelegate == null)
            {
                Input_Set_Custom_PropEatKeyPressOnTextFieldFocusDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2245]), typeof(D_48_delegateType));
            }
            Input_Set_Custom_PropEatKeyPressOnTextFieldFocusDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2246, the last single-bool setter; the getter at slot 2210 reads the same property.
        /// </summary>
        public static unsafe void Input_Set_Custom_PropMultiTouchEnabled(bool paramValue)
        {
            if (Input_Set_Custom_PropMultiTouchEnabledDelegate == null)
            {
                Input_Set_Custom_PropMultiTouchEnabledDelegate = (D_48_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2246]), typeof(D_48_delegateType));
            }
            Input_Set_Custom_PropMultiTouchEnabledDelegate(paramValue);
        }
        /// <summary>
        /// Slot 2247. All six arguments, four ints and two floats, go to native code unchanged in
        /// the order given, and nothing comes back to managed code. The managed side checks no
        /// range on any of them.
        /// </summary>
        public static unsafe void Physics2D_CUSTOM_INTERNAL_CALL_Internal_Linecast(int start, int end, int layerMask, float minDepth, float maxDepth, int raycastHit)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_Internal_LinecastDelegate == null)
            {
                // Only this entry uses D_49_delegateType, because no bool signature fits six mixed
                // parameters.
                Physics2D_CUSTOM_INTERNAL_CALL_Internal_LinecastDelegate = (D_49_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2247]), typeof(D_49_delegateType));
            }
            Physics2D_CUSTOM_INTERNAL_CALL_Internal_LinecastDelegate(start, end, layerMask, minDepth, maxDepth, raycastHit);
        }
        /// <summary>
        /// Slot 2248. The binding is as lazy as in the other methods, but the native return value
        /// is not returned as is: it goes through GCHandledObjects.GCHandleToPinnedArrayObject, and
        /// that call's result, typed only as object, is what the caller receives.
        /// </summary>
        public static unsafe object Physics2D_CUSTOM_INTERNAL_CALL_LinecastAll(int start, int end, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_LinecastAllDelegate == null)
            {
                Physics2D_CUSTOM_INTERNAL_CALL_LinecastAllDelegate = (D_50_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2248]), typeof(D_50_delegateType));
            }
            // The native call runs first and its result feeds the conversion in the same
            // expression, so the conversion only ever sees this call's value; callers must cast
            // the returned object themselves.
            return GCHandledObjects.GCHandleToPinnedArrayObject(Physics2D_CUSTOM_INTERNAL_CALL_LinecastAllDelegate(start, end, layerMask, minDepth, maxDepth));
        }
    }
}
