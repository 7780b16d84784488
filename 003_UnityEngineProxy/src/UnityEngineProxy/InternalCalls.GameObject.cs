/*
 * Exposes engine-side getters and lookups to managed code by calling native functions through
 * pointers stored in the shared funcPointers table. Each method first turns its table slot, from
 * 1971 up to 2014, into a cached delegate. It then calls that delegate with one argument: the
 * object's m_CachedPtr, the address of a pinned string, or a raw instance ID. The native return
 * value goes through GCHandledObjects and comes back as a managed Object. The plural-named getters
 * use GCHandleToPinnedArrayObject for this step, and the single-object getters use
 * GCHandleToObject.
 */
using System;
using System.Runtime.InteropServices;
using WinRTBridge;
namespace UnityEngineProxy
{
   public static partial class InternalCalls
   {
      /// <summary>
      /// Each field caches one delegate, so each native pointer is marshalled only once. All 44
      /// fields share D_38_delegateType, so every native entry here is called with a single
      /// argument. Each field stays null until its method first runs, and after that the cached
      /// delegate is used for the life of the process.
      /// </summary>
      static D_38_delegateType GameObject_Get_Custom_PropConstantForceDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropRendererDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropAudioDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropGuiTextDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropGuiElementDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropGuiTextureDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropColliderDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropCollider2DDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropHingeJointDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropParticleEmitterDelegate;
      static D_38_delegateType GameObject_Get_Custom_PropParticleSystemDelegate;
      /// <summary>
      /// These three entries take a string instead of an object, and their methods pin that string
      /// before the call.
      /// </summary>
      static D_38_delegateType GameObject_CUSTOM_FindGameObjectWithTagDelegate;
      static D_38_delegateType GameObject_CUSTOM_FindGameObjectsWithTagDelegate;
      static D_38_delegateType GameObject_CUSTOM_FindDelegate;
      /// <summary>
      /// The AnimationInfo entry takes a plain instance ID, so its method passes the value through
      /// unchanged.
      /// </summary>
      static D_38_delegateType AnimationInfo_CUSTOM_ClipInstanceToScriptingObjectDelegate;
      static D_38_delegateType Animator_Get_Custom_PropAvatarRootDelegate;
      static D_38_delegateType Animator_Get_Custom_PropRuntimeAnimatorControllerDelegate;
      static D_38_delegateType Animator_Get_Custom_PropAvatarDelegate;
      /// <summary>
      /// Four of the five TerrainData entries return plural data, and their methods convert the
      /// result with the pinned-array helper.
      /// </summary>
      static D_38_delegateType TerrainData_Get_Custom_PropPhysicMaterialDelegate;
      static D_38_delegateType TerrainData_Get_Custom_PropDetailPrototypesDelegate;
      static D_38_delegateType TerrainData_Get_Custom_PropTreeInstancesDelegate;
      static D_38_delegateType TerrainData_Get_Custom_PropTreePrototypesDelegate;
      static D_38_delegateType TerrainData_Get_Custom_PropSplatPrototypesDelegate;
      static D_38_delegateType Tree_Get_Custom_PropDataDelegate;
      static D_38_delegateType AssetBundle_CUSTOM_CreateFromFileDelegate;
      static D_38_delegateType AssetBundle_Get_Custom_PropMainAssetDelegate;
      static D_38_delegateType ScriptableObject_CUSTOM_CreateInstanceDelegate;
      static D_38_delegateType MeshFilter_Get_Custom_PropMeshDelegate;
      static D_38_delegateType MeshFilter_Get_Custom_PropSharedMeshDelegate;
      /// <summary>
      /// The Mesh getters for vertices through bindposes take slots 2000 to 2009, and every one of
      /// them returns plural data.
      /// </summary>
      static D_38_delegateType Mesh_Get_Custom_PropVerticesDelegate;
      static D_38_delegateType Mesh_Get_Custom_PropNormalsDelegate;
      static D_38_delegateType Mesh_Get_Custom_PropTangentsDelegate;
      static D_38_delegateType Mesh_Get_Custom_PropUvDelegate;
      static D_38_delegateType Mesh_Get_Custom_PropUv2Delegate;
      static D_38_delegateType Mesh_Get_Custom_PropColorsDelegate;
      static D_38_delegateType Mesh_Get_Custom_PropColors32Delegate;
      static D_38_delegateType Mesh_Get_Custom_PropTrianglesDelegate;
      static D_38_delegateType Mesh_Get_Custom_PropBoneWeightsDelegate;
      static D_38_delegateType Mesh_Get_Custom_PropBindposesDelegate;
      static D_38_delegateType SkinnedMeshRenderer_Get_Custom_PropBonesDelegate;
      static D_38_delegateType SkinnedMeshRenderer_Get_Custom_PropRootBoneDelegate;
      static D_38_delegateType SkinnedMeshRenderer_Get_Custom_PropSharedMeshDelegate;
      static D_38_delegateType LensFlare_Get_Custom_PropFlareDelegate;
      static D_38_delegateType Renderer_Get_Custom_PropStaticBatchRootTransformDelegate;

