/*
 * Ties one trail from TrailEffectManager to this object: setting Active true creates it from
 * DescName, setting it false destroys it, Update feeds it this transform each frame, and OnDestroy
 * releases it.
 */
using UnityEngine;

public class TrailEmitter : MonoBehaviour
{
    public string DescName = "BasicTrail";

    private TrailEffectManager.Trail m_trail = null;

    public bool Active
    {
        get
        {
            return m_trail != null;
        }
        set
        {
            // Comparing first means repeated sets neither create a second trail nor destroy one
            // twice.
            if (value != Active)
            {
                if (m_trail == null)
                {
                    m_trail = TrailEffectManager.Get.CreateTrail(DescName);
                }
                else
                {
                    TrailEffectManager.Get.DestroyTrail(m_trail);
                    m_trail = null;
                }
            }
        }
    }

    // Update is called once per frame
    public void Update()
    {
        if (Active)
        {
            m_trail.AddTransform(transform);
        }
    }

    public void OnDestroy()
    {
        Active = false;
    }
}
