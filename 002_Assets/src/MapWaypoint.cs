using UnityEngine;

public class MapWaypoint : MonoBehaviour {
    public Color gizmoCircleColor = Color.green, gizmoLineColor = Color.cyan;

    // This is normally false; set it to true if your scene has lots of waypoints and you need to debug one specific waypoint
    public bool forceShowWaypoint = false;

    // Purpose of this method is to draw debug gizmos about this waypoint
    public void OnDrawGizmos() {
        // forceShowWaypoint skips the path check, so this waypoint draws even when its parent path
        // hides lines.
        if(transform.parent != null && !forceShowWaypoint) {
            // We don't want to show the gizmo when we have an event object path; otherwise we'll be drowning in gizmos.
            // However, if showLines is set on the event object path, we do want to show all the waypoint gizmos for debugging purposes.
            CalendarEventObjectPath calendarPathScript = transform.parent.GetComponent<CalendarEventObjectPath>();
            if(calendarPathScript != null && !calendarPathScript.showLines) {
                return;
            }
        }

        Vector3 position = transform.position;

        float circleRadius = 2.0f;

        // Draw a little "T" for the waypoint direction arrow
        Debug.DrawLine(position, new Vector3(position.x - circleRadius, position.y, position.z + circleRadius * 2), gizmoLineColor);

        // Starting at -radius on z, the first segment runs straight to +radius on z, the point for
        // i == 0.
        Vector3 lastPoint = position;
        lastPoint.z -= circleRadius;

        // Draw gizmo line for a circle, showing the range criteria for this map waypoint
        const int circleSegments = 20;
        // Looping up to i == circleSegments repeats the 2π angle of i == 0 and closes the ring;
        // each of the 20 steps turns 18 degrees on the XZ plane.
        for(int i = 0; i <= circleSegments; i++) {
            Vector3 newPoint = lastPoint;
            // Just a normal circle in space, centered on the waypoint
            newPoint = position;
            newPoint.x += circleRadius * Mathf.Sin(i * (2.0f * Mathf.PI / circleSegments));
            newPoint.z += circleRadius * Mathf.Cos(i * (2.0f * Mathf.PI / circleSegments));
            
            Debug.DrawLine(lastPoint, newPoint, gizmoCircleColor);

            lastPoint = newPoint;
        }
    }

    void Start() {
        
    }
    
    void Update() {
        
    }
}
