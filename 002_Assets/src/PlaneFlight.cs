using UnityEngine;

public class PlaneFlight : MonoBehaviour
{
    public enum PlaneState
    {
        Normal,
        BarrelRoll,
        VerticalLoop,
    };

    private float m_rollAngle = 0;
    
    private PlaneState m_state = PlaneState.Normal;

    public const float defaultFlightSpeed = 0.3f;

    public float flightSpeed = defaultFlightSpeed;
    public float rotateRate = 0.04f;
    
    // Stuff for the barrel roll
    private int m_barrelRollDirection = 1; // 1 for SPIN-Y or -1 for SPIN-EE
    public float TimeToCompleteRoll = 2.0f;

    // Stuff for the vertical flip
    public float TimeToCompleteFlip = 4.0f;
    
    // The fraction of time to use for the in and out portions of the loop
    // i.e. the plane should went mostly level at the start and end of the cycle + the in/out time
    public float InOutTimeFractionForLoop = 0.1f;

    private float m_verticalLoopInitialY;
    private float m_verticalLoopStartScale = 1.0f;
    
    private float m_actionStartTime;
    private float m_timeToCompleteAction;


    private Vector3 m_targetScreenPosition;
    private bool m_useTargetScreenPosition = false;

    private void Update()
    {
        if (Camera.main == null || Time.timeScale == 0) // We do this so we don't wipe out the rotation from the main menu
            return;
        float dt = Mathf.Max(0.01f, Time.deltaTime); // We do this so we don't have crazy flight controls when loading stuff
        // Get the world position to turn towards
        Vector3 target;

        if (m_useTargetScreenPosition)
        {
            target = Camera.main.ScreenToWorldPoint(m_targetScreenPosition);
        }
        else
        {
            target = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2.0f, Screen.height / 2.0f, Camera.main.nearClipPlane));
        }
        target.y = transform.position.y;
        
        // Turn to face it
        Vector3 toTarget = target - transform.position;
        Quaternion toRotation;
        
        if (m_state == PlaneState.Normal) // No fancy stuff going on - normal tracking
        {
            // Fly
            transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
            transform.Translate(new Vector3(0, 0, Mathf.Max(toTarget.magnitude * flightSpeed * dt*2, flightSpeed)));
            
            // Face target
            toRotation = Quaternion.LookRotation(toTarget.normalized);

            transform.rotation = Quaternion.Slerp(transform.rotation, toRotation, Mathf.Max(toTarget.magnitude * rotateRate*2, rotateRate) * dt);
            float angle = transform.rotation.eulerAngles.y - toRotation.eulerAngles.y;
            // Normalize angle to [-180, 180] range
            if (angle > 180) angle -= 360; else if (angle < -180) angle += 360;

            float angleMax = 60.0f;
            float angleMin = -60.0f;
            
            float shakeAngle = Mathf.Sin(4.0f*Time.time)*5.0f;
            
            m_rollAngle += (angle - m_rollAngle)*dt;
            m_rollAngle = Mathf.Clamp(m_rollAngle, angleMin - shakeAngle, angleMax + shakeAngle);
            
            transform.rotation *= Quaternion.Euler(0, 0, m_rollAngle);
            transform.position = new Vector3(transform.position.x, MapLogic.PlaneY, transform.position.z); // Keep it from floating up into the sky
        }
        else if (m_state == PlaneState.BarrelRoll)
        {
            // no roll, but keep flying forwards
            transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
            transform.Translate(new Vector3(0, 0, Mathf.Max(toTarget.magnitude * flightSpeed * dt*2, flightSpeed)));

            transform.rotation *= Quaternion.Euler(0, 0, m_rollAngle + m_barrelRollDirection*Mathf.Lerp(0, 360.0f, (Time.time - m_actionStartTime)/m_timeToCompleteAction));

            if (Time.time - m_actionStartTime > m_timeToCompleteAction)
            {
                m_state = PlaneState.Normal;
            }
        }
        else if (m_state == PlaneState.VerticalLoop)
        {
            float timeIn = m_timeToCompleteAction * InOutTimeFractionForLoop;
            float timeOut = timeIn * 0.5f;
            float navigationEnd = timeIn; // The point after which we are navigating back towards the target
            float laneTime = m_timeToCompleteAction - timeIn - timeOut; // the time to spend flying in a straight line
            float scaleTime = m_timeToCompleteAction - timeOut; // the time until which we need to scale the plane back up
            
            float elapsed = (Time.time - m_actionStartTime);
            // We need to smoothly transition from rolling wings (in) to being level (initial transition) 
            if (elapsed < navigationEnd)
            {
                transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
                transform.Translate(new Vector3(0, 0, Mathf.Max(toTarget.magnitude * flightSpeed * dt*2, flightSpeed)));
                
                transform.rotation *= Quaternion.Euler(0, 0, Mathf.Lerp(m_rollAngle, 0, elapsed / timeIn));
            }
            // We need to smoothly transition from navigating back to the map area again
            else if (elapsed > scaleTime)
            {
                transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
                transform.Translate(new Vector3(0, 0, Mathf.Max(toTarget.magnitude * flightSpeed * dt*2, flightSpeed)));
            }
            else
            {
                // Fly
                transform.Translate(transform.forward * flightSpeed, Space.World);
                
                // Also make the plane smaller as it approaches the loop
                // Here we interpolate between the start and end points along the Y-axis to decide scale
                float newScale = m_verticalLoopStartScale - defaultFlightSpeed * (1.0f - transform.position.y / m_verticalLoopInitialY);
                transform.localScale = new Vector3(newScale, 1.0f, newScale);
                
                // Go around in a circle to complete the loop. We have laneTime seconds to do this.
                // Only need to modify the x axis there to achieve the desired effect
                transform.Rotate(transform.right, -360.0f/laneTime * dt);
            }
            
            if (elapsed > m_timeToCompleteAction)
            {
                m_rollAngle = 0;
                transform.position = new Vector3(transform.position.x, m_verticalLoopInitialY, transform.position.z);
                transform.localScale = new Vector3(m_verticalLoopStartScale, 1, m_verticalLoopStartScale);
                m_state = PlaneState.Normal;
            }
        }
    }

    public void DoABarrelRoll()
    {
        if (m_state == PlaneState.Normal)
        {
            m_actionStartTime = Time.time;
            m_state = PlaneState.BarrelRoll;
            m_barrelRollDirection = Random.Range(0,10) > 5 ? 1 : -1;
            m_timeToCompleteAction = TimeToCompleteRoll;
        }
    }
    
    public void DoVerticalLoop()
    {
        if(m_state == PlaneState.Normal)
        {
            m_verticalLoopStartScale = transform.localScale.x;
            m_actionStartTime = Time.time;
            m_state = PlaneState.VerticalLoop;
            m_verticalLoopInitialY = transform.position.y;
            m_timeToCompleteAction = TimeToCompleteFlip;
        }
    }

    public PlaneState GetPlaneState()
    {
        return m_state;
    }

    public void SetTargetScreenPosition(Vector3 _target)
    {
        m_useTargetScreenPosition = true;
        m_targetScreenPosition = _target;
    }
    
    public void ResetTargetScreenPosition()
    {
        m_useTargetScreenPosition = false;
    }
}
