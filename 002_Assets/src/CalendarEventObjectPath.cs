/*
 * Holds an ordered list of map waypoints and, in the editor, marks each one with a small X.
 * Consecutive waypoints are joined with lines, and when isLoop is set the last one is also joined
 * back to the first.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Map/Calendar Event Object Path")]
public class CalendarEventObjectPath : MonoBehaviour
{
	public MapWaypoint[] waypoints;
	public bool isLoop = false;
	public bool flightPath = false;
	public bool showLines = true;
	public Color gizmoPathColor = Color.magenta;
	public Color gizmoWaypointColor = Color.green;

	void OnDrawGizmos()
	{
		if (waypoints == null || showLines == false)
			return;
		
		for (int i = 0; i < waypoints.Length; i++)
		{
			// A null slot is skipped, which also leaves the path lines on either side of it
			// undrawn.
			if (waypoints[i] == null)
				continue;
			
			Vector3 pos = waypoints[i].transform.position;
		
			Debug.DrawLine(new Vector3(pos.x + 2f, pos.y, pos.z + 2f), new Vector3(pos.x - 2f, pos.y, pos.z - 2f), gizmoWaypointColor);
			Debug.DrawLine(new Vector3(pos.x - 2f, pos.y, pos.z + 2f), new Vector3(pos.x + 2f, pos.y, pos.z - 2f), gizmoWaypointColor);
			
			if (i + 1 < waypoints.Length && waypoints[i + 1] != null)
			{
				Vector3 posNext = waypoints[i + 1].transform.position;
				Debug.DrawLine(pos, posNext, gizmoPathColor);
			}
			else if (isLoop == true && (i + 1) == waypoints.Length && waypoints[0] != null)
			{
				// Only reached for the last waypoint, closing the loop back to the first.
				Vector3 posNext = waypoints[0].transform.position;
				Debug.DrawLine(pos, posNext, gizmoPathColor);
			}
		}
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
}
