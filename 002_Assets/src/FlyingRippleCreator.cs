/*
 * Spins a set of cloud objects around this object and periodically clones one as a fading,
 * shrinking trail. Start spaces the clouds evenly in a circle and creates a separate holder object
 * at the scene root for the trails, which needs this object to have a parent. Each frame, Update
 * orbits the clouds and fades and shrinks every trail. Trails that fall below 0.1 alpha are queued
 * and destroyed after the loop. The holder is destroyed together with this component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates ripple trails from clouds rotating around this object.
/// </summary>
public class FlyingRippleCreator : MonoBehaviour
{
    #region Fields and constants
    //Public
    public List<GameObject> RotatingClouds;

    /// <summary>
    /// A trail spawns every 3 / TrailsPerSecond seconds (0.75 s at 4), and TrailLife is the number
    /// of seconds for alpha and scale to drop by 1.
    /// </summary>
    public float TrailsPerSecond = 4;
    public float TrailLife = 4;
    
    //Private
    private List<GameObject> m_cloudTrail;
    /// <summary>
    /// Trails are collected here and removed after the loop over m_cloudTrail, since removing them
    /// during that loop would break its enumeration.
    /// </summary>
    private List<GameObject> m_trailsToDelete;
    private float m_lastTimeTrailSpawned;
    private GameObject rippleHolder;
    #endregion

    #region Unity
    void Start()
    {
        m_trailsToDelete = new List<GameObject>();
        m_cloudTrail = new List<GameObject>();

        m_lastTimeTrailSpawned = Time.time;

        rippleHolder = new GameObject(transform.parent.name + " Ripple holder");
        rippleHolder.transform.position = Vector3.zero;

        ArrangeCloudsAroundCentre();
    }

    private void ArrangeCloudsAroundCentre()
    {
        if (RotatingClouds == null || RotatingClouds.Count == 0)
        {
            return;
        }

        // Four clouds end up 90 degrees apart, each placed 1.5 units along its local x and then
        // rotated about z.
        float spaceBetweenClouds = 360.0f / RotatingClouds.Count;

        for (int i = 0; i < RotatingClouds.Count; i++)
        {
            RotatingClouds[i].transform.position = transform.position;
            RotatingClouds[i].transform.Translate(new Vector3(1.5f, 0, 0), Space.Self);
            RotatingClouds[i].transform.RotateAround(transform.position, new Vector3(0, 0, 1), spaceBetweenClouds * i);
        }
    }

    public void OnDestroy()
    {
        if (rippleHolder != null)
        {
            Destroy(rippleHolder);
        }
    }

    void Update()
    {
        if (Time.timeScale == 0.0f)
        {
            return; //paused
        }

        for (int i = 0; i < RotatingClouds.Count; i++)
        {
            // Orbits about a tilted axis at 45 degrees per second, then resets the rotation so
            // each cloud keeps a fixed facing.
            RotatingClouds[i].transform.RotateAround(transform.position, new Vector3(0.0f, 0.3f, 1.0f), 45 * Time.deltaTime);
            RotatingClouds[i].transform.rotation = Quaternion.Euler(0, 180, 180);
        }

        if (m_cloudTrail != null && m_cloudTrail.Count > 0)
        {
            // A trail's alpha is capped at the first cloud's alpha, so fading the source clouds
            // fades their trails too.
            float alphaValue = RotatingClouds[0].renderer.material.color.a;

            foreach (GameObject cloud in m_cloudTrail)
            {
                float currentCloudAlphaValue = Mathf.Min(cloud.renderer.material.color.a, alphaValue);

                if (currentCloudAlphaValue < 0.1f) //instead checking for zero, than actually have to do this
                {
                    m_trailsToDelete.Add(cloud);
                }
                else
                {
                    // With TrailLife 4, a trail goes from alpha 1 to below 0.1 in about 3.6
                    // seconds; the color is reset to white each frame.
                    cloud.renderer.material.color = new Color(1, 1, 1, currentCloudAlphaValue - (Time.deltaTime / TrailLife));
                    float scale = Mathf.Clamp01(cloud.transform.localScale.x - (Time.deltaTime / TrailLife));
                    cloud.transform.localScale = new Vector3(scale, scale, scale);
                }
            }
        }

        if (m_trailsToDelete != null && m_trailsToDelete.Count > 0)
        {
            foreach (GameObject trail in m_trailsToDelete)
            {
                m_cloudTrail.Remove(trail);
                if (trail != null && trail.renderer != null && trail.renderer.material != null)
                {
                    // Destroys the material instance made by reading renderer.material before
                    // destroying the object.
                    UnityEngine.Object.Destroy(trail.renderer.material);
                }
                UnityEngine.Object.Destroy(trail);
            }
            m_trailsToDelete.Clear();
        }

        if (Time.time - m_lastTimeTrailSpawned > 3f / TrailsPerSecond)
        {
            SpawnTrail();
        }
    }
    #endregion

    #region Private
    private void SpawnTrail()
    {
        // The timestamp is set before the checks, so even an empty cloud list waits a full
        // interval between attempts.
        m_lastTimeTrailSpawned = Time.time;

        if (RotatingClouds == null || RotatingClouds.Count == 0 || m_cloudTrail == null) 
        {
            return;
        }

        int ndx = UnityEngine.Random.Range(0, RotatingClouds.Count);
        // Clones a random cloud, copying its material and scale, and places it at that cloud's
        // current position.
        GameObject trail = (GameObject)UnityEngine.Object.Instantiate(RotatingClouds[ndx]);
        trail.transform.position = RotatingClouds[ndx].transform.position;
        trail.transform.parent = rippleHolder.transform;
        trail.name = "RippleTrail";
        m_cloudTrail.Add(trail);
    }
    #endregion
}
