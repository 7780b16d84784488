/*
 * Forwards engine calls for terrain, cloth, meshes, renderers, particles, fonts, textures, shaders
 * and other objects from managed code to native functions whose addresses are stored in the shared
 * funcPointers table. Each public method reads its own slot of that table on its first call. It
 * turns that address into a typed delegate with Marshal.GetDelegateForFunctionPointer and keeps
 * the delegate in a static field, so later calls skip the lookup. Arguments are reshaped before
 * each call: a UnityEngine.Object receiver becomes its m_CachedPtr or 0, other objects and arrays
 * become handles from GCHandledObjects, and the single string argument is pinned and passed as a
 * pointer. The methods use slots 2103 through 2144, one each in declaration order. They share no
 * state beyond funcPointers, which must point at a filled table before any of them first runs.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using WinRTBridge;
     namespace UnityEngineProxy {
       public static partial class InternalCalls {
         /// <summary>
         /// Cached native entry for the five-argument terrain call. It stays null until its method
         /// first runs, and no other field in this file uses D_43_delegateType.
         /// </summary>
         static D_43_delegateType Terrain_CUSTOM_INTERNAL_CALL_Internal_RemoveTreesDelegate;
         /// <summary>
         /// These two fields share D_44_delegateType because both native calls take a receiver, one
         /// handle and two bools. The delegate type fixes what is pushed to the native function, so
         /// a call with a different argument shape needs a different type.
         /// </summary>
         static D_44_delegateType InteractiveCloth_CUSTOM_AttachToColliderDelegate;
         static D_44_delegateType Mesh_CUSTOM_CombineMeshesDelegate;
         /// <summary>
         /// All remaining fields use D_45_delegateType, a two-argument shape. Most pass a receiver
         /// pointer and a handle. The Graphics call puts an int index first, and the Shader call
         /// puts a pinned string pointer first.
         /// </summary>
         static D_45_delegateType InteractiveCloth_CUSTOM_DetachFromColliderDelegate;
         static D_45_delegateType SkinnedCloth_Set_Custom_PropCoefficientsDelegate;
         static D_45_delegateType EdgeCollider2D_Set_Custom_PropPointsDelegate;
         static D_45_delegateType PolygonCollider2D_Set_Custom_PropPointsDelegate;
         static D_45_delegateType NavMeshAgent_CUSTOM_CopyPathToDelegate;
         static D_45_delegateType AnimationClip_CUSTOM_AddEventDelegate;
         static D_45_delegateType TerrainData_CUSTOM_Internal_CreateDelegate;
         static D_45_delegateType TerrainData_Set_Custom_PropDetailPrototypesDelegate;
         static D_45_delegateType TerrainData_Set_Custom_PropTreeInstancesDelegate;
         static D_45_delegateType TerrainData_Set_Custom_PropTreePrototypesDelegate;
         static D_45_delegateType TerrainData_Set_Custom_PropSplatPrototypesDelegate;
         static D_45_delegateType Mesh_Set_Custom_PropVerticesDelegate;
         static D_45_delegateType Mesh_Set_Custom_PropNormalsDelegate;
         static D_45_delegateType Mesh_Set_Custom_PropTangentsDelegate;
         static D_45_delegateType Mesh_Set_Custom_PropUvDelegate;
         static D_45_delegateType Mesh_Set_Custom_PropUv2Delegate;
         static D_45_delegateType Mesh_Set_Custom_PropColorsDelegate;
         static D_45_delegateType Mesh_Set_Custom_PropColors32Delegate;
         static D_45_delegateType Mesh_Set_Custom_PropTrianglesDelegate;
         static D_45_delegateType Mesh_Set_Custom_PropBoneWeightsDelegate;
         static D_45_delegateType Mesh_Set_Custom_PropBindposesDelegate;
         static D_45_delegateType SkinnedMeshRenderer_Set_Custom_PropBonesDelegate;
         static D_45_delegateType Renderer_Set_Custom_PropSharedMaterialsDelegate;
         static D_45_delegateType Renderer_Set_Custom_PropMaterialsDelegate;
         static D_45_delegateType Renderer_CUSTOM_SetPropertyBlockDelegate;
         static D_45_delegateType Renderer_CUSTOM_GetPropertyBlockDelegate;
         static D_45_delegateType ParticleEmitter_Set_Custom_PropParticlesDelegate;
         static D_45_delegateType ParticleAnimator_Set_Custom_PropColorAnimationDelegate;
         static D_45_delegateType ParticleRenderer_Set_Custom_PropUvTilesDelegate;
         static D_45_delegateType Graphics_CUSTOM_Internal_SetRandomWriteTargetBufferDelegate;
         static D_45_delegateType LightProbes_Set_Custom_PropCoefficientsDelegate;
         static D_45_delegateType GUITexture_Set_Custom_PropBorderDelegate;
         static D_45_delegateType Font_Set_Custom_PropFontNamesDelegate;
         static D_45_delegateType Font_Set_Custom_PropCharacterInfoDelegate;
         static D_45_delegateType Texture2D_CUSTOM_LoadRawTextureDataDelegate;
         static D_45_delegateType LODGroup_CUSTOM_SetLODSDelegate;
         static D_45_delegateType LightProbeGroup_Set_Custom_PropProbePositionsDelegate;
         static D_45_delegateType Shader_CUSTOM_SetGlobalBufferDelegate;
         static D_45_delegateType Material_Set_Custom_PropShaderKeywordsDelegate;

         /// <summary>
         /// Every argument after self is a plain value passed through unchanged, so self is the
         /// only one converted. This differs from the rest of the file, where the second argument
         /// always becomes a handle.
         /// </summary>
         public static unsafe void Terrain_CUSTOM_INTERNAL_CALL_Internal_RemoveTrees (object self, int terrainInstance, int position, float radius, int prototypeIndex) {
           if (Terrain_CUSTOM_INTERNAL_CALL_Internal_RemoveTreesDelegate == null){
             // Pointer arithmetic on a long* steps 8 bytes per slot, so slot 2103 is read at byte
             // offset 2103 × 8 = 16824 from funcPointers. The 64-bit value there is wrapped in an
             // IntPtr and turned into a delegate only while the field is still null.
             Terrain_CUSTOM_INTERNAL_CALL_Internal_RemoveTreesDelegate = (InternalCalls.D_43_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2103)), typeof(InternalCalls.D_43_delegateType)); // Terrain::CUSTOM_INTERNAL_CALL_Internal_RemoveTrees (self, terrainInstance, position, radius, prototypeIndex)
           }
           // self is typed object, so != compares references and does not use UnityEngine.Object's
           // own equality. A null self sends 0, while any non-null self, even one already
           // destroyed by the engine, sends whatever its m_CachedPtr holds. A non-null self that
           // is not a UnityEngine.Object makes the cast throw InvalidCastException.
           Terrain_CUSTOM_INTERNAL_CALL_Internal_RemoveTreesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, terrainInstance, position, radius, prototypeIndex);
         }
         /// <summary>
         /// collider is not converted to a cached pointer the way self is. It goes through
         /// GCHandledObjects.ObjectToGCHandle, so the native side receives a handle for it.
         /// </summary>
         public static unsafe void InteractiveCloth_CUSTOM_AttachToCollider (object self, object collider, bool tearable, bool twoWayInteraction) {
           if (InteractiveCloth_CUSTOM_AttachToColliderDelegate == null){
             InteractiveCloth_CUSTOM_AttachToColliderDelegate = (InternalCalls.D_44_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2104)), typeof(InternalCalls.D_44_delegateType)); // InteractiveCloth::CUSTOM_AttachToCollider (self, collider, tearable, twoWayInteraction)
           }
           // tearable and twoWayInteraction are passed in the order of the D_44 signature. Because
           // both are bools, swapping them would still compile but would send each flag into the
           // other's place.
           InteractiveCloth_CUSTOM_AttachToColliderDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ObjectToGCHandle (collider), tearable, twoWayInteraction);
         }
         /// <summary>
         /// combine is converted with ArrayToGCHandle rather than ObjectToGCHandle. This is the
         /// same helper the file applies to nearly every setter value, and each parameter keeps
         /// whichever helper its method already uses.
         /// </summary>
         public static unsafe void Mesh_CUSTOM_CombineMeshes (object self, object combine, bool mergeSubMeshes, bool useMatrices) {
           if (Mesh_CUSTOM_CombineMeshesDelegate == null){
             Mesh_CUSTOM_CombineMeshesDelegate = (InternalCalls.D_44_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2105)), typeof(InternalCalls.D_44_delegateType)); // Mesh::CUSTOM_CombineMeshes (self, combine, mergeSubMeshes, useMatrices)
           }
           Mesh_CUSTOM_CombineMeshesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (combine), mergeSubMeshes, useMatrices);
         }
         /// <summary>
         /// Detaching sends the same kind of collider handle as attaching, from slot 2106. It fits
         /// D_45 because it has no flags.
         /// </summary>
         public static unsafe void InteractiveCloth_CUSTOM_DetachFromCollider (object self, object collider) {
           if (InteractiveCloth_CUSTOM_DetachFromColliderDelegate == null){
             InteractiveCloth_CUSTOM_DetachFromColliderDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2106)), typeof(InternalCalls.D_45_delegateType)); // InteractiveCloth::CUSTOM_DetachFromCollider (self, collider)
           }
           InteractiveCloth_CUSTOM_DetachFromColliderDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ObjectToGCHandle (collider));
         }
         /// <summary>
         /// Most methods from here on are property setters. paramValue is the whole new value,
         /// handed over in a single call, and nothing is returned.
         /// </summary>
         public static unsafe void SkinnedCloth_Set_Custom_PropCoefficients (object self, object paramValue) {
           if (SkinnedCloth_Set_Custom_PropCoefficientsDelegate == null){
             SkinnedCloth_Set_Custom_PropCoefficientsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2107)), typeof(InternalCalls.D_45_delegateType)); // SkinnedCloth::set_Custom_PropCoefficients (self, paramValue)
           }
           SkinnedCloth_Set_Custom_PropCoefficientsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// The EdgeCollider2D and PolygonCollider2D setters have identical bodies except for their
         /// fields and slots, 2108 and 2109. Each is resolved and cached on its own.
         /// </summary>
         public static unsafe void EdgeCollider2D_Set_Custom_PropPoints (object self, object paramValue) {
           if (EdgeCollider2D_Set_Custom_PropPointsDelegate == null){
             EdgeCollider2D_Set_Custom_PropPointsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2108)), typeof(InternalCalls.D_45_delegateType)); // EdgeCollider2D::set_Custom_PropPoints (self, paramValue)
           }
           EdgeCollider2D_Set_Custom_PropPointsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void PolygonCollider2D_Set_Custom_PropPoints (object self, object paramValue) {
           if (PolygonCollider2D_Set_Custom_PropPointsDelegate == null){
             PolygonCollider2D_Set_Custom_PropPointsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2109)), typeof(InternalCalls.D_45_delegateType)); // PolygonCollider2D::set_Custom_PropPoints (self, paramValue)
           }
           PolygonCollider2D_Set_Custom_PropPointsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// path goes through ObjectToGCHandle as a single object handle. The wrapper returns void,
         /// so any data meant for the caller must come back through the object behind that handle.
         /// </summary>
         public static unsafe void NavMeshAgent_CUSTOM_CopyPathTo (object self, object path) {
           if (NavMeshAgent_CUSTOM_CopyPathToDelegate == null){
             NavMeshAgent_CUSTOM_CopyPathToDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2110)), typeof(InternalCalls.D_45_delegateType)); // NavMeshAgent::CUSTOM_CopyPathTo (self, path)
           }
           NavMeshAgent_CUSTOM_CopyPathToDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ObjectToGCHandle (path));
         }
         /// <summary>
         /// Only one evt handle is passed per call. Adding several events therefore takes several
         /// calls, each using the cached delegate after the first.
         /// </summary>
         public static unsafe void AnimationClip_CUSTOM_AddEvent (object self, object evt) {
           if (AnimationClip_CUSTOM_AddEventDelegate == null){
             AnimationClip_CUSTOM_AddEventDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2111)), typeof(InternalCalls.D_45_delegateType)); // AnimationClip::CUSTOM_AddEvent (self, evt)
           }
           AnimationClip_CUSTOM_AddEventDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ObjectToGCHandle (evt));
         }
         /// <summary>
         /// self and terrainData reach native code in different forms. self is sent as its
         /// m_CachedPtr, or 0 when null, and terrainData is sent as a handle, so the two are not
         /// interchangeable.
         /// </summary>
         public static unsafe void TerrainData_CUSTOM_Internal_Create (object self, object terrainData) {
           if (TerrainData_CUSTOM_Internal_CreateDelegate == null){
             TerrainData_CUSTOM_Internal_CreateDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2112)), typeof(InternalCalls.D_45_delegateType)); // TerrainData::CUSTOM_Internal_Create (self, terrainData)
           }
           TerrainData_CUSTOM_Internal_CreateDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ObjectToGCHandle (terrainData));
         }
         /// <summary>
         /// Four TerrainData setters use slots 2113 to 2116. Each sends its entire array as one
         /// handle; there is no per-element call.
         /// </summary>
         public static unsafe void TerrainData_Set_Custom_PropDetailPrototypes (object self, object paramValue) {
           if (TerrainData_Set_Custom_PropDetailPrototypesDelegate == null){
             TerrainData_Set_Custom_PropDetailPrototypesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2113)), typeof(InternalCalls.D_45_delegateType)); // TerrainData::set_Custom_PropDetailPrototypes (self, paramValue)
           }
           TerrainData_Set_Custom_PropDetailPrototypesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void TerrainData_Set_Custom_PropTreeInstances (object self, object paramValue) {
           if (TerrainData_Set_Custom_PropTreeInstancesDelegate == null){
             TerrainData_Set_Custom_PropTreeInstancesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2114)), typeof(InternalCalls.D_45_delegateType)); // TerrainData::set_Custom_PropTreeInstances (self, paramValue)
           }
           TerrainData_Set_Custom_PropTreeInstancesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void TerrainData_Set_Custom_PropTreePrototypes (object self, object paramValue) {
           if (TerrainData_Set_Custom_PropTreePrototypesDelegate == null){
             TerrainData_Set_Custom_PropTreePrototypesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2115)), typeof(InternalCalls.D_45_delegateType)); // TerrainData::set_Custom_PropTreePrototypes (self, paramValue)
           }
           TerrainData_Set_Custom_PropTreePrototypesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void TerrainData_Set_Custom_PropSplatPrototypes (object self, object paramValue) {
           if (TerrainData_Set_Custom_PropSplatPrototypesDelegate == null){
             TerrainData_Set_Custom_PropSplatPrototypesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2116)), typeof(InternalCalls.D_45_delegateType)); // TerrainData::set_Custom_PropSplatPrototypes (self, paramValue)
           }
           TerrainData_Set_Custom_PropSplatPrototypesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// Ten Mesh setters follow in slots 2117 to 2126. Each converts self the same way and
         /// sends paramValue through ArrayToGCHandle.
         /// </summary>
         public static unsafe void Mesh_Set_Custom_PropVertices (object self, object paramValue) {
           if (Mesh_Set_Custom_PropVerticesDelegate == null){
             Mesh_Set_Custom_PropVerticesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2117)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropVertices (self, paramValue)
           }
           // A null paramValue is still handed to ArrayToGCHandle. Whatever handle it yields for
           // null is decided in that helper, not in this method.
           Mesh_Set_Custom_PropVerticesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void Mesh_Set_Custom_PropNormals (object self, object paramValue) {
           if (Mesh_Set_Custom_PropNormalsDelegate == null){
             Mesh_Set_Custom_PropNormalsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2118)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropNormals (self, paramValue)
           }
           Mesh_Set_Custom_PropNormalsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void Mesh_Set_Custom_PropTangents (object self, object paramValue) {
           if (Mesh_Set_Custom_PropTangentsDelegate == null){
             Mesh_Set_Custom_PropTangentsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2119)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropTangents (self, paramValue)
           }
           Mesh_Set_Custom_PropTangentsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void Mesh_Set_Custom_PropUv (object self, object paramValue) {
           if (Mesh_Set_Custom_PropUvDelegate == null){
             Mesh_Set_Custom_PropUvDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2120)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropUv (self, paramValue)
           }
           Mesh_Set_Custom_PropUvDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void Mesh_Set_Custom_PropUv2 (object self, object paramValue) {
           if (Mesh_Set_Custom_PropUv2Delegate == null){
             Mesh_Set_Custom_PropUv2Delegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2121)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropUv2 (self, paramValue)
           }
           Mesh_Set_Custom_PropUv2Delegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// Colors and Colors32 are separate entry points in slots 2122 and 2123, so each array
         /// type reaches native code through its own function.
         /// </summary>
         public static unsafe void Mesh_Set_Custom_PropColors (object self, object paramValue) {
           if (Mesh_Set_Custom_PropColorsDelegate == null){
             Mesh_Set_Custom_PropColorsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2122)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropColors (self, paramValue)
           }
           Mesh_Set_Custom_PropColorsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void Mesh_Set_Custom_PropColors32 (object self, object paramValue) {
           if (Mesh_Set_Custom_PropColors32Delegate == null){
             Mesh_Set_Custom_PropColors32Delegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2123)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropColors32 (self, paramValue)
           }
           Mesh_Set_Custom_PropColors32Delegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// Worked slot example: triangles read slot 2124, which is 2124 × 8 = 16992 bytes into
         /// funcPointers.
         /// </summary>
         public static unsafe void Mesh_Set_Custom_PropTriangles (object self, object paramValue) {
           if (Mesh_Set_Custom_PropTrianglesDelegate == null){
             Mesh_Set_Custom_PropTrianglesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2124)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropTriangles (self, paramValue)
           }
           Mesh_Set_Custom_PropTrianglesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void Mesh_Set_Custom_PropBoneWeights (object self, object paramValue) {
           if (Mesh_Set_Custom_PropBoneWeightsDelegate == null){
             Mesh_Set_Custom_PropBoneWeightsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2125)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropBoneWeights (self, paramValue)
           }
           Mesh_Set_Custom_PropBoneWeightsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void Mesh_Set_Custom_PropBindposes (object self, object paramValue) {
           if (Mesh_Set_Custom_PropBindposesDelegate == null){
             Mesh_Set_Custom_PropBindposesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2126)), typeof(InternalCalls.D_45_delegateType)); // Mesh::set_Custom_PropBindposes (self, paramValue)
           }
           Mesh_Set_Custom_PropBindposesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// Bones go as one array handle, like the Mesh setters, but the receiver here is a
         /// SkinnedMeshRenderer's cached pointer.
         /// </summary>
         public static unsafe void SkinnedMeshRenderer_Set_Custom_PropBones (object self, object paramValue) {
           if (SkinnedMeshRenderer_Set_Custom_PropBonesDelegate == null){
             SkinnedMeshRenderer_Set_Custom_PropBonesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2127)), typeof(InternalCalls.D_45_delegateType)); // SkinnedMeshRenderer::set_Custom_PropBones (self, paramValue)
           }
           SkinnedMeshRenderer_Set_Custom_PropBonesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// sharedMaterials and materials use adjacent slots 2128 and 2129 but separate cached
         /// delegates. Resolving one does not resolve the other.
         /// </summary>
         public static unsafe void Renderer_Set_Custom_PropSharedMaterials (object self, object paramValue) {
           if (Renderer_Set_Custom_PropSharedMaterialsDelegate == null){
             Renderer_Set_Custom_PropSharedMaterialsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2128)), typeof(InternalCalls.D_45_delegateType)); // Renderer::set_Custom_PropSharedMaterials (self, paramValue)
           }
           Renderer_Set_Custom_PropSharedMaterialsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void Renderer_Set_Custom_PropMaterials (object self, object paramValue) {
           if (Renderer_Set_Custom_PropMaterialsDelegate == null){
             Renderer_Set_Custom_PropMaterialsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2129)), typeof(InternalCalls.D_45_delegateType)); // Renderer::set_Custom_PropMaterials (self, paramValue)
           }
           Renderer_Set_Custom_PropMaterialsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// properties is a single object, so ObjectToGCHandle is used here rather than the array
         /// helper.
         /// </summary>
         public static unsafe void Renderer_CUSTOM_SetPropertyBlock (object self, object properties) {
           if (Renderer_CUSTOM_SetPropertyBlockDelegate == null){
             Renderer_CUSTOM_SetPropertyBlockDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2130)), typeof(InternalCalls.D_45_delegateType)); // Renderer::CUSTOM_SetPropertyBlock (self, properties)
           }
           Renderer_CUSTOM_SetPropertyBlockDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ObjectToGCHandle (properties));
         }
         /// <summary>
         /// Has the same argument shape as the setter above and shares D_45, but reads slot 2131.
         /// With a void return, dest is the only channel back to the caller.
         /// </summary>
         public static unsafe void Renderer_CUSTOM_GetPropertyBlock (object self, object dest) {
           if (Renderer_CUSTOM_GetPropertyBlockDelegate == null){
             Renderer_CUSTOM_GetPropertyBlockDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2131)), typeof(InternalCalls.D_45_delegateType)); // Renderer::CUSTOM_GetPropertyBlock (self, dest)
           }
           Renderer_CUSTOM_GetPropertyBlockDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ObjectToGCHandle (dest));
         }
         /// <summary>
         /// Three particle setters use slots 2132 to 2134. They differ only in receiver type and
         /// slot, and all send their value as an array handle.
         /// </summary>
         public static unsafe void ParticleEmitter_Set_Custom_PropParticles (object self, object paramValue) {
           if (ParticleEmitter_Set_Custom_PropParticlesDelegate == null){
             ParticleEmitter_Set_Custom_PropParticlesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2132)), typeof(InternalCalls.D_45_delegateType)); // ParticleEmitter::set_Custom_PropParticles (self, paramValue)
           }
           ParticleEmitter_Set_Custom_PropParticlesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void ParticleAnimator_Set_Custom_PropColorAnimation (object self, object paramValue) {
           if (ParticleAnimator_Set_Custom_PropColorAnimationDelegate == null){
             ParticleAnimator_Set_Custom_PropColorAnimationDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2133)), typeof(InternalCalls.D_45_delegateType)); // ParticleAnimator::set_Custom_PropColorAnimation (self, paramValue)
           }
           ParticleAnimator_Set_Custom_PropColorAnimationDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void ParticleRenderer_Set_Custom_PropUvTiles (object self, object paramValue) {
           if (ParticleRenderer_Set_Custom_PropUvTilesDelegate == null){
             ParticleRenderer_Set_Custom_PropUvTilesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2134)), typeof(InternalCalls.D_45_delegateType)); // ParticleRenderer::set_Custom_PropUvTiles (self, paramValue)
           }
           ParticleRenderer_Set_Custom_PropUvTilesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// There is no receiver here. index is sent as is, in the first position where other
         /// methods put self's m_CachedPtr, and any range rule on it is left to the native side.
         /// uav goes through ObjectToGCHandle.
         /// </summary>
         public static unsafe void Graphics_CUSTOM_Internal_SetRandomWriteTargetBuffer (int index, object uav) {
           if (Graphics_CUSTOM_Internal_SetRandomWriteTargetBufferDelegate == null){
             Graphics_CUSTOM_Internal_SetRandomWriteTargetBufferDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2135)), typeof(InternalCalls.D_45_delegateType)); // Graphics::CUSTOM_Internal_SetRandomWriteTargetBuffer (index, uav)
           }
           Graphics_CUSTOM_Internal_SetRandomWriteTargetBufferDelegate.Invoke (index, GCHandledObjects.ObjectToGCHandle (uav));
         }
         public static unsafe void LightProbes_Set_Custom_PropCoefficients (object self, object paramValue) {
           if (LightProbes_Set_Custom_PropCoefficientsDelegate == null){
             LightProbes_Set_Custom_PropCoefficientsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2136)), typeof(InternalCalls.D_45_delegateType)); // LightProbes::set_Custom_PropCoefficients (self, paramValue)
           }
           LightProbes_Set_Custom_PropCoefficientsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// border is converted with ObjectToGCHandle, which no other setter in this file does.
         /// Every other Set_Custom method uses ArrayToGCHandle.
         /// </summary>
         public static unsafe void GUITexture_Set_Custom_PropBorder (object self, object paramValue) {
           if (GUITexture_Set_Custom_PropBorderDelegate == null){
             GUITexture_Set_Custom_PropBorderDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2137)), typeof(InternalCalls.D_45_delegateType)); // GUITexture::set_Custom_PropBorder (self, paramValue)
           }
           GUITexture_Set_Custom_PropBorderDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ObjectToGCHandle (paramValue));
         }
         /// <summary>
         /// Font names go as one array handle. The strings inside it are not pinned one by one
         /// here, unlike the string argument of Shader_CUSTOM_SetGlobalBuffer.
         /// </summary>
         public static unsafe void Font_Set_Custom_PropFontNames (object self, object paramValue) {
           if (Font_Set_Custom_PropFontNamesDelegate == null){
             Font_Set_Custom_PropFontNamesDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2138)), typeof(InternalCalls.D_45_delegateType)); // Font::set_Custom_PropFontNames (self, paramValue)
           }
           Font_Set_Custom_PropFontNamesDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         public static unsafe void Font_Set_Custom_PropCharacterInfo (object self, object paramValue) {
           if (Font_Set_Custom_PropCharacterInfoDelegate == null){
             Font_Set_Custom_PropCharacterInfoDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2139)), typeof(InternalCalls.D_45_delegateType)); // Font::set_Custom_PropCharacterInfo (self, paramValue)
           }
           Font_Set_Custom_PropCharacterInfoDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// data goes through ArrayToGCHandle like the setters, so the raw bytes are handed over as
         /// a handle and this method makes no copy of them.
         /// </summary>
         public static unsafe void Texture2D_CUSTOM_LoadRawTextureData (object self, object data) {
           if (Texture2D_CUSTOM_LoadRawTextureDataDelegate == null){
             Texture2D_CUSTOM_LoadRawTextureDataDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2140)), typeof(InternalCalls.D_45_delegateType)); // Texture2D::CUSTOM_LoadRawTextureData (self, data)
           }
           Texture2D_CUSTOM_LoadRawTextureDataDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (data));
         }
         /// <summary>
         /// Binding is by slot 2141, not by the native name, so the delegate reached depends only
         /// on that index. scriptingLODs is sent as an array handle.
         /// </summary>
         public static unsafe void LODGroup_CUSTOM_SetLODS (object self, object scriptingLODs) {
           if (LODGroup_CUSTOM_SetLODSDelegate == null){
             LODGroup_CUSTOM_SetLODSDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2141)), typeof(InternalCalls.D_45_delegateType)); // LODGroup::CUSTOM_SetLODS (self, scriptingLODs)
           }
           LODGroup_CUSTOM_SetLODSDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (scriptingLODs));
         }
         /// <summary>
         /// Probe positions are sent the same way as the other array setters, from slot 2142.
         /// </summary>
         public static unsafe void LightProbeGroup_Set_Custom_PropProbePositions (object self, object paramValue) {
           if (LightProbeGroup_Set_Custom_PropProbePositionsDelegate == null){
             LightProbeGroup_Set_Custom_PropProbePositionsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2142)), typeof(InternalCalls.D_45_delegateType)); // LightProbeGroup::set_Custom_PropProbePositions (self, paramValue)
           }
           LightProbeGroup_Set_Custom_PropProbePositionsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
         /// <summary>
         /// This is the only method here that takes a string. It has no receiver, and propertyName
         /// is passed as a raw character pointer rather than a handle.
         /// </summary>
         public static unsafe void Shader_CUSTOM_SetGlobalBuffer (string propertyName, object buffer) {
           if (Shader_CUSTOM_SetGlobalBufferDelegate == null){
             Shader_CUSTOM_SetGlobalBufferDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2143)), typeof(InternalCalls.D_45_delegateType)); // Shader::CUSTOM_SetGlobalBuffer (propertyName, buffer)
           }
           // fixed pins the string so the garbage collector cannot move its characters while
           // native code reads them. For a null propertyName the pointer is null, so 0 is sent.
           fixed( char* propertyName_ = propertyName) {
           // The Invoke must stay inside the fixed block because the string is pinned only until
           // the block ends. Moving the call outside would let the characters move during the
           // native call.
           Shader_CUSTOM_SetGlobalBufferDelegate.Invoke ((int)propertyName_, GCHandledObjects.ObjectToGCHandle (buffer));
           }
         }
         /// <summary>
         /// Slot 2144 is the last one used in this file. Shader keywords are sent as one array
         /// handle, like the other setters.
         /// </summary>
         public static unsafe void Material_Set_Custom_PropShaderKeywords (object self, object paramValue) {
           if (Material_Set_Custom_PropShaderKeywordsDelegate == null){
             Material_Set_Custom_PropShaderKeywordsDelegate = (InternalCalls.D_45_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long *)funcPointers + 2144)), typeof(InternalCalls.D_45_delegateType)); // Material::set_Custom_PropShaderKeywords (self, paramValue)
           }
           Material_Set_Custom_PropShaderKeywordsDelegate.Invoke (self!=null?((UnityEngine.Object)self).m_CachedPtr:(int)0, GCHandledObjects.ArrayToGCHandle (paramValue));
         }
       }
     }
