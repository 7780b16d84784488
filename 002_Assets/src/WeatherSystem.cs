using System.Collections.Generic;
using UnityEngine;

// The weather over the map: a few cloud groups blown across it by the wind. A group that drifts out past the
// bounds comes back in on the other side; near the avoidable objects (islands) the clouds fade out.
public class WeatherSystem : MonoBehaviour
{
    const int CloudGroupCount = 4;
    static readonly Vector3 Wind = new Vector3(2.0f, 0.0f, 0.5f);

    Vector2 m_bounds;
    List<CloudGroup> m_cloudGroups = new List<CloudGroup>();
    List<AvoidableObject> m_avoidableObjects;

    // The clouds wander over the map bounds widened by the margin (a negative margin widens them).
    public void CalculateBounds(float _boundsX, float _boundsY, float _margin)
    {
        m_bounds = new Vector2(_boundsX - _margin, _boundsY - _margin);
    }

    public void SetAvoidPositions(List<AvoidableObject> _avoidableObjects)
    {
        m_avoidableObjects = _avoidableObjects;
    }

    // The groups are made once MapLogic has set the bounds and the objects to avoid.
    void Start()
    {
        for (int i = 0; i < CloudGroupCount; ++i)
        {
            GameObject groupObject = new GameObject("CloudGroup" + i);
            groupObject.transform.parent = transform;
            groupObject.transform.position = new Vector3(Random.Range(-m_bounds.x, m_bounds.x), 0, Random.Range(-m_bounds.y, m_bounds.y));

            CloudGroup group = groupObject.AddComponent<CloudGroup>();
            group.Velocity = Wind;
            group.VelocityMagnitude = Wind.magnitude;
            group.VelocityNormalized = Wind.normalized;
            group.VelocityZNegative = new Vector3(Wind.x, Wind.y, -Wind.z);

            CloudGroup.CloudPartInitializationObject core = new CloudGroup.CloudPartInitializationObject();
            core.Type = CloudGroup.First_Core + Random.Range(0, CloudGroup.Last_Core - CloudGroup.First_Core + 1);
            core.HorizontalScale = core.VerticalScale = Random.Range(1.5f, 2.5f);

            CloudGroup.CloudPartInitializationObject trail = new CloudGroup.CloudPartInitializationObject();
            trail.Type = CloudGroup.First_Trail + Random.Range(0, CloudGroup.Last_Trail - CloudGroup.First_Trail + 1);
            trail.Offset = new Vector2(-8f, 0f);
            trail.VelocityAbberation = -0.2f;

            group.SetCloudData(new CloudGroup.CloudPartInitializationObject[] { core, trail });
            group.SetAvoidableObject(m_avoidableObjects);
            group.UseAvoidableObjectsForFading = m_avoidableObjects != null;
            m_cloudGroups.Add(group);
        }
    }

    void Update()
    {
        foreach (CloudGroup group in m_cloudGroups)
        {
            Vector3 pos = group.transform.position;
            if (pos.x + group.LeftLengthFromOrigin > m_bounds.x)
            {
                pos.x = -m_bounds.x - group.RightLengthFromOrigin;
            }
            if (pos.z > m_bounds.y)
            {
                pos.z = -m_bounds.y;
            }
            else if (pos.z < -m_bounds.y)
            {
                pos.z = m_bounds.y;
            }
            group.transform.position = pos;
        }
    }
}
