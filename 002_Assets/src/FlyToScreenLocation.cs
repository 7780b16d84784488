/*
 * Flies an object from a 3D point toward a screen position, spinning and resizing it on the way,
 * and calls a callback once when it gets close. SetFlyToScreenInfo starts the flight; until it is
 * called, m_isAnimating is false and Update does nothing. The destination is converted to world
 * space each frame through the main camera, so it follows camera moves. Acceleration grows over a
 * fixed 1.55-second span, after which the object is steered straight at the target at maximum
 * speed.
 */
using System;
using GameCodeShared;
using UnityEngine;

public class FlyToScreenLocation : MonoBehaviour {
    /// <summary>
    /// SetFlyToScreenInfo resets acceleration to 100 and maximum speed to 300, so these setters
    /// only take effect if called after it.
    /// </summary>
    public float Acceleration
    {
        set{ m_acceleration = value; }
    }
    public bool ShouldScale
    {
        set{ m_shouldScale = value; }
    }
    public float MaxSpeed
    {
        set{
            m_maxSpeed = value;
        }
    }
    Vector3 m_screenDestination;
    Vector3 m_velocity;
    Vector3 m_axisOfRotation;
    float m_startedTime;
    float m_lastUpdateTime;
    float m_timeUntilOld;
    float m_acceleration;
    float m_maxSpeed;
    float m_degreesPerSecond;
    float m_startScale;
    bool m_shouldScale = true;
    bool m_usesYHack = true;
    bool m_isAnimating;
    float m_heightIn3DSpace;

    private float m_valueOfObject;

    public FlyToScreenLocation()
    {
    }

    public FlyToScreenLocation(Vector3 _start3DPosition, Vector3 _screenDestination, Vector3 _initialVelocity)
    {
        transform.position = _start3DPosition;
        m_velocity = _screenDestination;
        m_screenDestination = _screenDestination;
    }

    public delegate void DestinationReachedEvent(GameObject _sender);
    DestinationReachedEvent m_onReachedDestination;

    void Start()
    {
    }

    void OnDestroy()
    {
        m_isAnimating = false;
        m_onReachedDestination = null;
    }

    public void SetFlyToScreenInfo(Vector3 _start3DPosition, Vector3 _screenDestination, Vector3 _initialVelocity,
                                   float _scale, float _endScale, float _animHeight, DestinationReachedEvent _callback)
    {
        m_usesYHack = true;

        m_heightIn3DSpace = _animHeight;

        transform.position = new Vector3(_start3DPosition.x, m_heightIn3DSpace, _start3DPosition.z);
        transform.localScale = new Vector3(_scale, _scale, _scale);

        m_velocity = _initialVelocity;
        m_screenDestination = _screenDestination;
        m_screenDestination.y = m_heightIn3DSpace;

        m_startScale = _scale;
        m_onReachedDestination = _callback;

        m_acceleration = 100;
        m_maxSpeed = 300;

        m_degreesPerSecond = 360.0f;
        m_isAnimating = true;

        m_lastUpdateTime = Time.time;
        m_startedTime = m_lastUpdateTime;
        // perTimeNrm reaches 1 after 1.55 seconds.
        m_timeUntilOld = 1.55f;

        m_axisOfRotation = new Vector3(UnityEngine.Random.Range(-1.0f, 1.0f), UnityEngine.Random.Range(-1.0f, 1.0f), UnityEngine.Random.Range(-1.0f, 1.0f));
        transform.Rotate(m_axisOfRotation, UnityEngine.Random.Range(-Mathf.PI, Mathf.PI));
    }

    public void SetFlyToScreenInfo(Vector3 _start3DPosition, Vector3 _screenDestination, Vector3 _initialVelocity,
                               float _scale, float _endScale, float _animHeight, DestinationReachedEvent _callback, float _acceleration, float maxSpeed, bool usesYHack)
    {
        // Runs the base setup first and then overrides the defaults it wrote.
        SetFlyToScreenInfo(_start3DPosition, _screenDestination, _initialVelocity, _scale, _endScale, _animHeight, _callback);

        m_acceleration = _acceleration;
        m_maxSpeed = maxSpeed;
        m_usesYHack = usesYHack;
    }

    void Update()
    {        
        if (!m_isAnimating || GameController.Paused || Camera.main == null)
        {
            return;
        }

        float delta = Time.time - m_lastUpdateTime;

        float timeSinceLaunched = Time.time - m_startedTime;

        float perTimeNrm = timeSinceLaunched / m_timeUntilOld;

        Vector3 destPosition = Camera.main.ScreenToWorldPoint(m_screenDestination);
        if (m_usesYHack)
        {
            destPosition.y = m_heightIn3DSpace;
            // The y hack flattens the target to the flight height and shifts z by orthographicSize
            // / 9, so a size of 18 shifts it by 2.
            destPosition.z += (Camera.main.orthographicSize / 9f);
        }
        
        Vector3 vectorToDestination = destPosition - transform.position;
        
        // This gives zero at launch, 30.5 times the base value at t = 0.5 and 61 times at t = 1;
        // Lerp clamps t, so it stays at 61 times after that.
        float newAcceleration = m_acceleration + Mathf.Lerp(-m_acceleration, m_acceleration * 60, perTimeNrm);

        m_velocity += vectorToDestination.normalized * newAcceleration * delta;

        if (m_velocity.magnitude > m_maxSpeed)
        {
            m_velocity = m_velocity.normalized * m_maxSpeed;
        }

        if (perTimeNrm > 1.0f)
        {
            // Once the flight time is up, the object heads straight at the target at maximum speed
            // and can no longer drift or orbit.
            m_velocity = vectorToDestination.normalized * m_maxSpeed;
        }

        // 1 + s - (2t - 1)² equals s at t = 0 and t = 1 and peaks at 1 + s at t = 0.5; within 50
        // units it also shrinks with distance, so at 25 units it is at most 0.5.
        float newScale = 1.0f + m_startScale - Mathf.Pow(perTimeNrm * 2.0f - 1.0f, 2.0f);

        newScale = Mathf.Clamp(newScale, 0.1f, 1.2f);

        if (vectorToDestination.magnitude < 50)
        {
            newScale = Mathf.Clamp(vectorToDestination.magnitude / 50, 0.1f, newScale);
        }

        if (m_shouldScale)
        {
            transform.localScale = new Vector3(newScale, newScale, newScale);
        }
        else
        {
            transform.localScale = new Vector3(1, 1, 1);
        }

        transform.position = transform.position + m_velocity * delta;
        transform.Rotate(m_axisOfRotation, m_degreesPerSecond * delta);

        // The cutoff scales from 1 to 5 as the orthographic size goes from 0 to 40: a size of 20
        // gives 3.
        float distanceCutOff = Mathf.Lerp(1, 5, Camera.main.orthographicSize / 40f);

        // The 0.25 threshold (about 0.39 s) stops a start near the target from finishing at once,
        // and clearing the callback makes it fire only once.
        if (((transform.position - destPosition).magnitude < distanceCutOff) && m_onReachedDestination != null && perTimeNrm > 0.25f)
        {
            m_onReachedDestination(gameObject);
            m_onReachedDestination = null;
            m_isAnimating = false;
        }

        m_lastUpdateTime = Time.time;
    }

    public void SetObjectValue(float _value)
    {
        m_valueOfObject = _value;
    }

    public float GetObjectValue()
    {
        return m_valueOfObject;
    }
}
