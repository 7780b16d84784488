/*
 * Exposes engine settings, time, random values, preferences, serialized state, and file and
 * directory operations as static methods that forward to native functions reached through the
 * shared funcPointers table. Each method uses one 64-bit slot of that table. Slots 377 through 428
 * are used here, one per method, in declaration order. On first use the slot is converted with
 * Marshal.GetDelegateForFunctionPointer into one of three delegate shapes, cached in a static
 * field, and invoked. D_12_delegateType is invoked with one Int32, D_13_delegateType takes nothing
 * and its result is returned as a Single, and D_14_delegateType is invoked with one Single.
 * Strings are pinned with fixed and passed as the address of their first character converted to
 * int.
 */
using System;
using System.Runtime.InteropServices;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Cached delegates for native functions invoked with one Int32 argument whose result is
        /// ignored. Each field stays null until its wrapper first runs, then holds the delegate
        /// built from its table slot and is reused on every later call. The slot is read only at
        /// that first moment, so changing the table afterwards has no effect on a method that has
        /// already run.
        /// </summary>
        static D_12_delegateType Time_Set_Custom_PropCaptureFramerateDelegate;
        static D_12_delegateType Random_Set_Custom_PropSeedDelegate;
        static D_12_delegateType Random_CUSTOM_GetRandomUnitCircleDelegate;
        static D_12_delegateType PlayerPrefs_CUSTOM_DeleteKeyDelegate;
        static D_12_delegateType SerializedStateWriter_CUSTOM_INTERNAL_WriteInt32Delegate;
        static D_12_delegateType SerializedStateWriter_CUSTOM_INTERNAL_WriteBooleanDelegate;
        static D_12_delegateType SerializedStateWriter_CUSTOM_INTERNAL_WriteStringDelegate;
        static D_12_delegateType SerializedStateWriter_CUSTOM_INTERNAL_WriteUnityEngineObjectDelegate;
        static D_12_delegateType File_CUSTOM_DeleteDelegate;
        static D_12_delegateType Directory_CUSTOM_CreateDirectoryDelegate;
        static D_12_delegateType Directory_CUSTOM_DeleteDelegate;
        /// <summary>
        /// Cached delegates for parameterless native getters. Each wrapper returns the native
        /// Single as it arrives, with no clamping, rounding or unit conversion on the managed side,
        /// and follows the same build-once, reuse-after rule.
        /// </summary>
        static D_13_delegateType Physics_Get_Custom_PropMinPenetrationForPenaltyDelegate;
        static D_13_delegateType Physics_Get_Custom_PropBounceThresholdDelegate;
        static D_13_delegateType Physics_Get_Custom_PropSleepVelocityDelegate;
        static D_13_delegateType Physics_Get_Custom_PropSleepAngularVelocityDelegate;
        static D_13_delegateType Physics_Get_Custom_PropMaxAngularVelocityDelegate;
        static D_13_delegateType Physics_Get_Custom_PropPenetrationPenaltyForceDelegate;
        static D_13_delegateType AudioListener_Get_Custom_PropVolumeDelegate;
        static D_13_delegateType RenderSettings_Get_Custom_PropFogDensityDelegate;
        static D_13_delegateType RenderSettings_Get_Custom_PropFogStartDistanceDelegate;
        static D_13_delegateType RenderSettings_Get_Custom_PropFogEndDistanceDelegate;
        static D_13_delegateType RenderSettings_Get_Custom_PropHaloStrengthDelegate;
        static D_13_delegateType RenderSettings_Get_Custom_PropFlareStrengthDelegate;
        static D_13_delegateType RenderSettings_Get_Custom_PropFlareFadeSpeedDelegate;
        static D_13_delegateType QualitySettings_Get_Custom_PropShadowDistanceDelegate;
        static D_13_delegateType QualitySettings_Get_Custom_PropLodBiasDelegate;
        static D_13_delegateType Screen_Get_Custom_PropDpiDelegate;
        static D_13_delegateType GUISettings_CUSTOM_Internal_GetCursorFlashSpeedDelegate;
        static D_13_delegateType GUIStyle_CUSTOM_Internal_GetCursorFlashOffsetDelegate;
        static D_13_delegateType Time_Get_Custom_PropTimeDelegate;
        static D_13_delegateType Time_Get_Custom_PropTimeSinceLevelLoadDelegate;
        static D_13_delegateType Time_Get_Custom_PropDeltaTimeDelegate;
        static D_13_delegateType Time_Get_Custom_PropFixedTimeDelegate;
        static D_13_delegateType Time_Get_Custom_PropFixedDeltaTimeDelegate;
        static D_13_delegateType Time_Get_Custom_PropMaximumDeltaTimeDelegate;
        static D_13_delegateType Time_Get_Custom_PropSmoothDeltaTimeDelegate;
        static D_13_delegateType Time_Get_Custom_PropTimeScaleDelegate;
        static D_13_delegateType Time_Get_Custom_PropRealtimeSinceStartupDelegate;
        static D_13_delegateType Random_Get_Custom_PropValueDelegate;
        static D_13_delegateType SerializedStateReader_CUSTOM_INTERNAL_ReadSingleDelegate;
        /// <summary>
        /// Cached delegates for native setters taking one Single. No range check happens in these
        /// wrappers, so a negative, NaN or infinite value reaches the native function as given.
        /// </summary>
        static D_14_delegateType Physics_Set_Custom_PropMinPenetrationForPenaltyDelegate;
        static D_14_delegateType Physics_Set_Custom_PropBounceThresholdDelegate;
        static D_14_delegateType Physics_Set_Custom_PropSleepVelocityDelegate;
        static D_14_delegateType Physics_Set_Custom_PropSleepAngularVelocityDelegate;
        static D_14_delegateType Physics_Set_Custom_PropMaxAngularVelocityDelegate;
        static D_14_delegateType Physics_Set_Custom_PropPenetrationPenaltyForceDelegate;
        static D_14_delegateType AudioListener_Set_Custom_PropVolumeDelegate;
        static D_14_delegateType RenderSettings_Set_Custom_PropFogDensityDelegate;
        static D_14_delegateType RenderSettings_Set_Custom_PropFogStartDistanceDelegate;
        static D_14_delegateType RenderSettings_Set_Custom_PropFogEndDistanceDelegate;
        static D_14_delegateType RenderSettings_Set_Custom_PropHaloStrengthDelegate;
        static D_14_delegateType RenderSettings_Set_Custom_PropFlareStrengthDelegate;

        /// <summary>
        /// Forwards an integer capture frame rate through slot 377. Like every wrapper below it
        /// follows three steps: check the cached field, build the delegate from the table on first
        /// use, then invoke it.
        /// </summary>
        public static unsafe void Time_Set_Custom_PropCaptureFramerate(Int32 paramValue)
        {
            // A null field means this is the first call. The table must already hold a valid entry
            // at this slot, because this is the only point where it is read for this method.
            if (Time_Set_Custom_PropCaptureFramerateDelegate == null)
            {
                // funcPointers is reinterpreted as an array of 64-bit entries, so slot 377 lies at
                // byte offset 377 × 8 = 3016 from its start. That value is converted to IntPtr and
                // wrapped in a managed delegate of the given type.
                // Marshal.GetDelegateForFunctionPointer throws when the pointer is zero, so an
                // unfilled slot shows up as an exception on first use rather than at startup.
                Time_Set_Custom_PropCaptureFramerateDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[377], typeof(D_12_delegateType));
            }
            // The integer is passed straight through, so zero, negative and very large values all
            // reach the native side unchanged.
            Time_Set_Custom_PropCaptureFramerateDelegate(paramValue);
        }
        /// <summary>
        /// Passes the seed through slot 378 with no transformation. Calling twice with the same
        /// value sends the same integer twice; nothing is remembered on the managed side.
        /// </summary>
        public static unsafe void Random_Set_Custom_PropSeed(Int32 paramValue)
        {
            if (Random_Set_Custom_PropSeedDelegate == null)
            {
                Random_Set_Custom_PropSeedDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[378], typeof(D_12_delegateType));
            }
            Random_Set_Custom_PropSeedDelegate(paramValue);
        }
        /// <summary>
        /// Calls slot 379 with the caller's Int32 passed by value. This wrapper returns void and
        /// writes nothing back into managed variables, so it yields no result to its caller.
        /// </summary>
        public static unsafe void Random_CUSTOM_GetRandomUnitCircle(Int32 output)
        {
            if (Random_CUSTOM_GetRandomUnitCircleDelegate == null)
            {
                Random_CUSTOM_GetRandomUnitCircleDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[379], typeof(D_12_delegateType));
            }
            Random_CUSTOM_GetRandomUnitCircleDelegate(output);
        }
        /// <summary>
        /// Deletes a preference key through slot 380. The key is passed as a raw character address
        /// rather than through string marshalling, so no copy or encoding conversion is made here.
        /// </summary>
        public static unsafe void PlayerPrefs_CUSTOM_DeleteKey(String key)
        {
            if (PlayerPrefs_CUSTOM_DeleteKeyDelegate == null)
            {
                PlayerPrefs_CUSTOM_DeleteKeyDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[380], typeof(D_12_delegateType));
            }
            // fixed pins the string so the garbage collector cannot move it while native code
            // reads it. The pin ends when the block exits, so the native function must finish with
            // the characters before it returns. A null key yields a null pointer, which is passed
            // as 0.
            fixed (char* tmp = key)
            {
                // The pointer is converted to int because D_12_delegateType is invoked with a
                // single Int32. This lets string wrappers and integer wrappers share one delegate
                // shape and differ only in their slot.
                PlayerPrefs_CUSTOM_DeleteKeyDelegate((int)tmp);
            }
        }
        /// <summary>
        /// Writes an Int32 through slot 381, with no conversion or buffering in managed code.
        /// </summary>
        public static unsafe void SerializedStateWriter_CUSTOM_INTERNAL_WriteInt32(Int32 paramValue)
        {
            if (SerializedStateWriter_CUSTOM_INTERNAL_WriteInt32Delegate == null)
            {
                SerializedStateWriter_CUSTOM_INTERNAL_WriteInt32Delegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[381], typeof(D_12_delegateType));
            }
            SerializedStateWriter_CUSTOM_INTERNAL_WriteInt32Delegate(paramValue);
        }
        /// <summary>
        /// Boolean values travel as Int32 here, so callers must turn true and false into integers
        /// before calling. This wrapper forwards whatever integer it receives through slot 382,
        /// including values other than 0 and 1.
        /// </summary>
        public static unsafe void SerializedStateWriter_CUSTOM_INTERNAL_WriteBoolean(Int32 paramValue)
        {
            if (SerializedStateWriter_CUSTOM_INTERNAL_WriteBooleanDelegate == null)
            {
                SerializedStateWriter_CUSTOM_INTERNAL_WriteBooleanDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[382], typeof(D_12_delegateType));
            }
            SerializedStateWriter_CUSTOM_INTERNAL_WriteBooleanDelegate(paramValue);
        }
        /// <summary>
        /// Uses the same pin-and-pass scheme as PlayerPrefs_CUSTOM_DeleteKey and sends the string's
        /// character address through slot 383.
        /// </summary>
        public static unsafe void SerializedStateWriter_CUSTOM_INTERNAL_WriteString(String paramValue)
        {
            if (SerializedStateWriter_CUSTOM_INTERNAL_WriteStringDelegate == null)
            {
                SerializedStateWriter_CUSTOM_INTERNAL_WriteStringDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[383], typeof(D_12_delegateType));
            }
            // The address is valid only inside this block. A null paramValue pins to a null
            // pointer, so native code receives 0 for it.
            fixed (char* tmp = paramValue)
            {
                SerializedStateWriter_CUSTOM_INTERNAL_WriteStringDelegate((int)tmp);
            }
        }
        /// <summary>
        /// Forwards an Int32 through slot 384 unchanged. Only the integer crosses the boundary; no
        /// managed object is pinned or marshalled by this wrapper.
        /// </summary>
        public static unsafe void SerializedStateWriter_CUSTOM_INTERNAL_WriteUnityEngineObject(Int32 paramValue)
        {
            if (SerializedStateWriter_CUSTOM_INTERNAL_WriteUnityEngineObjectDelegate == null)
            {
                SerializedStateWriter_CUSTOM_INTERNAL_WriteUnityEngineObjectDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[384], typeof(D_12_delegateType));
            }
            SerializedStateWriter_CUSTOM_INTERNAL_WriteUnityEngineObjectDelegate(paramValue);
        }
        /// <summary>
        /// Deletes by path through slot 385 and pins the path string for the duration of the call.
        /// </summary>
        public static unsafe void File_CUSTOM_Delete(String path)
        {
            if (File_CUSTOM_DeleteDelegate == null)
            {
                File_CUSTOM_DeleteDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[385], typeof(D_12_delegateType));
            }
            // The path goes out as its pinned character address. No validation, normalisation or
            // existence check happens on the managed side first.
            fixed (char* tmp = path)
            {
                File_CUSTOM_DeleteDelegate((int)tmp);
            }
        }
        /// <summary>
        /// Uses slot 386 and the same pinned-string pattern as File_CUSTOM_Delete.
        /// </summary>
        public static unsafe void Directory_CUSTOM_CreateDirectory(String path)
        {
            if (Directory_CUSTOM_CreateDirectoryDelegate == null)
            {
                Directory_CUSTOM_CreateDirectoryDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[386], typeof(D_12_delegateType));
            }
            fixed (char* tmp = path)
            {
                Directory_CUSTOM_CreateDirectoryDelegate((int)tmp);
            }
        }
        /// <summary>
        /// Uses slot 387. It has exactly the same shape as Directory_CUSTOM_CreateDirectory and
        /// differs only in the table entry, so the index alone decides which native operation runs.
        /// </summary>
        public static unsafe void Directory_CUSTOM_Delete(String path)
        {
            if (Directory_CUSTOM_DeleteDelegate == null)
            {
                Directory_CUSTOM_DeleteDelegate = (D_12_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[387], typeof(D_12_delegateType));
            }
            fixed (char* tmp = path)
            {
                Directory_CUSTOM_DeleteDelegate((int)tmp);
            }
        }
        /// <summary>
        /// First of the parameterless Single getters. They occupy consecutive slots 388 through
        /// 416, one per getter, in the order they appear.
        /// </summary>
        public static unsafe Single Physics_Get_Custom_PropMinPenetrationForPenalty()
        {
            if (Physics_Get_Custom_PropMinPenetrationForPenaltyDelegate == null)
            {
                // D_13_delegateType takes no arguments, so nothing needs pinning or converting.
                // Between getters only the field and the slot index differ.
                Physics_Get_Custom_PropMinPenetrationForPenaltyDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[388], typeof(D_13_delegateType));
            }
            // Every call re-enters native code. The value itself is not cached, so two calls can
            // return different results if the native value changes between them.
            return Physics_Get_Custom_PropMinPenetrationForPenaltyDelegate();
        }
        public static unsafe Single Physics_Get_Custom_PropBounceThreshold()
        {
            if (Physics_Get_Custom_PropBounceThresholdDelegate == null)
            {
                Physics_Get_Custom_PropBounceThresholdDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[389], typeof(D_13_delegateType));
            }
            return Physics_Get_Custom_PropBounceThresholdDelegate();
        }
        public static unsafe Single Physics_Get_Custom_PropSleepVelocity()
        {
            if (Physics_Get_Custom_PropSleepVelocityDelegate == null)
            {
                Physics_Get_Custom_PropSleepVelocityDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[390], typeof(D_13_delegateType));
            }
            return Physics_Get_Custom_PropSleepVelocityDelegate();
        }
        public static unsafe Single Physics_Get_Custom_PropSleepAngularVelocity()
        {
            if (Physics_Get_Custom_PropSleepAngularVelocityDelegate == null)
            {
                Physics_Get_Custom_PropSleepAngularVelocityDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[391], typeof(D_13_delegateType));
            }
            return Physics_Get_Custom_PropSleepAngularVelocityDelegate();
        }
        /// <summary>
        /// Uses slot 392. A property's getter and setter (here 392 and 421) use separate slots and
        /// separate cached delegates, so a read after a write always asks native code again.
        /// </summary>
        public static unsafe Single Physics_Get_Custom_PropMaxAngularVelocity()
        {
            if (Physics_Get_Custom_PropMaxAngularVelocityDelegate == null)
            {
                Physics_Get_Custom_PropMaxAngularVelocityDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[392], typeof(D_13_delegateType));
            }
            return Physics_Get_Custom_PropMaxAngularVelocityDelegate();
        }
        public static unsafe Single Physics_Get_Custom_PropPenetrationPenaltyForce()
        {
            if (Physics_Get_Custom_PropPenetrationPenaltyForceDelegate == null)
            {
                Physics_Get_Custom_PropPenetrationPenaltyForceDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[393], typeof(D_13_delegateType));
            }
            return Physics_Get_Custom_PropPenetrationPenaltyForceDelegate();
        }
        /// <summary>
        /// Uses slot 394. The volume returned is whatever native code reports, with no scaling
        /// applied here.
        /// </summary>
        public static unsafe Single AudioListener_Get_Custom_PropVolume()
        {
            if (AudioListener_Get_Custom_PropVolumeDelegate == null)
            {
                AudioListener_Get_Custom_PropVolumeDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[394], typeof(D_13_delegateType));
            }
            return AudioListener_Get_Custom_PropVolumeDelegate();
        }
        /// <summary>
        /// Uses slot 395. The RenderSettings getters at 395 through 400 differ only in index. Every
        /// D_13 entry has the same signature, so a wrong index would quietly return another
        /// property's value instead of failing.
        /// </summary>
        public static unsafe Single RenderSettings_Get_Custom_PropFogDensity()
        {
            if (RenderSettings_Get_Custom_PropFogDensityDelegate == null)
            {
                RenderSettings_Get_Custom_PropFogDensityDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[395], typeof(D_13_delegateType));
            }
            return RenderSettings_Get_Custom_PropFogDensityDelegate();
        }
        public static unsafe Single RenderSettings_Get_Custom_PropFogStartDistance()
        {
            if (RenderSettings_Get_Custom_PropFogStartDistanceDelegate == null)
            {
                RenderSettings_Get_Custom_PropFogStartDistanceDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[396], typeof(D_13_delegateType));
            }
            return RenderSettings_Get_Custom_PropFogStartDistanceDelegate();
        }
        /// <summary>
        /// Uses slot 397. Start and end distances are fetched by separate native calls, so the
        /// managed side enforces no relationship between them.
        /// </summary>
        public static unsafe Single RenderSettings_Get_Custom_PropFogEndDistance()
        {
            if (RenderSettings_Get_Custom_PropFogEndDistanceDelegate == null)
            {
                RenderSettings_Get_Custom_PropFogEndDistanceDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[397], typeof(D_13_delegateType));
            }
            return RenderSettings_Get_Custom_PropFogEndDistanceDelegate();
        }
        public static unsafe Single RenderSettings_Get_Custom_PropHaloStrength()
        {
            if (RenderSettings_Get_Custom_PropHaloStrengthDelegate == null)
            {
                RenderSettings_Get_Custom_PropHaloStrengthDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[398], typeof(D_13_delegateType));
            }
            return RenderSettings_Get_Custom_PropHaloStrengthDelegate();
        }
        public static unsafe Single RenderSettings_Get_Custom_PropFlareStrength()
        {
            if (RenderSettings_Get_Custom_PropFlareStrengthDelegate == null)
            {
                RenderSettings_Get_Custom_PropFlareStrengthDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[399], typeof(D_13_delegateType));
            }
            return RenderSettings_Get_Custom_PropFlareStrengthDelegate();
        }
        public static unsafe Single RenderSettings_Get_Custom_PropFlareFadeSpeed()
        {
            if (RenderSettings_Get_Custom_PropFlareFadeSpeedDelegate == null)
            {
                RenderSettings_Get_Custom_PropFlareFadeSpeedDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[400], typeof(D_13_delegateType));
            }
            return RenderSettings_Get_Custom_PropFlareFadeSpeedDelegate();
        }
        /// <summary>
        /// Uses slot 401. It has the same delegate shape as the RenderSettings getters, and only
        /// the slot separates the groups.
        /// </summary>
        public static unsafe Single QualitySettings_Get_Custom_PropShadowDistance()
        {
            if (QualitySettings_Get_Custom_PropShadowDistanceDelegate == null)
            {
                QualitySettings_Get_Custom_PropShadowDistanceDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[401], typeof(D_13_delegateType));
            }
            return QualitySettings_Get_Custom_PropShadowDistanceDelegate();
        }
        public static unsafe Single QualitySettings_Get_Custom_PropLodBias()
        {
            if (QualitySettings_Get_Custom_PropLodBiasDelegate == null)
            {
                QualitySettings_Get_Custom_PropLodBiasDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[402], typeof(D_13_delegateType));
            }
            return QualitySettings_Get_Custom_PropLodBiasDelegate();
        }
        /// <summary>
        /// Uses slot 403. The result comes back as a Single, so a caller that needs an integer must
        /// round or truncate it explicitly.
        /// </summary>
        public static unsafe Single Screen_Get_Custom_PropDpi()
        {
            if (Screen_Get_Custom_PropDpiDelegate == null)
            {
                Screen_Get_Custom_PropDpiDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[403], typeof(D_13_delegateType));
            }
            return Screen_Get_Custom_PropDpiDelegate();
        }
        public static unsafe Single GUISettings_CUSTOM_Internal_GetCursorFlashSpeed()
        {
            if (GUISettings_CUSTOM_Internal_GetCursorFlashSpeedDelegate == null)
            {
                GUISettings_CUSTOM_Internal_GetCursorFlashSpeedDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[404], typeof(D_13_delegateType));
            }
            return GUISettings_CUSTOM_Internal_GetCursorFlashSpeedDelegate();
        }
        /// <summary>
        /// Uses slot 405. Although its name reads as a CUSTOM internal call rather than a property,
        /// the calling shape is the same parameterless Single getter.
        /// </summary>
        public static unsafe Single GUIStyle_CUSTOM_Internal_GetCursorFlashOffset()
        {
            if (GUIStyle_CUSTOM_Internal_GetCursorFlashOffsetDelegate == null)
            {
                GUIStyle_CUSTOM_Internal_GetCursorFlashOffsetDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[405], typeof(D_13_delegateType));
            }
            return GUIStyle_CUSTOM_Internal_GetCursorFlashOffsetDelegate();
        }
        /// <summary>
        /// The Time getters span slots 406 through 414. Each call invokes native code afresh, so no
        /// value is held between calls in these wrappers.
        /// </summary>
        public static unsafe Single Time_Get_Custom_PropTime()
        {
            if (Time_Get_Custom_PropTimeDelegate == null)
            {
                Time_Get_Custom_PropTimeDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[406], typeof(D_13_delegateType));
            }
            return Time_Get_Custom_PropTimeDelegate();
        }
        public static unsafe Single Time_Get_Custom_PropTimeSinceLevelLoad()
        {
            if (Time_Get_Custom_PropTimeSinceLevelLoadDelegate == null)
            {
                Time_Get_Custom_PropTimeSinceLevelLoadDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[407], typeof(D_13_delegateType));
            }
            return Time_Get_Custom_PropTimeSinceLevelLoadDelegate();
        }
        public static unsafe Single Time_Get_Custom_PropDeltaTime()
        {
            if (Time_Get_Custom_PropDeltaTimeDelegate == null)
            {
                Time_Get_Custom_PropDeltaTimeDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[408], typeof(D_13_delegateType));
            }
            return Time_Get_Custom_PropDeltaTimeDelegate();
        }
        public static unsafe Single Time_Get_Custom_PropFixedTime()
        {
            if (Time_Get_Custom_PropFixedTimeDelegate == null)
            {
                Time_Get_Custom_PropFixedTimeDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[409], typeof(D_13_delegateType));
            }
            return Time_Get_Custom_PropFixedTimeDelegate();
        }
        public static unsafe Single Time_Get_Custom_PropFixedDeltaTime()
        {
            if (Time_Get_Custom_PropFixedDeltaTimeDelegate == null)
            {
                Time_Get_Custom_PropFixedDeltaTimeDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[410], typeof(D_13_delegateType));
            }
            return Time_Get_Custom_PropFixedDeltaTimeDelegate();
        }
        public static unsafe Single Time_Get_Custom_PropMaximumDeltaTime()
        {
            if (Time_Get_Custom_PropMaximumDeltaTimeDelegate == null)
            {
                Time_Get_Custom_PropMaximumDeltaTimeDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[411], typeof(D_13_delegateType));
            }
            return Time_Get_Custom_PropMaximumDeltaTimeDelegate();
        }
        public static unsafe Single Time_Get_Custom_PropSmoothDeltaTime()
        {
            if (Time_Get_Custom_PropSmoothDeltaTimeDelegate == null)
            {
                Time_Get_Custom_PropSmoothDeltaTimeDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[412], typeof(D_13_delegateType));
            }
            return Time_Get_Custom_PropSmoothDeltaTimeDelegate();
        }
        public static unsafe Single Time_Get_Custom_PropTimeScale()
        {
            if (Time_Get_Custom_PropTimeScaleDelegate == null)
            {
                Time_Get_Custom_PropTimeScaleDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[413], typeof(D_13_delegateType));
            }
            return Time_Get_Custom_PropTimeScaleDelegate();
        }
        /// <summary>
        /// Uses slot 414, the last of the Time getters.
        /// </summary>
        public static unsafe Single Time_Get_Custom_PropRealtimeSinceStartup()
        {
            if (Time_Get_Custom_PropRealtimeSinceStartupDelegate == null)
            {
                Time_Get_Custom_PropRealtimeSinceStartupDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[414], typeof(D_13_delegateType));
            }
            return Time_Get_Custom_PropRealtimeSinceStartupDelegate();
        }
        /// <summary>
        /// Uses slot 415. Every call invokes native code again, so successive calls are independent
        /// reads rather than one stored sample.
        /// </summary>
        public static unsafe Single Random_Get_Custom_PropValue()
        {
            if (Random_Get_Custom_PropValueDelegate == null)
            {
                Random_Get_Custom_PropValueDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[415], typeof(D_13_delegateType));
            }
            return Random_Get_Custom_PropValueDelegate();
        }
        /// <summary>
        /// Uses slot 416, the last getter. The call carries no handle or position, so any reading
        /// position is not kept in this managed wrapper.
        /// </summary>
        public static unsafe Single SerializedStateReader_CUSTOM_INTERNAL_ReadSingle()
        {
            if (SerializedStateReader_CUSTOM_INTERNAL_ReadSingleDelegate == null)
            {
                SerializedStateReader_CUSTOM_INTERNAL_ReadSingleDelegate = (D_13_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[416], typeof(D_13_delegateType));
            }
            // The Single is returned as delivered by the native function. No end-of-data signal or
            // error value is checked here.
            return SerializedStateReader_CUSTOM_INTERNAL_ReadSingleDelegate();
        }
        /// <summary>
        /// The setters start at slot 417, right after the last getter, and run to 428 in
        /// declaration order.
        /// </summary>
        public static unsafe void Physics_Set_Custom_PropMinPenetrationForPenalty(Single paramValue)
        {
            if (Physics_Set_Custom_PropMinPenetrationForPenaltyDelegate == null)
            {
                // Uses D_14_delegateType rather than the D_13 shape of the matching getter at slot
                // 388, because this entry takes a Single and returns nothing.
                Physics_Set_Custom_PropMinPenetrationForPenaltyDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[417], typeof(D_14_delegateType));
            }
            // The call returns nothing, so a caller wanting to confirm the write must call the
            // matching getter, which goes through its own slot and delegate.
            Physics_Set_Custom_PropMinPenetrationForPenaltyDelegate(paramValue);
        }
        public static unsafe void Physics_Set_Custom_PropBounceThreshold(Single paramValue)
        {
            if (Physics_Set_Custom_PropBounceThresholdDelegate == null)
            {
                Physics_Set_Custom_PropBounceThresholdDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[418], typeof(D_14_delegateType));
            }
            Physics_Set_Custom_PropBounceThresholdDelegate(paramValue);
        }
        public static unsafe void Physics_Set_Custom_PropSleepVelocity(Single paramValue)
        {
            if (Physics_Set_Custom_PropSleepVelocityDelegate == null)
            {
                Physics_Set_Custom_PropSleepVelocityDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[419], typeof(D_14_delegateType));
            }
            Physics_Set_Custom_PropSleepVelocityDelegate(paramValue);
        }
        public static unsafe void Physics_Set_Custom_PropSleepAngularVelocity(Single paramValue)
        {
            if (Physics_Set_Custom_PropSleepAngularVelocityDelegate == null)
            {
                Physics_Set_Custom_PropSleepAngularVelocityDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[420], typeof(D_14_delegateType));
            }
            Physics_Set_Custom_PropSleepAngularVelocityDelegate(paramValue);
        }
        public static unsafe void Physics_Set_Custom_PropMaxAngularVelocity(Single paramValue)
        {
            if (Physics_Set_Custom_PropMaxAngularVelocityDelegate == null)
            {
                Physics_Set_Custom_PropMaxAngularVelocityDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[421], typeof(D_14_delegateType));
            }
            Physics_Set_Custom_PropMaxAngularVelocityDelegate(paramValue);
        }
        public static unsafe void Physics_Set_Custom_PropPenetrationPenaltyForce(Single paramValue)
        {
            if (Physics_Set_Custom_PropPenetrationPenaltyForceDelegate == null)
            {
                Physics_Set_Custom_PropPenetrationPenaltyForceDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[422], typeof(D_14_delegateType));
            }
            Physics_Set_Custom_PropPenetrationPenaltyForceDelegate(paramValue);
        }
        /// <summary>
        /// Uses slot 423. It sits between the Physics and RenderSettings setters, so its index is
        /// tied to that position in the table.
        /// </summary>
        public static unsafe void AudioListener_Set_Custom_PropVolume(Single paramValue)
        {
            if (AudioListener_Set_Custom_PropVolumeDelegate == null)
            {
                AudioListener_Set_Custom_PropVolumeDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[423], typeof(D_14_delegateType));
            }
            AudioListener_Set_Custom_PropVolumeDelegate(paramValue);
        }
        public static unsafe void RenderSettings_Set_Custom_PropFogDensity(Single paramValue)
        {
            if (RenderSettings_Set_Custom_PropFogDensityDelegate == null)
            {
                RenderSettings_Set_Custom_PropFogDensityDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[424], typeof(D_14_delegateType));
            }
            RenderSettings_Set_Custom_PropFogDensityDelegate(paramValue);
        }
        /// <summary>
        /// Uses slot 425. Start and end distances are set by separate calls (425 and 426), and
        /// nothing in either wrapper compares them.
        /// </summary>
        public static unsafe void RenderSettings_Set_Custom_PropFogStartDistance(Single paramValue)
        {
            if (RenderSettings_Set_Custom_PropFogStartDistanceDelegate == null)
            {
                RenderSettings_Set_Custom_PropFogStartDistanceDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[425], typeof(D_14_delegateType));
            }
            RenderSettings_Set_Custom_PropFogStartDistanceDelegate(paramValue);
        }
        public static unsafe void RenderSettings_Set_Custom_PropFogEndDistance(Single paramValue)
        {
            if (RenderSettings_Set_Custom_PropFogEndDistanceDelegate == null)
            {
                RenderSettings_Set_Custom_PropFogEndDistanceDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[426], typeof(D_14_delegateType));
            }
            RenderSettings_Set_Custom_PropFogEndDistanceDelegate(paramValue);
        }
        public static unsafe void RenderSettings_Set_Custom_PropHaloStrength(Single paramValue)
        {
            if (RenderSettings_Set_Custom_PropHaloStrengthDelegate == null)
            {
                RenderSettings_Set_Custom_PropHaloStrengthDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[427], typeof(D_14_delegateType));
            }
            RenderSettings_Set_Custom_PropHaloStrengthDelegate(paramValue);
        }
        /// <summary>
        /// Uses slot 428, the highest index in this part of the class. The table therefore needs at
        /// least 429 entries (indices 0 through 428) for this method's first call to read a real
        /// entry.
        /// </summary>
        public static unsafe void RenderSettings_Set_Custom_PropFlareStrength(Single paramValue)
        {
            if (RenderSettings_Set_Custom_PropFlareStrengthDelegate == null)
            {
                // The entry read here lies 428 × 8 = 3424 bytes from the table start. Like every
                // other slot it is read once, and later calls use the cached field.
                RenderSettings_Set_Custom_PropFlareStrengthDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)((long*)funcPointers)[428], typeof(D_14_delegateType));
            }
            RenderSettings_Set_Custom_PropFlareStrengthDelegate(paramValue);
        }
    }
}
