/*
 * Builds groups of flat cloud pieces and drifts them across the map each frame. Each piece is a
 * copy of one shared plane model, with a material picked by cloud type and a darkened shadow copy.
 * The materials and the plane model sit in static caches that every group shares. SetCloudData
 * must run before the pieces exist: it creates one CloudPart per init object and widens the
 * group's left and right extents. Update moves the whole group, nudges each piece by its own
 * aberration and, if enabled, fades pieces that come near avoidable objects, using a per-piece
 * timestamp to skip pieces that are far away.
 */
using System;
using System.Collections.Generic;
using GameCodeShared;
using UnityEngine;

/// <summary>
/// Moving collections of 2D clouds.
/// </summary>
public class CloudGroup : MonoBehaviour
{
    #region Fields and constants

    //Make sure to update these!
    public static CloudType First_Core = CloudType.Core_1;
    /// <summary>
    /// These bounds rely on the enum order below, with core types at 0 to 5 and trail types at 6 to
    /// 10.
    /// </summary>
    public static CloudType Last_Core = CloudType.Core_6;
    public static CloudType First_Trail = CloudType.Trail_1;
    public static CloudType Last_Trail = CloudType.Trail_5;

    private const float OBJECT_FADE_DISTANCE = 15.0f;
    /// <summary>
    /// Squared so it can be compared directly with the squared distances from
    /// GetSquareDistanceToShell without a square root: 15 gives 225.
    /// </summary>
    private const float OBJECT_FADE_DISTANCE_SQUARED = OBJECT_FADE_DISTANCE * OBJECT_FADE_DISTANCE;
    /// <summary>
    /// Shadow alpha when the cloud itself is fully opaque; callers scale it, so a cloud alpha of
    /// 0.5 gives a shadow alpha of 0.1.
    /// </summary>
    private const float MAX_SHADOW_ALPHA = 0.2f;

    public enum CloudType
    {
        Core_1,
        Core_2,
        Core_3,
        Core_4,
        Core_5,
        Core_6,
        Trail_1,
        Trail_2,
        Trail_3,
        Trail_4,
        Trail_5,
        /// <summary>
        /// Count sentinel: SetMaterials loops up to it, so a new type must be added before it.
        /// </summary>
        Max_Cloud_Types,
    }

    /// <summary>
    /// Describes one piece to build; scales default to 1 and AlphaFalloffDistance defaults to 8,
    /// and each value is copied onto the CloudPart.
    /// </summary>
    public class CloudPartInitializationObject
    {
        public CloudType Type;
        public Vector2 Offset;
        public float VerticalScale = 1;
        public float HorizontalScale = 1;
        public float Spin;
        public float GrowthPeriod;
        public float GrowthSizeVariance;
        public float VelocityAbberation;
        public float AlphaFalloffDistance = 8f;
    }

    #region Private Class

    private class CloudPart
    {
        public GameObject Part;
        public GameObject Shadow;

        public float HorizontalScale;
        public float VerticalScale;

        public float Spin;
        public float SpinOffset;

        public float GrowthPeriod;
        public float GrowthPeriodOffset;
        public float GrowthSizeVariance;

        public float VelocityAbberation;

        public float AlphaFalloffDistance;

        /// <summary>
        /// Time.time before which FadeBasedOnAvoidableObjects skips this piece; it starts at 0, so
        /// the first fade pass checks every piece.
        /// </summary>
        public float NextDistanceCheckEstimate;