      /// <summary>
      /// Shows the pattern the rest of the file repeats: bind the delegate on first use, pass the
      /// native side of self, and convert the native result back to a managed Object. Only the
      /// funcPointers slot and the conversion helper change between methods. The delegate field and
      /// the slot index must match the intended native function, because swapping either one calls
      /// a different native getter without any error.
      /// </summary>
      public static unsafe Object GameObject_Get_Custom_PropConstantForce (Object self)
      {
         // The null check makes binding lazy, so a method never called never touches its
         // funcPointers slot. For this method the slot is 1971, and each following method uses the
         // next index: Renderer at 2014 is the 44th.
         if (GameObject_Get_Custom_PropConstantForceDelegate == null)
         GameObject_Get_Custom_PropConstantForceDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1971], typeof(D_38_delegateType));
         // A null self is sent as 0 and does not throw here. The cast to UnityEngine.Object runs
         // only when self is non-null, so a non-null argument of another type throws
         // InvalidCastException before the native call. The native value passes straight into
         // GCHandleToObject, and nothing here checks it.
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropConstantForceDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Same shape as the previous getter, bound to slot 1972.
      /// </summary>
      public static unsafe Object GameObject_Get_Custom_PropRenderer (Object self)
      {
         if (GameObject_Get_Custom_PropRendererDelegate == null)
         GameObject_Get_Custom_PropRendererDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1972], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropRendererDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Bound to slot 1973, and self is handled the same way.
      /// </summary>
      public static unsafe Object GameObject_Get_Custom_PropAudio (Object self)
      {
         if (GameObject_Get_Custom_PropAudioDelegate == null)
         GameObject_Get_Custom_PropAudioDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1973], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropAudioDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1974; the result is converted as a single object.
      /// </summary>
      public static unsafe Object GameObject_Get_Custom_PropGuiText (Object self)
      {
         if (GameObject_Get_Custom_PropGuiTextDelegate == null)
         GameObject_Get_Custom_PropGuiTextDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1974], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropGuiTextDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1975, and a null self is again sent as 0.
      /// </summary>
      public static unsafe Object GameObject_Get_Custom_PropGuiElement (Object self)
      {
         if (GameObject_Get_Custom_PropGuiElementDelegate == null)
         GameObject_Get_Custom_PropGuiElementDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1975], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropGuiElementDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1976.
      /// </summary>
      public static unsafe Object GameObject_Get_Custom_PropGuiTexture (Object self)
      {
         if (GameObject_Get_Custom_PropGuiTextureDelegate == null)
         GameObject_Get_Custom_PropGuiTextureDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1976], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropGuiTextureDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1977. The 2D variant follows in the next slot, so the two must not be swapped.
      /// </summary>
      public static unsafe Object GameObject_Get_Custom_PropCollider (Object self)
      {
         if (GameObject_Get_Custom_PropColliderDelegate == null)
         GameObject_Get_Custom_PropColliderDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1977], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropColliderDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object GameObject_Get_Custom_PropCollider2D (Object self)
      {
         if (GameObject_Get_Custom_PropCollider2DDelegate == null)
         GameObject_Get_Custom_PropCollider2DDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1978], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropCollider2DDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1979.
      /// </summary>
      public static unsafe Object GameObject_Get_Custom_PropHingeJoint (Object self)
      {
         if (GameObject_Get_Custom_PropHingeJointDelegate == null)
         GameObject_Get_Custom_PropHingeJointDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1979], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropHingeJointDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1980; the particle system getter follows at 1981.
      /// </summary>
      public static unsafe Object GameObject_Get_Custom_PropParticleEmitter (Object self)
      {
         if (GameObject_Get_Custom_PropParticleEmitterDelegate == null)
         GameObject_Get_Custom_PropParticleEmitterDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1980], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropParticleEmitterDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object GameObject_Get_Custom_PropParticleSystem (Object self)
      {
         if (GameObject_Get_Custom_PropParticleSystemDelegate == null)
         GameObject_Get_Custom_PropParticleSystemDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1981], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (GameObject_Get_Custom_PropParticleSystemDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Takes a string, not an object, so the native side gets a character address instead of
      /// m_CachedPtr. Slot 1982.
      /// </summary>
      public static unsafe Object GameObject_CUSTOM_FindGameObjectWithTag (string tag)
      {
         if (GameObject_CUSTOM_FindGameObjectWithTagDelegate == null)
         GameObject_CUSTOM_FindGameObjectWithTagDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1982], typeof(D_38_delegateType));
         // The fixed statement pins the string so the garbage collector cannot move it while
         // native code reads it. A null tag gives a null pointer, which reaches native code as 0.
         fixed(char * unsafe_tag = tag)
         {
            // The pointer is cast to Int32 to fit the shared delegate type. The call and the
            // conversion both stay inside the fixed block, so the pin lasts for the whole native
            // call.
            Object __result0__ = GCHandledObjects.GCHandleToObject (GameObject_CUSTOM_FindGameObjectWithTagDelegate ((Int32)(unsafe_tag)));
            // Returning from inside fixed releases the pin only after the result has been
            // converted.
            return __result0__;
         }
      }
      /// <summary>
      /// Takes the same tag argument as the single-result search, but uses slot 1983 and a
      /// different conversion.
      /// </summary>
      public static unsafe Object GameObject_CUSTOM_FindGameObjectsWithTag (string tag)
      {
         if (GameObject_CUSTOM_FindGameObjectsWithTagDelegate == null)
         GameObject_CUSTOM_FindGameObjectsWithTagDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1983], typeof(D_38_delegateType));
         fixed(char * unsafe_tag = tag)
         {
            // Unlike the single-result version, this result goes through
            // GCHandleToPinnedArrayObject, matching the plural name.
            Object __result0__ = GCHandledObjects.GCHandleToPinnedArrayObject (GameObject_CUSTOM_FindGameObjectsWithTagDelegate ((Int32)(unsafe_tag)));
            return __result0__;
         }
      }
      /// <summary>
      /// Slot 1984. The name is pinned and passed the same way as the tag in the two searches
      /// above.
      /// </summary>
      public static unsafe Object GameObject_CUSTOM_Find (string name)
      {
         if (GameObject_CUSTOM_FindDelegate == null)
         GameObject_CUSTOM_FindDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1984], typeof(D_38_delegateType));
         fixed(char * unsafe_name = name)
         {
            Object __result0__ = GCHandledObjects.GCHandleToObject (GameObject_CUSTOM_FindDelegate ((Int32)(unsafe_name)));
            return __result0__;
         }
      }
      /// <summary>
      /// No pointer and no null check: the instance ID goes to slot 1985 exactly as given,
      /// including 0 or negative values.
      /// </summary>
      public static unsafe Object AnimationInfo_CUSTOM_ClipInstanceToScriptingObject (Int32 instanceID)
      {
         if (AnimationInfo_CUSTOM_ClipInstanceToScriptingObjectDelegate == null)
         AnimationInfo_CUSTOM_ClipInstanceToScriptingObjectDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1985], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (AnimationInfo_CUSTOM_ClipInstanceToScriptingObjectDelegate (instanceID));
      }
      /// <summary>
      /// The Animator getters take slots 1986 to 1988 and all return single objects.
      /// </summary>
      public static unsafe Object Animator_Get_Custom_PropAvatarRoot (Object self)
      {
         if (Animator_Get_Custom_PropAvatarRootDelegate == null)
         Animator_Get_Custom_PropAvatarRootDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1986], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (Animator_Get_Custom_PropAvatarRootDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Animator_Get_Custom_PropRuntimeAnimatorController (Object self)
      {
         if (Animator_Get_Custom_PropRuntimeAnimatorControllerDelegate == null)
         Animator_Get_Custom_PropRuntimeAnimatorControllerDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1987], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (Animator_Get_Custom_PropRuntimeAnimatorControllerDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Animator_Get_Custom_PropAvatar (Object self)
      {
         if (Animator_Get_Custom_PropAvatarDelegate == null)
         Animator_Get_Custom_PropAvatarDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1988], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (Animator_Get_Custom_PropAvatarDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1989. This is the only TerrainData getter here that uses GCHandleToObject.
      /// </summary>
      public static unsafe Object TerrainData_Get_Custom_PropPhysicMaterial (Object self)
      {
         if (TerrainData_Get_Custom_PropPhysicMaterialDelegate == null)
         TerrainData_Get_Custom_PropPhysicMaterialDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1989], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (TerrainData_Get_Custom_PropPhysicMaterialDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1990. This is the first of the four TerrainData getters that use the pinned-array
      /// conversion.
      /// </summary>
      public static unsafe Object TerrainData_Get_Custom_PropDetailPrototypes (Object self)
      {
         if (TerrainData_Get_Custom_PropDetailPrototypesDelegate == null)
         TerrainData_Get_Custom_PropDetailPrototypesDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1990], typeof(D_38_delegateType));
         // Changing this helper to GCHandleToObject would hand back the result of the wrong
         // conversion without any error, so the helper must follow the native return kind.
         return GCHandledObjects.GCHandleToPinnedArrayObject (TerrainData_Get_Custom_PropDetailPrototypesDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object TerrainData_Get_Custom_PropTreeInstances (Object self)
      {
         if (TerrainData_Get_Custom_PropTreeInstancesDelegate == null)
         TerrainData_Get_Custom_PropTreeInstancesDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1991], typeof(D_38_delegateType));
         // Slot 1991, with the same array conversion.
         return GCHandledObjects.GCHandleToPinnedArrayObject (TerrainData_Get_Custom_PropTreeInstancesDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object TerrainData_Get_Custom_PropTreePrototypes (Object self)
      {
         if (TerrainData_Get_Custom_PropTreePrototypesDelegate == null)
         TerrainData_Get_Custom_PropTreePrototypesDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1992], typeof(D_38_delegateType));
         // Slot 1992.
         return GCHandledObjects.GCHandleToPinnedArrayObject (TerrainData_Get_Custom_PropTreePrototypesDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object TerrainData_Get_Custom_PropSplatPrototypes (Object self)
      {
         if (TerrainData_Get_Custom_PropSplatPrototypesDelegate == null)
         TerrainData_Get_Custom_PropSplatPrototypesDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1993], typeof(D_38_delegateType));
         // Slot 1993 closes the TerrainData group.
         return GCHandledObjects.GCHandleToPinnedArrayObject (TerrainData_Get_Custom_PropSplatPrototypesDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1994; the result is converted as a single object.
      /// </summary>
      public static unsafe Object Tree_Get_Custom_PropData (Object self)
      {
         if (Tree_Get_Custom_PropDataDelegate == null)
         Tree_Get_Custom_PropDataDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1994], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (Tree_Get_Custom_PropDataDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1995. The path string is pinned only for the duration of the native call, so the
      /// native side gets no lasting pointer.
      /// </summary>
      public static unsafe Object AssetBundle_CUSTOM_CreateFromFile (string path)
      {
         if (AssetBundle_CUSTOM_CreateFromFileDelegate == null)
         AssetBundle_CUSTOM_CreateFromFileDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1995], typeof(D_38_delegateType));
         fixed(char * unsafe_path = path)
         {
            // A null path is sent as address 0, in the same way as the string searches.
            Object __result0__ = GCHandledObjects.GCHandleToObject (AssetBundle_CUSTOM_CreateFromFileDelegate ((Int32)(unsafe_path)));
            return __result0__;
         }
      }
      /// <summary>
      /// Slot 1996, a single-object getter.
      /// </summary>
      public static unsafe Object AssetBundle_Get_Custom_PropMainAsset (Object self)
      {
         if (AssetBundle_Get_Custom_PropMainAssetDelegate == null)
         AssetBundle_Get_Custom_PropMainAssetDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1996], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (AssetBundle_Get_Custom_PropMainAssetDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 1997. The class name is pinned and passed as an address, like the other string-taking
      /// methods.
      /// </summary>
      public static unsafe Object ScriptableObject_CUSTOM_CreateInstance (string className)
      {
         if (ScriptableObject_CUSTOM_CreateInstanceDelegate == null)
         ScriptableObject_CUSTOM_CreateInstanceDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1997], typeof(D_38_delegateType));
         fixed(char * unsafe_className = className)
         {
            // The result is converted with GCHandleToObject, so one object is returned for each
            // call.
            Object __result0__ = GCHandledObjects.GCHandleToObject (ScriptableObject_CUSTOM_CreateInstanceDelegate ((Int32)(unsafe_className)));
            return __result0__;
         }
      }
      /// <summary>
      /// The MeshFilter pair uses slots 1998 and 1999. Both return single objects and differ only
      /// in the native entry they call.
      /// </summary>
      public static unsafe Object MeshFilter_Get_Custom_PropMesh (Object self)
      {
         if (MeshFilter_Get_Custom_PropMeshDelegate == null)
         MeshFilter_Get_Custom_PropMeshDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1998], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (MeshFilter_Get_Custom_PropMeshDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object MeshFilter_Get_Custom_PropSharedMesh (Object self)
      {
         if (MeshFilter_Get_Custom_PropSharedMeshDelegate == null)
         MeshFilter_Get_Custom_PropSharedMeshDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[1999], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToObject (MeshFilter_Get_Custom_PropSharedMeshDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 2000. This is the first of ten consecutive Mesh getters that all use the pinned-array
      /// conversion.
      /// </summary>
      public static unsafe Object Mesh_Get_Custom_PropVertices (Object self)
      {
         if (Mesh_Get_Custom_PropVerticesDelegate == null)
         Mesh_Get_Custom_PropVerticesDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2000], typeof(D_38_delegateType));
         // A null mesh is sent as 0, and whatever the native side returns is handed to the array
         // helper unchecked.
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropVerticesDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Mesh_Get_Custom_PropNormals (Object self)
      {
         if (Mesh_Get_Custom_PropNormalsDelegate == null)
         Mesh_Get_Custom_PropNormalsDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2001], typeof(D_38_delegateType));
         // Slot 2001.
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropNormalsDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Mesh_Get_Custom_PropTangents (Object self)
      {
         if (Mesh_Get_Custom_PropTangentsDelegate == null)
         Mesh_Get_Custom_PropTangentsDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2002], typeof(D_38_delegateType));
         // Slot 2002.
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropTangentsDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Mesh_Get_Custom_PropUv (Object self)
      {
         if (Mesh_Get_Custom_PropUvDelegate == null)
         Mesh_Get_Custom_PropUvDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2003], typeof(D_38_delegateType));
         // Slot 2003; the second UV set follows at 2004.
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropUvDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Mesh_Get_Custom_PropUv2 (Object self)
      {
         if (Mesh_Get_Custom_PropUv2Delegate == null)
         Mesh_Get_Custom_PropUv2Delegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2004], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropUv2Delegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Mesh_Get_Custom_PropColors (Object self)
      {
         if (Mesh_Get_Custom_PropColorsDelegate == null)
         Mesh_Get_Custom_PropColorsDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2005], typeof(D_38_delegateType));
         // Slot 2005. The 32-bit colour variant follows at 2006, and each has its own field.
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropColorsDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Mesh_Get_Custom_PropColors32 (Object self)
      {
         if (Mesh_Get_Custom_PropColors32Delegate == null)
         Mesh_Get_Custom_PropColors32Delegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2006], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropColors32Delegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Mesh_Get_Custom_PropTriangles (Object self)
      {
         if (Mesh_Get_Custom_PropTrianglesDelegate == null)
         Mesh_Get_Custom_PropTrianglesDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2007], typeof(D_38_delegateType));
         // Slot 2007.
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropTrianglesDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Mesh_Get_Custom_PropBoneWeights (Object self)
      {
         if (Mesh_Get_Custom_PropBoneWeightsDelegate == null)
         Mesh_Get_Custom_PropBoneWeightsDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2008], typeof(D_38_delegateType));
         // Slot 2008.
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropBoneWeightsDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Mesh_Get_Custom_PropBindposes (Object self)
      {
         if (Mesh_Get_Custom_PropBindposesDelegate == null)
         Mesh_Get_Custom_PropBindposesDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2009], typeof(D_38_delegateType));
         // Slot 2009 closes the Mesh group.
         return GCHandledObjects.GCHandleToPinnedArrayObject (Mesh_Get_Custom_PropBindposesDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      /// <summary>
      /// Slot 2010. This is the only SkinnedMeshRenderer getter here that uses the array
      /// conversion.
      /// </summary>
      public static unsafe Object SkinnedMeshRenderer_Get_Custom_PropBones (Object self)
      {
         if (SkinnedMeshRenderer_Get_Custom_PropBonesDelegate == null)
         SkinnedMeshRenderer_Get_Custom_PropBonesDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2010], typeof(D_38_delegateType));
         return GCHandledObjects.GCHandleToPinnedArrayObject (SkinnedMeshRenderer_Get_Custom_PropBonesDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object SkinnedMeshRenderer_Get_Custom_PropRootBone (Object self)
      {
         if (SkinnedMeshRenderer_Get_Custom_PropRootBoneDelegate == null)
         SkinnedMeshRenderer_Get_Custom_PropRootBoneDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2011], typeof(D_38_delegateType));
         // Slot 2011. The root bone comes back through GCHandleToObject, unlike the bones list
         // above.
         return GCHandledObjects.GCHandleToObject (SkinnedMeshRenderer_Get_Custom_PropRootBoneDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object SkinnedMeshRenderer_Get_Custom_PropSharedMesh (Object self)
      {
         if (SkinnedMeshRenderer_Get_Custom_PropSharedMeshDelegate == null)
         SkinnedMeshRenderer_Get_Custom_PropSharedMeshDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2012], typeof(D_38_delegateType));
         // Slot 2012. This calls a different native entry from the MeshFilter shared-mesh getter,
         // even though both have the same form.
         return GCHandledObjects.GCHandleToObject (SkinnedMeshRenderer_Get_Custom_PropSharedMeshDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object LensFlare_Get_Custom_PropFlare (Object self)
      {
         if (LensFlare_Get_Custom_PropFlareDelegate == null)
         LensFlare_Get_Custom_PropFlareDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2013], typeof(D_38_delegateType));
         // Slot 2013.
         return GCHandledObjects.GCHandleToObject (LensFlare_Get_Custom_PropFlareDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
      public static unsafe Object Renderer_Get_Custom_PropStaticBatchRootTransform (Object self)
      {
         if (Renderer_Get_Custom_PropStaticBatchRootTransformDelegate == null)
         Renderer_Get_Custom_PropStaticBatchRootTransformDelegate = (D_38_delegateType)Marshal.GetDelegateForFunctionPointer((IntPtr)funcPointers[2014], typeof(D_38_delegateType));
         // Slot 2014 is the last index used here. The 44 slots from 1971 match the 44 delegate
         // fields one to one.
         return GCHandledObjects.GCHandleToObject (Renderer_Get_Custom_PropStaticBatchRootTransformDelegate (((self) != null ? ((UnityEngine.Object)(self)).m_CachedPtr : 0)));
      }
   }
}
