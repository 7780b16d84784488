/*
 * Treats the object as a circle of Radius on the XZ plane and answers distance queries against it,
 * while an editor gizmo traces that circle. Awake caches Radius squared in SquareRadius for the
 * cheaper squared queries.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Map/Avoidable Object")]
public class AvoidableObject : MonoBehaviour
{
	public float Radius = 20.0f;
	/// <summary>
	/// Not serialized, so Awake recomputes it from Radius; changing Radius later leaves this at the
	/// old value.
	/// </summary>
	[System.NonSerialized]
	public float SquareRadius = 400.0f;
	public Color gizmoColor = Color.red;
	
	public void Awake()
	{
		SquareRadius = Radius * Radius;
	}
	
	void OnDrawGizmos()
	{
		Vector3 pos = transform.position;
		float radius = Radius;
		const int numSegments = 20;
		// Each step is 2π/20, or 18 degrees, so the 21 iterations come back round to the start.
		float segmentArc = 2.0f * Mathf.PI / numSegments;
		
		Vector3 lastPoint = pos;
		lastPoint.z -= radius;
		float currentAngle = 0.0f;
		
		for (int n = 0; n <= numSegments; n++)
		{
			Vector3 prevPoint = lastPoint;
			lastPoint = pos;
			lastPoint.x += radius * Mathf.Sin(currentAngle);
			lastPoint.z += radius * Mathf.Cos(currentAngle);
			currentAngle += segmentArc;
			Debug.DrawLine(prevPoint, lastPoint, gizmoColor);
		}
	}
	
	public Vector3 GetClosestPoint(Vector3 _fromVector)
	{
		// If _fromVector sits on the centre, the normalized direction is zero and the centre
		// itself is returned.
		return transform.position + (_fromVector - transform.position).normalized * Radius;
	}
	
	public float GetDistanceToShell(Vector3 _fromVector)
	{
		return (_fromVector - transform.position).magnitude - Radius;
	}
	
	public float GetSquareDistanceToShell(Vector3 _fromVector)
	{
		Vector3 p = transform.position;
		float x = _fromVector.x - p.x;
		float z = _fromVector.z - p.z;
		// This is squared centre distance minus squared radius, not a squared shell distance. At
		// 30 units from a radius-20 centre it gives 900 - 400 = 500. Only the sign is reliable:
		// positive outside, negative inside. Height is ignored.
		return x * x + z * z - SquareRadius;
	}

	public float GetSquareDistanceToShell(float _fromVectorX, float _fromVectorZ)
	{
		Vector3 p = transform.position;
		float x = _fromVectorX - p.x;
		float z = _fromVectorZ - p.z;
		return x * x + z * z - SquareRadius;
	}
	
	public float GetSquareDistanceToCenter(Vector3 _fromVector)
	{
		return (_fromVector - transform.position).sqrMagnitude;
	}
	
	public float GetDistanceToCentre(Vector3 _fromVector)
	{
		return (_fromVector - transform.position).magnitude;
	}
}