        #region Constructor
        /// <summary>
        /// Loads the static materials and plane model itself, so pieces can be built even if no
        /// group's Awake has run yet.
        /// </summary>
        public CloudPart(Transform _parentTransform, int _partCount, CloudPartInitializationObject _initObj)
        {
            SetMaterials();
            if (s_mapPlane == null)
            {
                s_mapPlane = (GameObject) GameController.ResManager.GetItem("Model", "MapPlane");
            }

            SpinOffset = GUIEngine.GUIRand.RandomFloat(Mathf.PI * 2);
            GrowthPeriodOffset = GUIEngine.GUIRand.RandomFloat(Mathf.PI * 2);

            Part = (GameObject)Instantiate(s_mapPlane, Vector3.zero, Quaternion.LookRotation(new Vector3(0, 0, 1)));
            Part.name = "cloudPart" + _partCount;
            Part.renderer.sharedMaterial = s_cloudTypes[_initObj.Type];
            Part.transform.parent = _parentTransform;
            // Offset.y maps to world z, and the height is CloudsY plus the piece index, so the
            // third piece (index 2) sits at CloudsY + 2, above earlier pieces.
            Part.transform.position = new Vector3(_parentTransform.position.x + _initObj.Offset.x, MapLogic.CloudsY + _partCount, _parentTransform.position.z + _initObj.Offset.y);

            Part.transform.Rotate(180, 180, 0);
            // The plane lies in XZ, so the horizontal scale goes on x and the vertical scale on z.
            Part.transform.localScale = new Vector3(_initObj.HorizontalScale, 1, _initObj.VerticalScale);
            HorizontalScale = _initObj.HorizontalScale;
            VerticalScale = _initObj.VerticalScale;
            Spin = _initObj.Spin;
            GrowthPeriod = _initObj.GrowthPeriod;
            GrowthSizeVariance = _initObj.GrowthSizeVariance;
            VelocityAbberation = _initObj.VelocityAbberation;
            AlphaFalloffDistance = _initObj.AlphaFalloffDistance;

            Part.transform.Rotate(new Vector3(0, 1, 0), SpinOffset);

            // Cloned after the rotation and scale, so the shadow copies the piece's material, size
            // and spin, then drops by 0.25 and shifts by -3 in x and -8 in z in world space.
            // Reading renderer.material gives the shadow its own material instance, so tinting it
            // black leaves the shared cloud material unchanged.
            Shadow = (GameObject)Instantiate(Part, Part.transform.position, Part.transform.rotation);
            Shadow.name = Part.name + "_Shadow";
            Shadow.transform.Translate(-3.0f, -0.25f, -8.0f, Space.World);
            Shadow.renderer.material.color = new Color(0, 0, 0, MAX_SHADOW_ALPHA);
            Shadow.transform.parent = _parentTransform;
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Shared by every group: filled by SetMaterials and emptied by any group's OnDestroy.
    /// </summary>
    private static Dictionary<CloudType, Material> s_cloudTypes;
    private static GameObject s_mapPlane;

    /// <summary>
    /// Set from outside; this class reads VelocityZNegative to move the group, VelocityNormalized
    /// for aberration and VelocityMagnitude for the fade-check estimate.
    /// </summary>
    public Vector3 Velocity;
    public float VelocityMagnitude;
    public Vector3 VelocityNormalized;
    public Vector3 VelocityZNegative;

    /// <summary>
    /// The explicit max range of the top/bottom/left/right horizontal bounds of this cloud group.
    /// </summary>
    private float m_rightLengthFromOrigin;
    /// <summary>
    /// Smallest and largest part Offset.x seen by AddNewCloudPart. Both start at 0, so the range
    /// always includes the origin: offsets 3 and 7 give left 0 and right 7.
    /// </summary>
    private float m_leftLengthFromOrigin;

    public float RightLengthFromOrigin
    {
        get
        {
            return m_rightLengthFromOrigin;
        }
    }

    public float LeftLengthFromOrigin
    {
        get
        {
            return m_leftLengthFromOrigin;
        }
    }
    
    private float m_lastUpdateTime;
    private List<CloudPart> m_cloudParts;
    private List<AvoidableObject> m_avoidableObjects;
    /// <summary>
    /// Fading runs only when this is true and a list has been passed to SetAvoidableObject.
    /// </summary>
    public bool UseAvoidableObjectsForFading;

    #endregion

    #region Unity

    void Awake()
    {
        SetMaterials();

        if (s_mapPlane == null)
        {
            s_mapPlane = (GameObject)GameController.ResManager.GetItem("Model", "MapPlane");
        }
    }

    /// <summary>
    /// Set the cloud type materials.
    /// </summary>
    public static void SetMaterials()
    {
        // Loads only types not already present, from "Map/Materials/Clouds_" plus the enum name,
        // such as Clouds_Core_1, so it refills the cache after OnDestroy has cleared it.
        if (s_cloudTypes == null)
        {
            s_cloudTypes = new Dictionary<CloudType, Material>();
        }

        for (CloudType cloudType = CloudType.Core_1; cloudType < CloudType.Max_Cloud_Types; ++cloudType)
        {
            if (!s_cloudTypes.ContainsKey(cloudType))
            {
                Material material = (Material)Resources.Load("Map/Materials/Clouds_" + cloudType, typeof(Material));
                s_cloudTypes.Add(cloudType, material);
            }
        }
    }

    void Start()
    {
        m_lastUpdateTime = Time.time;
    }

    /// <summary>
    /// Destroys each piece's per-object material instances, then unloads the shared cached
    /// materials and empties the cache, so the next SetMaterials call loads them again.
    /// </summary>
    void OnDestroy()
    {
        if (m_cloudParts != null)
        {
            foreach (var cloudPart in m_cloudParts)
            {
                if (cloudPart.Part != null && cloudPart.Part.renderer != null && cloudPart.Part.renderer.material != null)
                {
                    Destroy(cloudPart.Part.renderer.material);
                }
                if (cloudPart.Shadow != null && cloudPart.Shadow.renderer != null && cloudPart.Shadow.renderer.material != null)
                {
                    Destroy(cloudPart.Shadow.renderer.material);
                }
            }
            m_cloudParts.Clear();
            m_cloudParts = null;
        }

        // The cache is already empty if another group was destroyed earlier.
        if (s_cloudTypes.Count == 0)
        {
            return;
        }

        foreach (Material material in s_cloudTypes.Values)
        {
            Resources.UnloadAsset(material);
        }

        s_cloudTypes.Clear();
    }
    #endregion

    #region Public
    /// <summary>
    /// Pieces are built in array order, and each index sets that piece's name suffix and height.
    /// </summary>
    public void SetCloudData(CloudPartInitializationObject[] _cloudInitObjs)
    {
        if (m_cloudParts != null)
        {
            m_cloudParts.Clear();
            m_cloudParts = null;
        }
        m_cloudParts = new List<CloudPart>();

        for (int i = 0; i < _cloudInitObjs.Length; ++i)
        {
            AddNewCloudPart(_cloudInitObjs[i]);
        }
    }

    /// <summary>
    /// Needs SetCloudData to have run first, since it walks m_cloudParts.
    /// </summary>
    public void SetAlpha(float _alpha)
    {
        for (int i = 0; i < m_cloudParts.Count; ++i)
        {
            SetPartAlpha(m_cloudParts[i].Part, _alpha);
            SetPartAlpha(m_cloudParts[i].Shadow, MAX_SHADOW_ALPHA * _alpha);
        }
    }

    public void SetPartAlpha(GameObject _part, float _alpha)
    {
        Material material = _part.renderer.material;
        // Comparing first avoids writing an unchanged color on every fade pass.
        if (material.GetColor("_Color").a != _alpha)
        {
            material.color = new Color(material.color.r, material.color.g, material.color.b, _alpha);
        }
    }

    public void SetAvoidableObject(List<AvoidableObject> _avoidableObjects)
    {
        m_avoidableObjects = _avoidableObjects;
    }

    /// <summary>
    /// For each piece due for a check, finds the nearest avoidable shell and sets alpha from that
    /// distance, then schedules the next check if the piece is outside fade range.
    /// </summary>
    private void FadeBasedOnAvoidableObjects()
    {
        List<CloudPart> cloudParts = m_cloudParts;
        List<AvoidableObject> avoidables = m_avoidableObjects;
        int cloudPartsCount = cloudParts.Count;
        int avoidablesCount = avoidables.Count;
        for (int cloudIndex = 0; cloudIndex < cloudPartsCount; ++cloudIndex)
        {
            CloudPart cloudPart = cloudParts[cloudIndex];
            if (cloudPart.NextDistanceCheckEstimate > Time.time)
            {
                continue; //Skip this one. It is too far away for any of our avoidables to actually do anything.
            }

            float closestSquareDistance = float.MaxValue;
            Vector3 pos = cloudPart.Part.transform.position;
            for (int avoidableIndex = 0; avoidableIndex < avoidablesCount; ++avoidableIndex)
            {
                float avoidableDistance = avoidables[avoidableIndex].GetSquareDistanceToShell(pos.x, pos.z);
                if (avoidableDistance < closestSquareDistance)
                {
                    // Negative squared distances are clamped to 0.
                    closestSquareDistance = Mathf.Clamp(avoidableDistance, 0, float.MaxValue);

                    // 5.0625 is 2.25 squared, and 2.25 / 15 = 0.15, which is the alpha floor, so
                    // no closer avoidable could lower the alpha further.
                    if (closestSquareDistance <= 5.0625f)
                    {
                        break; //We are close enough, stop trying to find the closest.
                    }
                }
            }

            float closestDistance = Mathf.Sqrt(closestSquareDistance);
            // The piece cannot reach fade range sooner than (d - 15) / (1.5 × speed): d = 45 and
            // speed 4 give 30 / 6 = 5 seconds until the next check.
            if (closestSquareDistance > OBJECT_FADE_DISTANCE_SQUARED)
            {
                //This ensures that we do not have to any way over check this cloud to see if it needs to fade.
                cloudPart.NextDistanceCheckEstimate = Time.time + (closestDistance - OBJECT_FADE_DISTANCE) / (VelocityMagnitude * 1.5f);
            }

            // Alpha scales linearly with distance up to full at 15: d = 6 gives 0.4, with a shadow
            // alpha of 0.08.
            float alpha = Mathf.Clamp(closestDistance / OBJECT_FADE_DISTANCE, 0.15f, 1f);
            SetPartAlpha(cloudPart.Part, alpha);
            SetPartAlpha(cloudPart.Shadow, MAX_SHADOW_ALPHA * alpha);
        }
    }

    void Update()
    {
        if (!GameController.Paused)
        {
            // m_lastUpdateTime is refreshed even while paused, so resuming does not produce one
            // large jump.
            float delta = Time.time - m_lastUpdateTime;

            ApplyVelocity(delta);
            ApplyChangesToCloudParts(delta);

            if (m_avoidableObjects != null && UseAvoidableObjectsForFading)
            {
                FadeBasedOnAvoidableObjects();
            }
        }

        m_lastUpdateTime = Time.time;
    }
    #endregion

    #region Private
    private void ApplyVelocity(float _delta)
    {
        // Children move with the group transform.
        transform.position += VelocityZNegative * _delta;
    }

    private void ApplyChangesToCloudParts(float _delta)
    {
        if (m_cloudParts == null || m_cloudParts.Count == 0)
        {
            return;
        }

        // Aberration is an extra offset along the unit direction, independent of
        // VelocityMagnitude: aberration 0.5 over a delta of 0.02 moves the piece 0.01 units.
        Vector3 velocity = VelocityNormalized;
        velocity.x *= _delta;
        velocity.y *= _delta;
        velocity.z *= _delta;

        int cloudPartsCount = m_cloudParts.Count;
        for (int i = 0, end = cloudPartsCount; i < end; ++i)
        {
            CloudPart cloudPart = m_cloudParts[i];
            GameObject part = cloudPart.Part;

            float abberation = cloudPart.VelocityAbberation;
            if (abberation != 0)
            {
                var pos = part.transform.position;
                pos.x += velocity.x * abberation;
                pos.y += velocity.y * abberation;
                pos.z += velocity.z * abberation;
                part.transform.position = pos;
            }
        }

    }

    private void AddNewCloudPart(CloudPartInitializationObject _initObj)
    {
        // The current count becomes the new piece's index, which sets its name and height.
        CloudPart cloudPart = new CloudPart(transform, m_cloudParts.Count, _initObj);
        m_cloudParts.Add(cloudPart);

        if (m_leftLengthFromOrigin > _initObj.Offset.x)
        {
            m_leftLengthFromOrigin = _initObj.Offset.x;
        }
        if (m_rightLengthFromOrigin < _initObj.Offset.x)
        {
            m_rightLengthFromOrigin = _initObj.Offset.x;
        }
    }
    #endregion
    }
