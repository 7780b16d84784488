/*
 * Forwards managed calls for 2D physics queries, 2D colliders, plane tests, animation, game
 * objects, avatars, terrain, meshes, GUI hit tests, textures and materials to native functions
 * whose addresses sit in the shared funcPointers table. Each public method owns one static
 * delegate field. The field stays null until the method's first call, is then built once with
 * Marshal.GetDelegateForFunctionPointer from a fixed table entry, and is reused on later calls. On
 * the way in, objects and arrays become GC handles, a UnityEngine.Object becomes its m_CachedPtr
 * (0 for null), and a string becomes a pinned char pointer. On the way out, int results are
 * returned as they are or resolved back to managed objects or arrays through GCHandledObjects.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;
using WinRTBridge;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Cached native delegates, one per method below, bound to table entries 2249 through 2287
        /// in the order they are declared. Fields share a delegate type when their native functions
        /// take the same argument layout. For example, OverlapArea and OverlapAreaAll both use
        /// D_50_delegateType and differ only in table entry, 2249 versus 2250, and in how their
        /// callers read the returned int.
        /// </summary>
        static D_50_delegateType Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaDelegate;
        static D_50_delegateType Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaAllDelegate;
        /// <summary>
        /// Both NonAlloc entry points use D_51_delegateType: two ints, a results handle, an int
        /// mask and two floats, with an int coming back that their callers return unchanged.
        /// </summary>
        static D_51_delegateType Physics2D_CUSTOM_INTERNAL_CALL_LinecastNonAllocDelegate;
        static D_51_delegateType Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaNonAllocDelegate;
        static D_52_delegateType Physics2D_CUSTOM_INTERNAL_CALL_Internal_RaycastDelegate;
        static D_53_delegateType Physics2D_CUSTOM_INTERNAL_CALL_RaycastAllDelegate;
        static D_54_delegateType Physics2D_CUSTOM_INTERNAL_CALL_RaycastNonAllocDelegate;
        static D_55_delegateType Physics2D_CUSTOM_INTERNAL_CALL_Internal_GetRayIntersectionDelegate;
        static D_56_delegateType Physics2D_CUSTOM_INTERNAL_CALL_GetRayIntersectionNonAllocDelegate;
        /// <summary>
        /// OverlapPoint and OverlapPointAll share D_57_delegateType; the returned int is read as
        /// one object handle by the first and as an array handle by the second.
        /// </summary>
        static D_57_delegateType Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointDelegate;
        static D_57_delegateType Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointAllDelegate;
        static D_58_delegateType Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointNonAllocDelegate;
        static D_59_delegateType Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleDelegate;
        static D_59_delegateType Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleAllDelegate;
        static D_60_delegateType Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleNonAllocDelegate;
        /// <summary>
        /// D_61_delegateType returns bool and takes a handle plus an int. Collider2D passes an
        /// object handle through it, while GeometryUtility passes an array handle through the same
        /// signature.
        /// </summary>
        static D_61_delegateType Collider2D_CUSTOM_INTERNAL_CALL_OverlapPointDelegate;
        static D_61_delegateType GeometryUtility_CUSTOM_INTERNAL_CALL_TestPlanesAABBDelegate;
        /// <summary>
        /// Every D_62_delegateType field from here down takes two ints and yields an int. Depending
        /// on the method, the first int is an object's m_CachedPtr or a plain int passed through,
        /// and the second is an int or a pinned string pointer.
        /// </summary>
        static D_62_delegateType PolygonCollider2D_CUSTOM_GetPathDelegate;
        static D_62_delegateType OffMeshLinkData_CUSTOM_GetOffMeshLinkInternalDelegate;
        static D_62_delegateType Animation_CUSTOM_GetStateDelegate;
        static D_62_delegateType Animation_CUSTOM_GetStateAtIndexDelegate;
        static D_62_delegateType GameObject_CUSTOM_GetComponentByNameDelegate;
        static D_62_delegateType GameObject_CUSTOM_AddComponentDelegate;
        static D_62_delegateType Animator_CUSTOM_GetCurrentAnimationClipStateDelegate;
        static D_62_delegateType Animator_CUSTOM_GetNextAnimationClipStateDelegate;
        static D_62_delegateType Animator_CUSTOM_GetBoneTransformDelegate;
        static D_62_delegateType AvatarBuilder_CUSTOM_BuildHumanAvatarDelegate;
        static D_62_delegateType AvatarBuilder_CUSTOM_BuildGenericAvatarDelegate;
        static D_62_delegateType TerrainData_CUSTOM_GetAlphamapTextureDelegate;
        static D_62_delegateType Terrain_CUSTOM_Internal_GetTerrainDataDelegate;
        static D_62_delegateType Terrain_CUSTOM_Internal_GetMaterialTemplateDelegate;
        static D_62_delegateType CombineInstance_CUSTOM_InternalGetMeshDelegate;
        static D_62_delegateType Mesh_CUSTOM_GetTrianglesDelegate;
        static D_62_delegateType Mesh_CUSTOM_GetIndicesDelegate;
        static D_62_delegateType Mesh_CUSTOM_GetTriangleStripDelegate;
        static D_62_delegateType GUILayer_CUSTOM_INTERNAL_CALL_HitTestDelegate;
        static D_62_delegateType Texture2D_CUSTOM_GetPixels32Delegate;
        static D_62_delegateType Texture3D_CUSTOM_GetPixelsDelegate;
        static D_62_delegateType Material_CUSTOM_GetTextureDelegate;

        #region UnityEngine.Physics2D

        /// <summary>
        /// Single-result area overlap: the five arguments go unchanged to table entry 2249, and the
        /// int it returns is resolved as a handle to one managed object.
        /// </summary>
        public unsafe static object Physics2D_CUSTOM_INTERNAL_CALL_OverlapArea(int pointA, int pointB, int layerMask, float minDepth, float maxDepth)
        {
            // Lazy binding: the delegate is created on the first call only and kept in the static
            // field, so later calls skip the marshalling lookup. A zero table entry makes
            // GetDelegateForFunctionPointer throw ArgumentNullException at this point rather than
            // at the call.
            if (Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2249]), typeof(D_50_delegateType)) as D_50_delegateType;

            // GCHandleToObject turns the returned int back into the managed object it stands for;
            // the result is typed only as object, so the caller casts it.
            return GCHandledObjects.GCHandleToObject(Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaDelegate(pointA, pointB, layerMask, minDepth, maxDepth));
        }

        /// <summary>
        /// Same arguments as OverlapArea, but the int that comes back is resolved with
        /// GCHandleToPinnedArrayObject, so the caller gets an array object rather than a single
        /// one.
        /// </summary>
        public unsafe static object Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaAll(int pointA, int pointB, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaAllDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaAllDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2250]), typeof(D_50_delegateType)) as D_50_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaAllDelegate(pointA, pointB, layerMask, minDepth, maxDepth));
        }

        /// <summary>
        /// NonAlloc form: the caller's results array is handed over as a handle from
        /// ArrayToGCHandle, so native code works on that array. The int from native code is
        /// returned as is, with no handle conversion.
        /// </summary>
        public unsafe static int Physics2D_CUSTOM_INTERNAL_CALL_LinecastNonAlloc(int start, int end, object results, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_LinecastNonAllocDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_LinecastNonAllocDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2251]), typeof(D_51_delegateType)) as D_51_delegateType;

            // results sits third in the native argument list, between the two point ints and the
            // mask, matching the managed parameter order.
            return Physics2D_CUSTOM_INTERNAL_CALL_LinecastNonAllocDelegate(start, end, GCHandledObjects.ArrayToGCHandle(results), layerMask, minDepth, maxDepth);
        }

        /// <summary>
        /// Area counterpart of LinecastNonAlloc. It reuses D_51_delegateType with entry 2252, and
        /// it converts results and returns the int in the same way.
        /// </summary>
        public unsafe static int Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaNonAlloc(int pointA, int pointB, object results, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaNonAllocDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaNonAllocDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2252]), typeof(D_51_delegateType)) as D_51_delegateType;

            return Physics2D_CUSTOM_INTERNAL_CALL_OverlapAreaNonAllocDelegate(pointA, pointB, GCHandledObjects.ArrayToGCHandle(results), layerMask, minDepth, maxDepth);
        }

        /// <summary>
        /// Returns nothing. All seven arguments, raycastHit included, pass to entry 2253 exactly as
        /// supplied, with no handle conversion on any of them.
        /// </summary>
        public unsafe static void Physics2D_CUSTOM_INTERNAL_CALL_Internal_Raycast(int origin, int direction, float distance, int layerMask, float minDepth, float maxDepth, int raycastHit)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_Internal_RaycastDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_Internal_RaycastDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2253]), typeof(D_52_delegateType)) as D_52_delegateType;

            Physics2D_CUSTOM_INTERNAL_CALL_Internal_RaycastDelegate(origin, direction, distance, layerMask, minDepth, maxDepth, raycastHit);
        }

        /// <summary>
        /// Multi-hit raycast: same leading arguments as Internal_Raycast minus raycastHit, and the
        /// returned int is resolved as an array handle.
        /// </summary>
        public unsafe static object Physics2D_CUSTOM_INTERNAL_CALL_RaycastAll(int origin, int direction, float distance, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_RaycastAllDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_RaycastAllDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2254]), typeof(D_53_delegateType)) as D_53_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Physics2D_CUSTOM_INTERNAL_CALL_RaycastAllDelegate(origin, direction, distance, layerMask, minDepth, maxDepth));
        }

        /// <summary>
        /// Here results comes third, after direction and before distance, which is the order
        /// D_54_delegateType expects, so the delegate call keeps it there. The int result is
        /// returned unconverted.
        /// </summary>
        public unsafe static int Physics2D_CUSTOM_INTERNAL_CALL_RaycastNonAlloc(int origin, int direction, object results, float distance, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_RaycastNonAllocDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_RaycastNonAllocDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2255]), typeof(D_54_delegateType)) as D_54_delegateType;

            return Physics2D_CUSTOM_INTERNAL_CALL_RaycastNonAllocDelegate(origin, direction, GCHandledObjects.ArrayToGCHandle(results), distance, layerMask, minDepth, maxDepth);
        }

        /// <summary>
        /// Same shape as Internal_Raycast, with no return value and every argument passed through
        /// as given, but it takes a single ray int and no depth range.
        /// </summary>
        public unsafe static void Physics2D_CUSTOM_INTERNAL_CALL_Internal_GetRayIntersection(int ray, float distance, int layerMask, int raycastHit)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_Internal_GetRayIntersectionDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_Internal_GetRayIntersectionDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2256]), typeof(D_55_delegateType)) as D_55_delegateType;

            Physics2D_CUSTOM_INTERNAL_CALL_Internal_GetRayIntersectionDelegate(ray, distance, layerMask, raycastHit);
        }

        /// <summary>
        /// results is the second native argument here, converted with ArrayToGCHandle. The int that
        /// comes back is returned without conversion.
        /// </summary>
        public unsafe static int Physics2D_CUSTOM_INTERNAL_CALL_GetRayIntersectionNonAlloc(int ray, object results, float distance, int layerMask)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_GetRayIntersectionNonAllocDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_GetRayIntersectionNonAllocDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2257]), typeof(D_56_delegateType)) as D_56_delegateType;

            return Physics2D_CUSTOM_INTERNAL_CALL_GetRayIntersectionNonAllocDelegate(ray, GCHandledObjects.ArrayToGCHandle(results), distance, layerMask);
        }

        /// <summary>
        /// Point overlap with a single result. The four arguments pass to entry 2258 unchanged, and
        /// the result is resolved as one object handle.
        /// </summary>
        public unsafe static object Physics2D_CUSTOM_INTERNAL_CALL_OverlapPoint(int point, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2258]), typeof(D_57_delegateType)) as D_57_delegateType;

            return GCHandledObjects.GCHandleToObject(Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointDelegate(point, layerMask, minDepth, maxDepth));
        }

        /// <summary>
        /// Same delegate type and arguments as OverlapPoint at the next table entry, 2259. The
        /// result is read as an array handle instead.
        /// </summary>
        public unsafe static object Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointAll(int point, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointAllDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointAllDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2259]), typeof(D_57_delegateType)) as D_57_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointAllDelegate(point, layerMask, minDepth, maxDepth));
        }

        /// <summary>
        /// NonAlloc point query: results goes second as an array handle, and the returned int is
        /// passed back untouched.
        /// </summary>
        public unsafe static int Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointNonAlloc(int point, object results, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointNonAllocDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointNonAllocDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2260]), typeof(D_58_delegateType)) as D_58_delegateType;

            return Physics2D_CUSTOM_INTERNAL_CALL_OverlapPointNonAllocDelegate(point, GCHandledObjects.ArrayToGCHandle(results), layerMask, minDepth, maxDepth);
        }

        /// <summary>
        /// Circle overlap adds a float radius after the point. The single result is resolved with
        /// GCHandleToObject.
        /// </summary>
        public unsafe static object Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircle(int point, float radius, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2261]), typeof(D_59_delegateType)) as D_59_delegateType;

            return GCHandledObjects.GCHandleToObject(Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleDelegate(point, radius, layerMask, minDepth, maxDepth));
        }

        /// <summary>
        /// Shares D_59_delegateType with OverlapCircle and uses entry 2262. The returned handle is
        /// resolved as an array.
        /// </summary>
        public unsafe static object Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleAll(int point, float radius, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleAllDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleAllDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2262]), typeof(D_59_delegateType)) as D_59_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleAllDelegate(point, radius, layerMask, minDepth, maxDepth));
        }

        /// <summary>
        /// results sits between radius and the mask here. The int result is returned as the native
        /// side produced it.
        /// </summary>
        public unsafe static int Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleNonAlloc(int point, float radius, object results, int layerMask, float minDepth, float maxDepth)
        {
            if (Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleNonAllocDelegate == null)
                Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleNonAllocDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2263]), typeof(D_60_delegateType)) as D_60_delegateType;

            return Physics2D_CUSTOM_INTERNAL_CALL_OverlapCircleNonAllocDelegate(point, radius, GCHandledObjects.ArrayToGCHandle(results), layerMask, minDepth, maxDepth);
        }

        #endregion

        #region UnityEngine.Collider2D

        /// <summary>
        /// self travels as a GC handle from ObjectToGCHandle, unlike the methods further down that
        /// send an object's m_CachedPtr. The native bool is returned directly.
        /// </summary>
        public unsafe static bool Collider2D_CUSTOM_INTERNAL_CALL_OverlapPoint(object self, int point)
        {
            if (Collider2D_CUSTOM_INTERNAL_CALL_OverlapPointDelegate == null)
                Collider2D_CUSTOM_INTERNAL_CALL_OverlapPointDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2264]), typeof(D_61_delegateType)) as D_61_delegateType;

            return Collider2D_CUSTOM_INTERNAL_CALL_OverlapPointDelegate(GCHandledObjects.ObjectToGCHandle(self), point);
        }

        #endregion

        #region UnityEngine.GeometryUtility

        /// <summary>
        /// planes is converted with ArrayToGCHandle, so the native side receives an array handle,
        /// while bounds passes as a plain int. Entry 2265 reuses D_61_delegateType.
        /// </summary>
        public unsafe static bool GeometryUtility_CUSTOM_INTERNAL_CALL_TestPlanesAABB(object planes, int bounds)
        {
            if (GeometryUtility_CUSTOM_INTERNAL_CALL_TestPlanesAABBDelegate == null)
                GeometryUtility_CUSTOM_INTERNAL_CALL_TestPlanesAABBDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2265]), typeof(D_61_delegateType)) as D_61_delegateType;

            return GeometryUtility_CUSTOM_INTERNAL_CALL_TestPlanesAABBDelegate(GCHandledObjects.ArrayToGCHandle(planes), bounds);
        }

        #endregion

        #region UnityEngine.PolygonCollider2D

        /// <summary>
        /// A null self is sent as 0. A non-null self that is not a UnityEngine.Object makes the as
        /// cast yield null, and reading m_CachedPtr then throws NullReferenceException. The
        /// returned int is resolved as an array handle.
        /// </summary>
        public unsafe static object PolygonCollider2D_CUSTOM_GetPath(object self, int index)
        {
            if (PolygonCollider2D_CUSTOM_GetPathDelegate == null)
                PolygonCollider2D_CUSTOM_GetPathDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2266]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(PolygonCollider2D_CUSTOM_GetPathDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, index));
        }

        #endregion

        #region UnityEngine.OffMeshLinkData

        /// <summary>
        /// Both arguments are plain ints, so nothing is converted on the way in. Only the result is
        /// turned into a managed object from its handle.
        /// </summary>
        public unsafe static object OffMeshLinkData_CUSTOM_GetOffMeshLinkInternal(int self, int instanceID)
        {
            if (OffMeshLinkData_CUSTOM_GetOffMeshLinkInternalDelegate == null)
                OffMeshLinkData_CUSTOM_GetOffMeshLinkInternalDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2267]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(OffMeshLinkData_CUSTOM_GetOffMeshLinkInternalDelegate(self, instanceID));
        }

        #endregion

        #region UnityEngine.Animation

        /// <summary>
        /// The state is looked up by string. The name is pinned and its address sent as the second
        /// native argument.
        /// </summary>
        public unsafe static object Animation_CUSTOM_GetState(object self, string name)
        {
            if (Animation_CUSTOM_GetStateDelegate == null)
                Animation_CUSTOM_GetStateDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2268]), typeof(D_62_delegateType)) as D_62_delegateType;

            // fixed pins name so the collector cannot move it while native code reads it, and the
            // char pointer is cast to int to fit the delegate slot. A null name yields a null
            // pointer, so 0 is sent. The return sits inside the block so the pin holds for the
            // whole native call.
            fixed (char* param = name)
            {
                return GCHandledObjects.GCHandleToObject(Animation_CUSTOM_GetStateDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, (int)param));
            }
        }

        /// <summary>
        /// Index form of GetState. The int index passes unchanged, and the result is resolved as
        /// one object rather than an array.
        /// </summary>
        public unsafe static object Animation_CUSTOM_GetStateAtIndex(object self, int index)
        {
            if (Animation_CUSTOM_GetStateAtIndexDelegate == null)
                Animation_CUSTOM_GetStateAtIndexDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2269]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(Animation_CUSTOM_GetStateAtIndexDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, index));
        }

        #endregion

        #region UnityEngine.GameObject

        /// <summary>
        /// type is a string, so it is pinned for the call like the name in
        /// Animation_CUSTOM_GetState. The result comes back as one object handle.
        /// </summary>
        public unsafe static object GameObject_CUSTOM_GetComponentByName(object self, string type)
        {
            if (GameObject_CUSTOM_GetComponentByNameDelegate == null)
                GameObject_CUSTOM_GetComponentByNameDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2270]), typeof(D_62_delegateType)) as D_62_delegateType;

            fixed (char* param = type)
            {
                return GCHandledObjects.GCHandleToObject(GameObject_CUSTOM_GetComponentByNameDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, (int)param));
            }
        }

        /// <summary>
        /// Same pinning pattern as GetComponentByName, at entry 2271. The returned handle is
        /// resolved with GCHandleToObject.
        /// </summary>
        public unsafe static object GameObject_CUSTOM_AddComponent(object self, string className)
        {
            if (GameObject_CUSTOM_AddComponentDelegate == null)
                GameObject_CUSTOM_AddComponentDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2271]), typeof(D_62_delegateType)) as D_62_delegateType;

            fixed (char* param = className)
            {
                return GCHandledObjects.GCHandleToObject(GameObject_CUSTOM_AddComponentDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, (int)param));
            }
        }

        #endregion

        #region UnityEngine.Animator

        /// <summary>
        /// layerIndex passes through unchanged. The returned int is an array handle, so
        /// GCHandleToPinnedArrayObject resolves it to an array object.
        /// </summary>
        public unsafe static object Animator_CUSTOM_GetCurrentAnimationClipState(object self, int layerIndex)
        {
            if (Animator_CUSTOM_GetCurrentAnimationClipStateDelegate == null)
                Animator_CUSTOM_GetCurrentAnimationClipStateDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2272]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Animator_CUSTOM_GetCurrentAnimationClipStateDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, layerIndex));
        }

        /// <summary>
        /// Mirrors GetCurrentAnimationClipState at the next entry, 2273, with the same null and
        /// cast handling of self and the same array conversion of the result.
        /// </summary>
        public unsafe static object Animator_CUSTOM_GetNextAnimationClipState(object self, int layerIndex)
        {
            if (Animator_CUSTOM_GetNextAnimationClipStateDelegate == null)
                Animator_CUSTOM_GetNextAnimationClipStateDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2273]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Animator_CUSTOM_GetNextAnimationClipStateDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, layerIndex));
        }

        /// <summary>
        /// humanBoneId is passed as given. The result is a single object handle, unlike the two
        /// clip-state methods above.
        /// </summary>
        public unsafe static object Animator_CUSTOM_GetBoneTransform(object self, int humanBoneId)
        {
            if (Animator_CUSTOM_GetBoneTransformDelegate == null)
                Animator_CUSTOM_GetBoneTransformDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2274]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(Animator_CUSTOM_GetBoneTransformDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, humanBoneId));
        }

        #endregion

        #region UnityEngine.AvatarBuilder

        /// <summary>
        /// The object parameter here is go, not self, but it is turned into m_CachedPtr (0 when
        /// null) in the same way. monoHumanDescription is a plain int.
        /// </summary>
        public unsafe static object AvatarBuilder_CUSTOM_BuildHumanAvatar(object go, int monoHumanDescription)
        {
            if (AvatarBuilder_CUSTOM_BuildHumanAvatarDelegate == null)
                AvatarBuilder_CUSTOM_BuildHumanAvatarDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2275]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(AvatarBuilder_CUSTOM_BuildHumanAvatarDelegate(go == null ? 0 : (go as UnityEngine.Object).m_CachedPtr, monoHumanDescription));
        }

        /// <summary>
        /// rootMotionTransformName is pinned with fixed and sent as an int pointer. A null name
        /// gives 0.
        /// </summary>
        public unsafe static object AvatarBuilder_CUSTOM_BuildGenericAvatar(object go, string rootMotionTransformName)
        {
            if (AvatarBuilder_CUSTOM_BuildGenericAvatarDelegate == null)
                AvatarBuilder_CUSTOM_BuildGenericAvatarDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2276]), typeof(D_62_delegateType)) as D_62_delegateType;

            fixed (char* param = rootMotionTransformName)
            {
                return GCHandledObjects.GCHandleToObject(AvatarBuilder_CUSTOM_BuildGenericAvatarDelegate(go == null ? 0 : (go as UnityEngine.Object).m_CachedPtr, (int)param));
            }
        }

        #endregion

        #region UnityEngine.TerrainData

        /// <summary>
        /// index passes unchanged, and the result is resolved as a single object.
        /// </summary>
        public unsafe static object TerrainData_CUSTOM_GetAlphamapTexture(object self, int index)
        {
            if (TerrainData_CUSTOM_GetAlphamapTextureDelegate == null)
                TerrainData_CUSTOM_GetAlphamapTextureDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2277]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(TerrainData_CUSTOM_GetAlphamapTextureDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, index));
        }


        #endregion

        #region UnityEngine.Terrain

        /// <summary>
        /// Sends both self's m_CachedPtr and the separate terrainInstance int. The native side gets
        /// both values, and the result is one object handle.
        /// </summary>
        public unsafe static object Terrain_CUSTOM_Internal_GetTerrainData(object self, int terrainInstance)
        {
            if (Terrain_CUSTOM_Internal_GetTerrainDataDelegate == null)
                Terrain_CUSTOM_Internal_GetTerrainDataDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2278]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(Terrain_CUSTOM_Internal_GetTerrainDataDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, terrainInstance));
        }

        /// <summary>
        /// Same argument shape as Internal_GetTerrainData at entry 2279, and the result is resolved
        /// to a single object.
        /// </summary>
        public unsafe static object Terrain_CUSTOM_Internal_GetMaterialTemplate(object self, int terrainInstance)
        {
            if (Terrain_CUSTOM_Internal_GetMaterialTemplateDelegate == null)
                Terrain_CUSTOM_Internal_GetMaterialTemplateDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2279]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(Terrain_CUSTOM_Internal_GetMaterialTemplateDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, terrainInstance));
        }

        #endregion

        #region UnityEngine.CombineInstance

        /// <summary>
        /// Like OffMeshLinkData_CUSTOM_GetOffMeshLinkInternal, both ints go straight through, and
        /// only the returned handle is converted.
        /// </summary>
        public unsafe static object CombineInstance_CUSTOM_InternalGetMesh(int self, int instanceID)
        {
            if (CombineInstance_CUSTOM_InternalGetMeshDelegate == null)
                CombineInstance_CUSTOM_InternalGetMeshDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2280]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(CombineInstance_CUSTOM_InternalGetMeshDelegate(self, instanceID));
        }

        #endregion

        #region UnityEngine.Mesh

        /// <summary>
        /// submesh passes unchanged, and the returned int is resolved as an array handle.
        /// </summary>
        public unsafe static object Mesh_CUSTOM_GetTriangles(object self, int submesh)
        {
            if (Mesh_CUSTOM_GetTrianglesDelegate == null)
                Mesh_CUSTOM_GetTrianglesDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2281]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Mesh_CUSTOM_GetTrianglesDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, submesh));
        }

        /// <summary>
        /// Same as GetTriangles at entry 2282. The result is also converted as an array.
        /// </summary>
        public unsafe static object Mesh_CUSTOM_GetIndices(object self, int submesh)
        {
            if (Mesh_CUSTOM_GetIndicesDelegate == null)
                Mesh_CUSTOM_GetIndicesDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2282]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Mesh_CUSTOM_GetIndicesDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, submesh));
        }

        /// <summary>
        /// Third mesh index query. It shares the argument handling and array conversion of the two
        /// above, at entry 2284 minus one, 2283.
        /// </summary>
        public unsafe static object Mesh_CUSTOM_GetTriangleStrip(object self, int submesh)
        {
            if (Mesh_CUSTOM_GetTriangleStripDelegate == null)
                Mesh_CUSTOM_GetTriangleStripDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2283]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Mesh_CUSTOM_GetTriangleStripDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, submesh));
        }

        #endregion

        #region UnityEngine.GUILayer

        /// <summary>
        /// screenPosition is a plain int passed through, and the result is resolved as one object,
        /// not an array.
        /// </summary>
        public unsafe static object GUILayer_CUSTOM_INTERNAL_CALL_HitTest(object self, int screenPosition)
        {
            if (GUILayer_CUSTOM_INTERNAL_CALL_HitTestDelegate == null)
                GUILayer_CUSTOM_INTERNAL_CALL_HitTestDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2284]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(GUILayer_CUSTOM_INTERNAL_CALL_HitTestDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, screenPosition));
        }

        #endregion

        #region UnityEngine.Texture2D

        /// <summary>
        /// The returned int names an array and goes through GCHandleToPinnedArrayObject. miplevel
        /// passes unchanged.
        /// </summary>
        public unsafe static object Texture2D_CUSTOM_GetPixels32(object self, int miplevel)
        {
            if (Texture2D_CUSTOM_GetPixels32Delegate == null)
                Texture2D_CUSTOM_GetPixels32Delegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2285]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Texture2D_CUSTOM_GetPixels32Delegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, miplevel));
        }

        #endregion

        #region UnityEngine.Texture3D

        /// <summary>
        /// Same pattern as Texture2D_CUSTOM_GetPixels32 at entry 2286, with array conversion of the
        /// result.
        /// </summary>
        public unsafe static object Texture3D_CUSTOM_GetPixels(object self, int miplevel)
        {
            if (Texture3D_CUSTOM_GetPixelsDelegate == null)
                Texture3D_CUSTOM_GetPixelsDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2286]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToPinnedArrayObject(Texture3D_CUSTOM_GetPixelsDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, miplevel));
        }

        #endregion

        #region UnityEngine.Material

        /// <summary>
        /// Last table entry in this group, 2287. nameID is an int passed through, and the result is
        /// one object handle.
        /// </summary>
        public unsafe static object Material_CUSTOM_GetTexture(object self, int nameID)
        {
            if (Material_CUSTOM_GetTextureDelegate == null)
                Material_CUSTOM_GetTextureDelegate = Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[2287]), typeof(D_62_delegateType)) as D_62_delegateType;

            return GCHandledObjects.GCHandleToObject(Material_CUSTOM_GetTextureDelegate(self == null ? 0 : (self as UnityEngine.Object).m_CachedPtr, nameID));
        }

        #endregion
    }
}
